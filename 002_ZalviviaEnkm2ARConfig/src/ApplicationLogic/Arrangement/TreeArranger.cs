/*
 * Puts each new station one row below the station it was found from, and spreads that parent's
 * children to the right in fixed columns. The children dictionary keeps count per parent id.
 */
using System.Collections.Generic;
using System.Drawing;

using Zalvivia.Enkm2AR.Config.Domain;

namespace Zalvivia.Enkm2AR.Config.ApplicationLogic.Arrangement
{
    // класс для расположения станций деревом: каждый уровень - ряд под станцией, от которой найден
    public class TreeArranger : StationsArranger
    {
        static readonly int rowHeight = 100;
        static readonly int columnWidth = 80;

        // число уже размещенных потомков каждой станции
        Dictionary<byte, int> children = new Dictionary<byte, int>();

        public TreeArranger(IStationsView view, Station baseStation)
            : base(view, baseStation)
        {
        }

        protected override void assignLocation(Station station, Station sibling, int linkCost)
        {
            int count;
            // A parent with no children yet leaves count at 0, so its first child sits straight
            // below it. For a parent at (200,100), the first child goes to (200,200) and the
            // second to (280,200).
            children.TryGetValue(station.Id, out count);
            children[station.Id] = count + 1;
            sibling.Location = new Point(
                station.Location.X + count * columnWidth,
                station.Location.Y + rowHeight);
        }
    }
}
