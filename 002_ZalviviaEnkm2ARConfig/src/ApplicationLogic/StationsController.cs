/*
 * Keeps a GraphView of stations in step with the stations, links and routes of an Enkm2ArConfig,
 * using a dictionary from station id to StationNode to join the two. Assigning Config rebuilds the
 * nodes and links from the configuration. The public edit methods then change configuration and
 * nodes together and, unless calculation is suspended, rerun the Router over the configuration and
 * push its main and reserve routes onto the nodes. Graph events feed back in: removing the base
 * station wipes all routes, unlinking a pair removes every route that crosses that link, and a
 * selection change moves the route display to the newly selected single station.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Zalvivia.UI;
using Zalvivia.Enkm2AR.Config.Domain;
using Zalvivia.Enkm2AR.Config.Presentation;
using Zalvivia.Enkm2AR.Config.ApplicationLogic.Routing;

namespace Zalvivia.Enkm2AR.Config.ApplicationLogic
{
    /// <summary>
    /// Управляет подсистемой расчета маршрутов.
    /// </summary>
    public class StationsController
    {
        /// <summary>
        /// Максимальное поддерживаемое число станций.
        /// </summary>
        public static readonly int MaxStationsCount = 256;

        private GraphView view;
        /// <summary>
        /// Maps station id to its node and is kept in step with config.Stations by Add, Update,
        /// Delete and populate. The indexer lookups below throw KeyNotFoundException for an id that
        /// is not in it.
        /// </summary>
        private Dictionary<byte, StationNode> nodes = new Dictionary<byte, StationNode>();
        private Enkm2ArConfig config;

        public StationsController(GraphView view)
        {
            this.view = view;
            initialize();
        }

        private void initialize()
        {
            view.Nodes.ListChanged += new EventHandler<GraphItemListChangedEventArgs>(Nodes_ListChanged);
            view.SelectedNodes.ListChanged += new EventHandler<GraphItemListChangedEventArgs>(SelectedNodes_ListChanged);
        }

        private void Nodes_ListChanged(object sender, GraphItemListChangedEventArgs e)
        {
            StationNode node = e.Item as StationNode;
            if (node == null)
            {
                return;
            }

            if (e.Action == GraphItemListAction.Added)
            {
                // Each station node added to the view gets the Unlinked handler, and the handler
                // is detached when the node leaves, so a removed node no longer triggers route
                // cleanup.
                node.Unlinked += new NodeLinkedEventHandler(node_Unlinked);
            }
            else if (e.Action == GraphItemListAction.Removed)
            {
                node.Unlinked -= new NodeLinkedEventHandler(node_Unlinked);
                
                // удаление базовой станции
                if (node.Station.IsBaseStation && config != null)
                {
                    // Without a base station no route can stand, so both lists are dropped and
                    // every node's route display is reset.
                    config.Routes = null;
                    config.ReserveRoutes = null;
                    UpdateNodeRoutes();
                }
            }
        }

        private void node_Unlinked(GraphNode sender, NodeLinkedEventArgs e)
        {
            // removeAllRoutesVia matches the two ids in either order; the recalculation that
            // follows is skipped while calculation is suspended.
            removeAllRoutesVia(((StationNode)sender).Station.Id, ((StationNode)e.Node).Station.Id);
            CalculateRoutes(false);
        }

        private void removeAllRoutesVia(byte id1, byte id2)
        {
            if (config.Routes != null)
            {
                removeAllRoutesVia(config.Routes, id1, id2);
            }
            if (config.ReserveRoutes != null)
            {
                removeAllRoutesVia(config.ReserveRoutes, id1, id2);
            }
        }

        private void removeAllRoutesVia(List<Route> routes, byte id1, byte id2)
        {
            // With no base station, no route is removed.
            Station baseStation = config.BaseStation;
            if (baseStation == null)
            {
                return;
            }

            // The index advances only when nothing was removed, because RemoveAt shifts the next
            // route into the current slot.
            for (int iRoute = 0; iRoute < routes.Count; )
            {
                Route route = routes[iRoute];

                // Each route is expanded, using the base id, into a sequence of stations. Any
                // consecutive pair equal to the link removes the whole route: for link 4–7, either
                // 4 then 7 or 7 then 4 counts.
                byte[] fullRoute = route.ToEnkmRoute(baseStation.Id);

                bool removed = false;

                for (int iStation = 0; iStation < fullRoute.Length - 1; iStation++)
                {
                    if ((fullRoute[iStation] == id1 && fullRoute[iStation + 1] == id2) ||
                        (fullRoute[iStation] == id2 && fullRoute[iStation + 1] == id1))
                    {
                        routes.RemoveAt(iRoute);
                        removed = true;
                        break;
                    }
                }

                if (!removed)
                {
                    iRoute++;
                }
            }
        }

        private void SelectedNodes_ListChanged(object sender, GraphItemListChangedEventArgs e)
        {
            OnSelectedChanged();
        }

        /// <summary>
        /// Конфигурация станций.
        /// </summary>
        public Enkm2ArConfig Config
        {
            get { return config; }
            set 
            {
                if (config != value)
                {
                    // The old nodes are removed with no config set, so clear() never sees a mix of
                    // old and new stations, and the config left keeps its routes.
                    config = null;
                    clear();
                    config = value;
                    if (config != null)
                    {
                        populate();
                    }

                    // ConfigChanged is also raised when the new value is null, but not when the
                    // same instance is assigned again.
                    if (ConfigChanged != null)
                    {
                        ConfigChanged(this, EventArgs.Empty);
                    }
                }
            }
        }
        
        /// <summary>
        /// Происходит при изменении конфигурации станций.
        /// </summary>
        public event EventHandler ConfigChanged;

        #region Настройка станций и связей

        /// <summary>
        /// Добавляет станцию.
        /// </summary>
        /// <param name="s"></param>
        public void Add(Station s)
        {
            // The count is checked before anything is added, so a rejected station leaves both the
            // view and the configuration unchanged.
            if (config.Stations.Count >= MaxStationsCount)
            {
                throw new Enkm2ArConfigException(String.Format("Превышено максимальное число станций ({0})", MaxStationsCount));
            }

            // The node is created first, so adjustLocation's ShiftAll moves it along with the
            // others. A duplicate id makes the dictionary throw before the view or configuration
            // changes.
            addStation(s);
            adjustLocation(s);
            config.Stations.Add(s);
        }

        private void adjustLocation(Station s)
        {
            // A station closer than 25 to the left or top edge shifts every node by the amount
            // that brings that coordinate to 50: with X = 10 and Y = 80, all nodes move by (40,
            // 0).
            if (s.Location.X < 25 || s.Location.Y < 25)
            {
                ShiftAll(s.Location.X < 25 ? 50 - s.Location.X : 0, s.Location.Y < 25 ? 50 - s.Location.Y : 0);
            }
        }

        /// <summary>
        /// Добавляет станцию и позволяет пользователю указать ее расположения.
        /// </summary>
        /// <param name="s"></param>
        public void AddChangeLocation(Station s)
        {
            Add(s);
            // Add has just registered the node under s.Id, so the drag starts on it.
            view.BeginDrag(nodes[s.Id]);
        }

        /// <summary>
        /// Обновляет станцию.
        /// </summary>
        /// <param name="id">Идентификатор станции для разграничения.</param>
        /// <param name="s"></param>
        public void Update(byte id, Station s)
        {
            // Unknown ids are ignored. id is the key the station had before the edit, while s
            // carries the possibly new Id.
            if (!nodes.ContainsKey(id))
            {
                return;
            }
            
            if (id != s.Id)
            {
                // On an id change the node is re-keyed. Every other station's sibling entries, and
                // every route's destination and Road entries, are rewritten from the old id to the
                // new one, so links and routes still point at this station.
                StationNode node = nodes[id];
                nodes.Remove(id);
                nodes.Add(s.Id, node);

                // перебиндиваем соседей - см. также public void Link(byte id1, byte id2, int linkCost)
                foreach (Station n in config.Stations)
                {
                    if (n != s)
                    {
                        foreach (EnkmSibling sibling in n.Siblings)
                        {
                            if (sibling.Id == id)
                            {
                                sibling.Id = s.Id;
                            }
                        }
                    }
                }

                // обновляем маршруты следования
                updateRoutes(config.Routes, id, s.Id);
                updateRoutes(config.ReserveRoutes, id, s.Id);
            }

            // The node is redrawn from its station whether or not the id changed.
            nodes[s.Id].Update();
        }

        private void updateRoutes(List<Route> routes, byte oldId, byte newId)
        {
            // A null route list is allowed and skipped.
            if (routes == null)
            {
                return;
            }

            foreach (Route route in routes)
            {
                if (route.StationId == oldId)
                {
                    route.StationId = newId;
                }

                // Road entries are rewritten in place: with Road [3, 5] and id 5 changed to 9,
                // Road becomes [3, 9].
                for (int i = 0; i < route.Road.Count; i++)
                {
                    if (route.Road[i] == oldId)
                    {
                        route.Road[i] = newId;
                    }
                }
            }
        }

        /// <summary>
        /// Запускает расчет маршрутов.
        /// </summary>
        /// <param name="removeExistings">Указывает, следует ли удалить имеющиеся маршруты.</param>
        public void CalculateRoutes(bool removeExistings)
        {
            // A call made while suspended is dropped, not queued; ResumeCalculation(true) runs it
            // afterwards.
            if (suspendCalculation)
            {
                return;
            }

            if (removeExistings)
            {
                config.Routes = null;
                config.ReserveRoutes = null;
            }

            // The Router runs on the configuration object itself; afterwards the node displays are
            // rebuilt from config.Routes and config.ReserveRoutes.
            Router r = new Router();
            r.ExecuteSync(null, config);

            UpdateNodeRoutes();
        }

        private bool suspendCalculation; // пока =true расчет маршрутов не запускается - см. методы SuspendCalculation/ResumeCalculation

        /// <summary>
        /// Предотвращает расчет маршрутов вызванный оперцаями связанными с модификацией конфигурации, например, добавлением или изменением станций/связей.
        /// </summary>
        public void SuspendCalculation()
        {
            // This is a single flag, not a counter, so any ResumeCalculation re-enables
            // calculation, even inside another suspended section.
            suspendCalculation = true;
        }

        /// <summary>
        /// Возобновляет расчет маршрутов запрещенный вызовом SuspendCalculation().
        /// </summary>
        /// <param name="calculate">Укзаывает, следует ли запустить вычисления после разрешения вычислений.</param>
        public void ResumeCalculation(bool calculate)
        {
            suspendCalculation = false;
            if (calculate)
            {
                CalculateRoutes(false);
            }
        }

        /// <summary>
        /// Отображает станции и связи.
        /// </summary>
        private void populate()
        {
            // Calculation stays off while nodes and links are rebuilt and is re-enabled without a
            // run, so routes are shown as they were loaded.
            SuspendCalculation();
            try
            {
                // отображаем станции
                foreach (Station s in config.Stations)
                {
                    // All nodes are created before any link, because linking looks up both ends in
                    // the dictionary.
                    addStation(s);
                }

                // связываем станции
                StationNode.suspendLinkEvents = true;
                // The static StationNode flag is held for the linking loop and reset in finally,
                // even if a sibling id has no node.
                try
                {
                    foreach (Station s in config.Stations)
                    {
                        StationNode node = nodes[s.Id];
                        foreach (EnkmSibling sibling in s.Siblings)
                        {
                            node.LinkTo(nodes[sibling.Id]);
                            showLinkCost(node, nodes[sibling.Id], sibling.LinkCost);
                        }
                    }
                }
                finally
                {
                    StationNode.suspendLinkEvents = false;
                }
                
                // отображаем маршруты
                UpdateNodeRoutes();
            }
            finally
            {
                ResumeCalculation(false);
            }
        }

        private void showLinkCost(GraphNode node1, GraphNode node2, int linkCost)
        {
            GraphLink link = view.GetLink(node1, node2);
            string labelText = String.Empty;
            // A cost of int.MaxValue is shown as an empty label.
            if (linkCost != int.MaxValue)
            {
                labelText = linkCost.ToString();
            }
            link.LabelText = labelText;
        }

        /// <summary>
        /// Создает узел дерева и отображает его в контроле.
        /// </summary>
        /// <param name="s"></param>
        private void addStation(Station s)
        {
            StationNode node = new StationNode(view, s);
            nodes.Add(s.Id, node);
            view.Nodes.Add(node);
        }

        private void clear()
        {
            // Calculation is kept off while the view and the dictionary are emptied, and it is not
            // run on resume.
            SuspendCalculation();
            try
            {
                view.Nodes.Clear();
                nodes.Clear();
            }
            finally
            {
                ResumeCalculation(false);
            }
        }

        /// <summary>
        /// Возвращает признак, можно ли удалить текущий выбор.
        /// </summary>
        public bool CanDelete
        {
            // True when any node is selected or a link is selected.
            get { return view.SelectedNodes.Count > 0 || view.SelectedLink != null; }
        }

        /// <summary>
        /// Удаляет текущий выбор.
        /// </summary>
        public void Delete()
        {
            // выбрана связь
            if (view.SelectedLink != null)
            {
                // A selected link takes priority over selected nodes; route cleanup for it happens
                // in node_Unlinked when the node raises Unlinked.
                view.SelectedLink.Node1.Unlink(view.SelectedLink.Node2);
            }
            else
            {
                // выбраны станции
                SuspendCalculation();
                try
                {
                    // The loop ends when SelectedNodes is empty, so it relies on removal from the
                    // view also taking the node out of the selection.
                    while (view.SelectedNodes.Count > 0)
                    {
                        GraphNode graphNode = view.SelectedNodes[0];
                        // Links are removed before the node, and the station leaves the
                        // configuration and the dictionary after the node leaves the view.
                        graphNode.UnlinkAll();
                        view.Nodes.Remove(graphNode);

                        StationNode sn = graphNode as StationNode;
                        if (sn != null)
                        {
                            config.Stations.Remove(sn.Station);
                            nodes.Remove(sn.Station.Id);
                        }                        
                    }
                }
                finally
                {
                    // A single recalculation runs after all removals.
                    ResumeCalculation(true);
                }
            }
        }

        /// <summary>
        /// Следующий идентификатор для новой станции.
        /// </summary>
        public byte NextId
        {
            get 
            {
                // Returns one above the highest id in use: no stations gives 1, and ids 2, 7 and 4
                // give 8. Gaps are not reused.
                byte id = 0;
                foreach (Station s in config.Stations)
                {
                    if (s.Id > id)
                    {
                        id = s.Id;
                    }
                }
                return ++id;
            }
        }

        private static string nodeInfo(StationNode node)
        {
            return String.Format("(id: {0}; \"{1}\")", node.Station.Id, node.Station.Description);
        }

        /// <summary>
        /// Reads the cost only from Node1's sibling list and returns 0 when the pair is not listed.
        /// </summary>
        public static int GetLinkCost(GraphLink link)
        {
            Station station1 = ((StationNode)link.Node1).Station;
            Station station2 = ((StationNode)link.Node2).Station;
            foreach (EnkmSibling s in station1.Siblings)
            {
                if (station2.Id == s.Id)
                {
                    return s.LinkCost;
                }
            }
            return 0;
        }

        /// <summary>
        /// Устанавливает уровень сигнала для связи.
        /// </summary>
        public void SetLinkCost(GraphLink link, int value)
        {
            Station s1 = ((StationNode)link.Node1).Station;
            Station s2 = ((StationNode)link.Node2).Station;
            SetLinkCost(s1, s2, value);
        }

        /// <summary>
        /// Устанавливает уровень сигнала для связи.
        /// </summary>
        public void SetLinkCost(Station s1, Station s2, int value)
        {
            // Both sibling lists are updated so the cost is the same in each direction; then the
            // label is refreshed and routes are recalculated.
            foreach (EnkmSibling s in s1.Siblings)
            {
                if (s2.Id == s.Id)
                {
                    s.LinkCost = value;
                }
            }
            foreach (EnkmSibling s in s2.Siblings)
            {
                if (s1.Id == s.Id)
                {
                    s.LinkCost = value;
                }
            }
            showLinkCost(nodes[s1.Id], nodes[s2.Id], value);
            CalculateRoutes(false);
        }

        private string formatLinkCost(int linkCost)
        {
            // The unknown cost int.MaxValue is shown as a question mark.
            return linkCost < int.MaxValue ? linkCost.ToString() : "?";
        }

        public string GetSelectedInfo()
        {
            // выбрана связь
            if (view.SelectedLink != null)
            {
                return String.Format("Связь: {0} -> {1} | Уровень сигнала: {2}", nodeInfo((StationNode)view.SelectedLink.Node1), nodeInfo((StationNode)view.SelectedLink.Node2), formatLinkCost(GetLinkCost(view.SelectedLink)));
            }

            // выбрана станция/несколько
            else if (view.SelectedNodes.Count > 0)
            {
                if (view.SelectedNodes.Count == 1)
                {
                    return String.Format("Станция: {0}", nodeInfo((StationNode)view.SelectedNodes[0]));
                }
                else
                {
                    return String.Format("Выделено объектов: {0}", view.SelectedNodes.Count);
                }
            }
            else
            {
                return String.Empty;
            }
        }

        #endregion

        #region Редактирование маршрутов

        /// <summary>
        /// Holds the main and reserve route of one destination station while UpdateNodeRoutes
        /// groups the two lists.
        /// </summary>
        private class NodeRoutes
        {
            public Route Main;
            public Route Reserve;
        }

        #endregion

        private StationNode getSelectedNode()
        {
            // Only a single selected station counts; several nodes or a selected link give null.
            return view.SelectedNodes.Count == 1 ? view.Selected as StationNode : null;
        }

        private StationNode selected;

        /// <summary>
        /// Возвращает выбранную станцию. В случае невыбранности/несколько выбранных станций/связь возвращает null.
        /// </summary>
        public StationNode Selected
        {
            get { return selected; }
        }

        protected virtual void OnSelectedChanged()
        {
            // The previous station's routes are hidden before the new station's are shown, so the
            // display moves from the old selection to the new one.
            if (selected != null)
            {
                selected.ShowRoutes(false);
            }
            selected = getSelectedNode();
            if (selected != null)
            {
                selected.ShowRoutes(true);
            }

            if (SelectedChanged != null)
            {
                SelectedChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Обновляет маршруты всех станций.
        /// </summary>
        public void UpdateNodeRoutes()
        {
            // сбрасываем маршруты
            foreach (StationNode node in nodes.Values)
            {
                // Every node is reset first, so stations with no route in either list end up
                // showing none.
                node.SetRoutes(null, null);
            }

            // присваиваем маршруты
            Dictionary<byte, NodeRoutes> dictRoutes = new Dictionary<byte, NodeRoutes>();
            if (config.Routes != null)
            {
                foreach (Route r in config.Routes)
                {
                    NodeRoutes nr;
                    if (!dictRoutes.TryGetValue(r.StationId, out nr))
                    {
                        nr = new NodeRoutes();
                        dictRoutes[r.StationId] = nr;
                    }
                    // If a list holds two routes for one destination, the later one wins.
                    nr.Main = r;
                }
            }
            if (config.ReserveRoutes != null)
            {
                foreach (Route r in config.ReserveRoutes)
                {
                    NodeRoutes nr;
                    if (!dictRoutes.TryGetValue(r.StationId, out nr))
                    {
                        nr = new NodeRoutes();
                        dictRoutes[r.StationId] = nr;
                    }
                    nr.Reserve = r;
                }
            }
            foreach (KeyValuePair<byte, NodeRoutes> kvp in dictRoutes)
            {
                // Throws KeyNotFoundException if a route names a station that has no node.
                nodes[kvp.Key].SetRoutes(kvp.Value.Main, kvp.Value.Reserve);
            }
        }

        /// <summary>
        /// Происходит при изменении выбранного узла (при условии что выбранные узлы идентифицируют станцию а не связь).
        /// </summary>
        public event EventHandler SelectedChanged;

        public Station this[byte id]
        {
            // Throws KeyNotFoundException for an unknown id.
            get { return nodes[id].Station; }
        }

        public StationNode GetNode(byte id)
        {
            return nodes[id];
        }

        public void ShiftAll(int dx, int dy)
        {
            foreach (StationNode node in nodes.Values)
            {
                node.Location = new Point(node.Location.X + dx, node.Location.Y + dy);
            }
        }

        public void Link(byte id1, byte id2, int linkCost)
        {
            // находим станции
            StationNode node1 = nodes[id1];
            StationNode node2 = nodes[id2];

            // если связаны - просто устанавливаем уровень сигнала
            foreach (EnkmSibling sibling in node1.Station.Siblings)
            {
                // Only node1's sibling list is checked; if the pair is already linked, only the
                // cost changes.
                if (sibling.Id == id2)
                {
                    SetLinkCost(node1.Station, node2.Station, linkCost);
                    return;
                }
            }

            // не связаны - связываем
            node1.LinkTo(node2);
            SetLinkCost(node1.Station, node2.Station, linkCost);
        }

        public void SetLocation(byte id, Point location)
        {
            // Unknown ids are ignored; the new position is corrected the same way as a newly added
            // station's.
            if (nodes.ContainsKey(id))
            {
                nodes[id].Location = location;
                adjustLocation(nodes[id].Station);
            }
        }

        public Station BaseStation
        {
            get
            {
                // Returns the first station flagged as base, or null.
                foreach (Station s in config.Stations)
                {
                    if (s.IsBaseStation)
                    {
                        return s;
                    }
                }
                return null;
            }
        }

        public void SetBaseStation(byte id)
        {
            // A single pass clears the flag on every current base and sets it on the station with
            // the given id. Each change is followed by Update with the unchanged id, which only
            // redraws the node. Passing the current base id clears and resets it in the same
            // iteration, and an unknown id leaves no base station.
            foreach (Station s in config.Stations)
            {
                if (s.IsBaseStation)
                {
                    s.IsBaseStation = false;
                    Update(s.Id, s);
                }

                if (s.Id == id)
                {
                    s.IsBaseStation = true;
                    Update(s.Id, s);
                }
            }
        }

        private bool matchesExact(string str1, string str2)
        {
            // ToLower makes the comparison case-insensitive under the current culture.
            return str1.ToLower() == str2.ToLower();
        }

        private bool contains(string str, string substr)
        {
            return str.ToLower().Contains(substr.ToLower());
        }

        public void FindStations(string findInput)
        {
            // The selection is cleared first, so empty input just deselects everything.
            view.ClearSelection();

            if (String.IsNullOrEmpty(findInput))
            {
                return;
            }

            List<Station> matchedStations = new List<Station>();

            foreach (Station s in config.Stations)
            {
                // An exact match on id or description discards earlier partial matches and stops
                // the search: with input "1", station 12 is first collected as a partial match,
                // then station 1 replaces it.
                if (matchesExact(s.Id.ToString(), findInput) || matchesExact(s.Description == null ? String.Empty : s.Description, findInput))
                {
                    matchedStations.Clear();
                    matchedStations.Add(s);
                    break;
                }
                else if (contains(s.Id.ToString(), findInput) || contains(s.Description == null ? String.Empty : s.Description, findInput))
                {
                    matchedStations.Add(s);
                }
            }

            foreach (Station s in matchedStations)
            {
                // Each match is selected and scrolled into view.
                nodes[s.Id].Selected = true;
                view.SetVisible(nodes[s.Id]);
            }
        }

        /// <summary>
        /// Удаляет все связи между станциями.
        /// </summary>
        public void DeleteAllLinks()
        {
            // Calculation is not suspended here, so any recalculation started from the Unlinked
            // handler runs as each link is removed.
            foreach (StationNode node in nodes.Values)
            {
                node.UnlinkAll();
            }
        }
    }
}
