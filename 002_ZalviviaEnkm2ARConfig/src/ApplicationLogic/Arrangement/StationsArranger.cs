using Zalvivia.Enkm2AR.Config.Domain;

namespace Zalvivia.Enkm2AR.Config.ApplicationLogic.Arrangement
{
    // базовый класс для расположения найденных станций в представлении
    public abstract class StationsArranger
    {
        protected IStationsView view;
        protected Station baseStation;

        protected StationsArranger(IStationsView view, Station baseStation)
        {
            this.view = view;
            this.baseStation = baseStation;
        }

        /// <summary>
        /// Размещает станцию sibling, найденную рядом со станцией stationId, и связывает их.
        /// Станция, уже имеющаяся в представлении, не перемещается.
        /// </summary>
        public void Place(byte stationId, Station sibling, int linkCost)
        {
            Station station = view.Get(stationId);
            Station held = view.Get(sibling.Id);
            if (held == null)
            {
                assignLocation(station, sibling, linkCost);
                view.Place(sibling);
                held = sibling;
            }
            view.Link(station, held, linkCost);
        }

        // задать местоположение новой станции sibling, найденной рядом со станцией station
        protected abstract void assignLocation(Station station, Station sibling, int linkCost);
    }
}
