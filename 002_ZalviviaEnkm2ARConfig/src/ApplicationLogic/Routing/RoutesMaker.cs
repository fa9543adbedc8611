/*
 * Lets the user build one route from the base station by clicking linked station nodes in a
 * GraphView, then writes it into the configuration's main or reserve route list. Make starts a
 * session: it stores the configuration, finds the base node and sets the active flag that the
 * click handler checks. Each click extends or cuts the route held in the route field, shows it on
 * the clicked node and raises RouteChanged. ShowError carries messages for the user, and an empty
 * text clears the previous one. Confirm stores the route and ends the session, while Cancel ends
 * it without touching the configuration.
 */
using System;
using System.Collections.Generic;
using Zalvivia.Enkm2AR.Config.Domain;
using System.Windows.Forms;
using Zalvivia.UI;

namespace Zalvivia.Enkm2AR.Config.ApplicationLogic.Routing
{
    /// <summary>
    /// Управляет установкой маршрутов следования от станции.
    /// </summary>
    public class RoutesMaker
    {
        private GraphView view;
        private Enkm2ArConfig config;
        /// <summary>
        /// Station node flagged as base, found by Make; a route starts from it when nothing is
        /// selected, and it is null if the graph has no base station.
        /// </summary>
        private StationNode baseNode;
        private bool active;
        /// <summary>
        /// Route under construction; null until the first neighbour click, and set back to null
        /// when the route is closed at the base node.
        /// </summary>
        private Route route;
        /// <summary>
        /// True builds and stores main routes, false builds and stores reserve routes.
        /// </summary>
        private bool isMain = true;

        public RoutesMaker(GraphView view)
        {
            this.view = view;
            initialize();
        }

        private void initialize()
        {
            view.MouseClick += new MouseEventHandler(view_MouseClick);
        }

        private void view_MouseClick(object sender, MouseEventArgs e)
        {
            // Clicks are ignored outside a session begun by Make and ended by Confirm or Cancel.
            if (!active)
            {
                return;
            }
            
            // An empty message is raised first, so an error from the previous click is cleared.
            OnShowError(String.Empty);

            StationNode clickedNode = view.GetNodeAt(e.X, e.Y) as StationNode;
            if (clickedNode == null)
            {
                return;
            }

            // The route continues from the selected node, or from the base node when nothing is
            // selected.
            StationNode prevNode = view.Selected as StationNode;
            if (prevNode == null)
            {
                prevNode = baseNode;
            }

            if (route != null)
            {
                // маршрут к базовой станции закончен
                if (clickedNode == baseNode)
                {
                    // Clicking the base node ends the route. The field is dropped before setRoute,
                    // so the previous node receives a null route and the next neighbour click
                    // starts a new one.
                    route = null;
                    setRoute(prevNode);
                    view.SelectedNodes.Clear();
                    return;
                }

                // попали в уже проложенный маршрут - обрезаем его
                for (int iStation = 0; iStation < route.Road.Count; iStation++)
                {
                    // Clicking a station already in Road cuts the route back to it: with Road [3,
                    // 5], a click on 5 (index 1) makes 5 the destination and leaves Road [3].
                    byte stationId = route.Road[iStation];
                    if (clickedNode.Station.Id == stationId)
                    {
                        route.StationId = stationId;
                        route.Road = route.Road.GetRange(0, iStation);
                        setRoute(clickedNode);
                        return;
                    }
                }
            }

            // клкнули по соседу
            if (clickedNode.IsLinkedWith(prevNode))
            {
                // начало маршрута
                if (route == null)
                {
                    route = new Route();
                }
                
                // добавили станцию в маршрут
                if (route.Road.Count > 1)
                {
                    // The check runs before the add below, so Road never holds more than two
                    // intermediate stations; the base station itself is never stored in it.
                    OnShowError("Длина маршрута не может превышать 4!");
                    return;
                }

                // The clicked station becomes the destination, and the station it was reached from
                // moves into Road unless it is the base.
                route.StationId = clickedNode.Station.Id;
                
                if (!prevNode.Station.IsBaseStation)
                {
                    route.Road.Add(prevNode.Station.Id);
                }
                int linkCost = getLinkCost(prevNode, clickedNode);
                // Cost keeps the largest link cost along the route: links of 3 then 7 give 7, and
                // a further link of 5 leaves 7. A missing sibling entry yields int.MaxValue.
                if (route.Cost < linkCost)
                {
                    route.Cost = linkCost;
                }

                setRoute(clickedNode);
            }
            else if (prevNode != clickedNode)
            {
                // Clicking the node the route already ends at is neither an error nor a change.
                OnShowError("Выберите соседнюю станцию!");
            }
        }

