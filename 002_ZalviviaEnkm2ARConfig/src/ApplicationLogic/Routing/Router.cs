/*
 * Computes main and reserve routes from the base station to every other station and merges them
 * into a configuration. createNodeGraph turns stations and their sibling lists into directed
 * links, Node.GetRoutes walks those links at most two relays deep, and getRoutesTo picks the best
 * route plus one that avoids its relays. calculate runs on a BackgroundWorker started by Execute,
 * reporting progress and completion to the view, or on the caller's thread through ExecuteSync.
 * The config, view and graph are held in fields set for each run.
 */
namespace Zalvivia.Enkm2AR.Config.ApplicationLogic.Routing {

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;

    using Zalvivia.Enkm2AR.Config.Domain;

    using Zalvivia.Enkm2AR.Config.ApplicationLogic.Settings;

    public class Router : IProlongedActionExecutor {

        private class Link {
            public Node Node;
            public int Cost;
            public Link(Node node, int cost) {

                this.Node = node;
                this.Cost = cost;
            }
        }

        private class Node {

            /// <summary>
            /// The depth counter is static, so every Node shares it. The finally block restores it,
            /// so each top-level call starts from -1 and enters at level 0.
            /// </summary>
            private static readonly int maxRecursionLevel = 2;
            private static int recursionLevel = -1;

            public byte Id;
            /// <summary>
            /// Marks the nodes on the current path so the walk never loops back through them; the
            /// calling node is busy too, so it is never its own relay.
            /// </summary>
            private bool IsBusy;
            public List<Link> links = new List<Link>();

            public Node(byte id) {

                Id = id;
            }

            /// <summary>
            /// Returns every route from this node to id, with Road holding only the relays between
            /// them. Trace from the base: a direct link gives Road []; a neighbour A with a direct
            /// link gives [A]; A's neighbour B gives [A, B]. At level 2 only direct links are
            /// taken, so Road never exceeds two relays. A route's Cost is its highest link cost,
            /// e.g. links of 3 and 7 give 7.
            /// </summary>
            public List<Route> GetRoutes(byte id) {

                recursionLevel++;
                IsBusy = true;
                try {

                    if (recursionLevel > maxRecursionLevel)
                        return null;

                    List<Route> routes = new List<Route>();
                    foreach (Link link in links)
                        if (link.Node.Id == id)
                            routes.Add(new Route {
                                StationId = id,
                                Cost = link.Cost,
                                Road = new List<byte>() { }
                            });

                    if (recursionLevel < maxRecursionLevel) {

                        foreach (Link link in links) {

                            // Skipping the target keeps it from acting as a relay to itself.
                            if (!link.Node.IsBusy && link.Node.Id != id) {

                                List<Route> linkRoutes = link.Node.GetRoutes(id);

                                foreach (Route route in linkRoutes) {

                                    Route r = new Route();
                                    r.StationId = id;
                                    r.Road = new List<byte>();
                                    r.Road.Add(link.Node.Id);
                                    r.Road.AddRange(route.Road);
                                    r.Cost = link.Cost > route.Cost ? link.Cost : route.Cost;
                                    routes.Add(r);
                                }
                            }
                        }
                    }

                    return routes;
                }
                finally {

                    recursionLevel--;
                    IsBusy = false;
                }
            }
        }

        private IProlongedActionView view;
        private Enkm2ArConfig config;
        private BackgroundWorker worker = new BackgroundWorker();
        private Node baseNode;
        private Object state;    

        public Router() {

            initialize();
        }

        private void initialize() {

            worker.WorkerReportsProgress = true;
            worker.WorkerSupportsCancellation = true;

            worker.DoWork += new DoWorkEventHandler(worker_DoWork);
            worker.ProgressChanged += new ProgressChangedEventHandler(worker_ProgressChanged);
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(worker_RunWorkerCompleted);
        }

        private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {

            // An error takes precedence over cancellation when choosing the status text; the last
            // argument is the error message or null.
            if (e.Error != null)
                view.SetState("При расчете маршрутов возникло необрабатываемое исключение.");
            else if (!e.Cancelled)
                view.SetState("Расчет маршрутов выполнен успешно.");
            else
                view.SetState("Расчет маршрутов отменен.");

            view.Completed(state, e.Error != null, e.Cancelled, e.Error == null ? null : e.Error.Message);
        }

        private void worker_ProgressChanged(object sender, ProgressChangedEventArgs e) {

            view.SetProgress(e.ProgressPercentage);
        }

        private void worker_DoWork(object sender, DoWorkEventArgs e) {

            calculate(e);
        }

        private Dictionary<byte, Route> routeListToDict(List<Route> routes) {

            Dictionary<byte, Route> dict = new Dictionary<byte, Route>();

            if (routes != null)
            foreach (Route route in routes)
                dict.Add(route.StationId, route);

            return dict;
        }

        private List<Route> routeDictToList(Dictionary<byte, Route> dict) {

            List<Route> list = new List<Route>();

            foreach (KeyValuePair<byte, Route> pair in dict)
                list.Add(pair.Value);

            return list;
        }

