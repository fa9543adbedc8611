using System;

using System.Drawing;
using System.Collections.Generic;

using Zalvivia.Enkm2AR.Config.Domain;

namespace Zalvivia.Enkm2AR.Config.ApplicationLogic.Arrangement
{
    // класс для расположения станций веером
    public class RadialArranger : StationsArranger
    {
        /// <summary>
        /// One list per level, indexed by Station.Level, so a level must be between 0 and 3.
        /// </summary>
        List<List<Station>> stations = new List<List<Station>>();         // для хранения станций по уровням
        int[] levelsR = new int[4];                                      // расстояния от базовой станции для каждого уровня       
        Size viewSize;

        public RadialArranger(IStationsView view, Station baseStation)
            : base(view, baseStation)
        {
            for (int i = 0; i < 4; i++)
                stations.Add(new List<Station>());

            viewSize = view.GetSize;                                    // размер представления

            levelsR[0] = 0;                                             // при нулевых уровнях базовая станция не перемещается
            for (int i = 1; i < 4; i++)
                levelsR[i] = i * viewSize.Height / 4;
        }

        // расположить станцию веером
        protected override void assignLocation(Station station, Station sibling, int linkCost)
        {
            // Each new station spreads all stations on its level again over a half circle. With 2
            // stations alpha is PI/2 and the angles are 3PI/4 and PI/4. Because sin is added to Y,
            // the fan opens toward larger Y.
            stations[sibling.Level].Add(sibling);

            double alpha = Math.PI / (stations[sibling.Level].Count);       // угол между двумя соседними станциями в веере

            // раскладываем станции элемента stations[sibling.Level] в объект view
            for (int i = 0; i < stations[sibling.Level].Count; i++)
            {
                // определяем угол каждой станции
                double phi = Math.PI - (2 * i + 1) * alpha / 2;
                
                // определяем новые местоположения станции
                stations[sibling.Level][i].Location = new Point(
                    (int)(baseStation.Location.X + levelsR[sibling.Level] * Math.Cos(phi)),
                    (int)(baseStation.Location.Y + levelsR[sibling.Level] * Math.Sin(phi))
                    );

                view.SetLocation(stations[sibling.Level][i].Id, stations[sibling.Level][i].Location);
            }
        }
    }
}