        /// <summary>
        /// Puts the current route in the node's main or reserve slot, leaving the other slot null,
        /// then selects the node and raises RouteChanged.
        /// </summary>
        private void setRoute(StationNode node)
        {
            if (isMain)
            {
                node.SetRoutes(route, null);
            }
            else
            {
                node.SetRoutes(null, route);
            }
            view.Selected = node;
            OnRouteChanged();
        }

        /// <summary>
        /// Looks the link up only in n1's sibling list; with no entry it returns int.MaxValue.
        /// </summary>
        private static int getLinkCost(StationNode n1, StationNode n2)
        {
            foreach (EnkmSibling s in n1.Station.Siblings)
            {
                if (s.Id == n2.Station.Id)
                {
                    return s.LinkCost;
                }
            }
            return int.MaxValue;
        }

        private StationNode getBaseNode()
        {
            foreach (GraphNode node in view.Nodes)
            {
                StationNode r = node as StationNode;
                if (r != null && r.Station.IsBaseStation)
                {
                    return r;
                }
            }
            return null;
        }

        /// <summary>
        /// Возвращает признак, выполняется ли прокладка маршрутов.
        /// </summary>
        public bool Active
        {
            get { return active; }
        }

        /// <summary>
        /// Указывает, следует ли проводить прокладку основных или резервных маршрутов.
        /// </summary>
        public bool IsMain
        {
            get { return isMain; }
            // Switching mode during a session moves the route shown on the selected node into the
            // other slot, so the display follows the new mode; the route field is unchanged.
            set
            {
                if (isMain == value)
                {
                    return;
                }
                isMain = value;
                StationNode selected = view.Selected as StationNode;
                if (active && selected != null)
                {
                    if (isMain)
                    {
                        selected.SetRoutes(selected.ReserveRoute, null);
                    }
                    else
                    {
                        selected.SetRoutes(null, selected.MainRoute);
                    }
                }
            }
        }

        /// <summary>
        /// Устанавливает конфигурацию и начинает прокладку маршрутов.
        /// </summary>
        public void Make(Enkm2ArConfig config)
        {
            // Starting a session discards any unconfirmed route, clears the selection and turns
            // graph editing off until Confirm or Cancel.
            this.config = config;
            route = null;
            view.ClearSelection();
            view.EditEnabled = false;
            baseNode = getBaseNode();
            active = true;
        }

        /// <summary>
        /// Применяет результаты и заканчивает прокладку маршрутов.
        /// </summary>
        public void Confirm()
        {
            active = false;
            view.EditEnabled = true;
            if (route != null)
            {
                // The route replaces the entry with the same destination StationId in the list
                // chosen by isMain, or is appended if there is none, so no second entry for that
                // destination is added.
                List<Route> routes = isMain ? config.Routes : config.ReserveRoutes;
                for (int i = 0; i < routes.Count; i++)
                {
                    if (routes[i].StationId == route.StationId)
                    {
                        routes[i] = route;
                        return;
                    }
                }
                routes.Add(route);
            }
        }

        /// <summary>
        /// Отменяет прокладку маршрутов.
        /// </summary>
        public void Cancel()
        {
            // The configuration lists are left untouched; the unconfirmed route is discarded by
            // the next Make.
            active = false;
            view.EditEnabled = true;
        }

        /// <summary>
        /// Возвращает текущий извествный на данный момент маршрут следования.
        /// </summary>
        public Route CurrentRoute
        {
            get { return route; }
        }

        /// <summary>
        /// Происходит при обновлении текущего маршрута.
        /// </summary>
        public event EventHandler RouteChanged;

        protected virtual void OnRouteChanged()
        {
            if (RouteChanged != null)
            {
                RouteChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Происходит для отображения ошибок.
        /// </summary>
        public event EventHandler<ShowErrorEventArgs> ShowError;

        protected virtual void OnShowError(string text)
        {
            if (ShowError != null)
            {
                ShowError(this, new ShowErrorEventArgs(text));
            }
        }
    }

    /// <summary>
    /// Параметры соъытия отображении ошибок.
    /// </summary>
    public class ShowErrorEventArgs : EventArgs
    {
        /// <summary>
        /// Текст который может быть показан пользователю.
        /// </summary>
        public readonly string Text;

        public ShowErrorEventArgs(string text)
        {
            Text = text;
        }
    }
}