        private void calculate(DoWorkEventArgs e) {

            Dictionary<byte, Route> mainRoutes = routeListToDict(config.Routes);
            Dictionary<byte, Route> reserveRoutes = routeListToDict(config.ReserveRoutes);

            int progress = 0;
            // The base station is skipped, so this is the number of progress reports: with 5
            // stations count is 4 and progress goes 25, 50, 75, 100. With only the base station
            // the loop never reports, so a count of 0 is never divided by.
            int count = config.Stations.Count - 1;

            foreach (Station station in config.Stations) {

                if (station.Id == baseNode.Id)
                    continue;

                Route mainRoute, reserveRoute;

                getRoutesTo(station.Id, out mainRoute, out reserveRoute);

                // Cancellation is checked after each station's search, so a pending cancel takes
                // effect once the current station is done.
                if (e != null && worker.CancellationPending)
                    break;

                // Existing routes win: a computed route is stored only for a station that has no
                // route of that kind yet.
                if (mainRoute != null && !mainRoutes.ContainsKey(station.Id))
                    mainRoutes.Add(station.Id, mainRoute);

                if (reserveRoute != null && !reserveRoutes.ContainsKey(station.Id))
                    reserveRoutes.Add(station.Id, reserveRoute);

                Route oldMainRoute, oldReserveRoute;

                mainRoutes.TryGetValue(station.Id, out oldMainRoute);
                reserveRoutes.TryGetValue(station.Id, out oldReserveRoute);

                // When a station's stored main and reserve are the same route, one of them is
                // replaced: if the stored reserve also equals the fresh reserve, the main gets the
                // fresh main; otherwise the reserve gets the fresh reserve. The else belongs to
                // the inner if.
                if (oldMainRoute != null && oldReserveRoute != null && oldMainRoute.Equals(oldReserveRoute))                 
                    if (oldReserveRoute.Equals(reserveRoute)) {

                        if (mainRoute != null)
                            mainRoutes[station.Id] = mainRoute;
                    }
                    else {

                        if (reserveRoute != null)
                            reserveRoutes[station.Id] = reserveRoute;
                    }

                if (e != null)
                    worker.ReportProgress(++progress * 100 / count);
            }

            // A cancelled run returns before writing back, leaving config.Routes and
            // config.ReserveRoutes as they were.
            if (e != null && worker.CancellationPending) {

                e.Cancel = true;
                return;
            }

            config.Routes = routeDictToList(mainRoutes);
            config.ReserveRoutes = routeDictToList(reserveRoutes);
        }

        private void getRoutesTo(byte id, out Route mainRoute, out Route reserveRoute) {

            mainRoute = null;
            reserveRoute = null;

            List<Route> routes = baseNode.GetRoutes(id);
            // Sorted by relay count, then by cost, so the first entry has the fewest relays and,
            // among those, the lowest bottleneck cost.
            routes.Sort(compareRoutes);

            if (routes.Count == 0)
                return;

            if (routes.Count >= 1)
                mainRoute = routes[0];

            // The reserve is the first later route sharing no relay with the main: with routes
            // sorted as [A], [A, C], [B, D], the reserve is [B, D]. A direct main has an empty
            // Road and intersects nothing, so the second route becomes the reserve.
            int i = 1;
            for (; i < routes.Count; i++)
                if (!intersects(mainRoute.Road, routes[i].Road))
                    break;

            if (i < routes.Count) {
                reserveRoute = routes[i];            
            }
        }

        private static int compareRoutes(Route r1, Route r2) {

            int result;

            result = r1.Road.Count.CompareTo(r2.Road.Count);
            if (result == 0)
                return r1.Cost.CompareTo(r2.Cost);
            return result;
        }

        private bool intersects(List<byte> r1, List<byte> r2) {

            for (int i = 0; i < r1.Count; i++)
                for (int j = 0; j < r2.Count; j++)
                    if (r1[i] == r2[j])
                        return true;

            return false;
        }

        public void Do() {

            view.SetAction("Расчет маршрутов:");
            view.SetProgress(0);
            view.SetState(String.Empty);

            baseNode = createNodeGraph(config);

            if (baseNode == null) {

                view.Completed(state, true, false, "В конфигурации отсутствует базовая станция.");
                return;
            }

            // RunWorkerAsync throws InvalidOperationException while a previous run is still busy.
            worker.RunWorkerAsync();
        }

        /// <summary>
        /// Links are directed: a station reaches only the siblings it lists. A duplicate station id
        /// throws on Add, a sibling id missing from the stations throws KeyNotFoundException, and
        /// the result is null when no station is marked as base; with several, the last one wins.
        /// </summary>
        private static Node createNodeGraph(Enkm2ArConfig config) {

            Node baseNode = null;
            Dictionary<byte, Station> stations = new Dictionary<byte, Station>();
            Dictionary<byte, Node> nodes = new Dictionary<byte, Node>();

            foreach (Station station in config.Stations) {

                stations.Add(station.Id, station);
                nodes.Add(station.Id, new Node(station.Id));

                if (station.IsBaseStation)
                    baseNode = nodes[station.Id];
            }

            foreach (Station station in config.Stations) {

                Node node = nodes[station.Id];

                foreach (EnkmSibling sibling in station.Siblings)
                    node.links.Add(new Link(nodes[sibling.Id], sibling.LinkCost));
            }

            return baseNode;
        }

        public void Stop() {

            worker.CancelAsync();            
        }

        #region IProlongedActionExecutor Members

        public void Execute(IProlongedActionView view, object parameter, object state) {

            this.view = view;
            this.config = (Enkm2ArConfig)parameter;
            this.state = state;

            view.ProgressPercentage = true;
            Do();
        }

        /// <summary>
        /// Runs calculate on the caller's thread with no progress, cancellation or completion call;
        /// with no base station it returns and leaves config untouched.
        /// </summary>
        public void ExecuteSync(IProlongedActionView view, object parameter) {

            this.view = view;
            this.config = (Enkm2ArConfig)parameter;

            baseNode = createNodeGraph(config);

            if (baseNode == null)
                return;

            calculate(null);
        }

        /// <summary>
        /// Only requests cancellation; the worker stops after the station it is working on, and the
        /// view learns of it through the completed handler.
        /// </summary>
        public void Cancel() {

            Stop();
        }

        public bool Working {

            get { return worker.IsBusy; }
        }

        #endregion        
    }
}
