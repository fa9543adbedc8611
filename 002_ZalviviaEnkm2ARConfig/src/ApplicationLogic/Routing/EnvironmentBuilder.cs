/*
 * Discovers the radio neighbourhood of stations over a serial ENKM link and reports each found
 * link to a view arranger. doWork opens the port, then either scans breadth-first outward from the
 * base station for ScanLevel levels, or scans one level around a chosen station along each of its
 * known routes. Every probe goes through scanFor, and results travel as progress objects that
 * handleProgressChanged turns into placements, status text or a route computation. The ids
 * dictionary and stationsFound counter are shared by all scans and decide which stations count as
 * new.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

using Zalvivia.Enkm2AR.Config.ApplicationLogic.Arrangement;
using Zalvivia.Enkm2AR.Config.Domain;

using Zalvivia.Enkm2AR.Config.ApplicationLogic.Enkm2Ar;

namespace Zalvivia.Enkm2AR.Config.ApplicationLogic.Routing
{
    /// <summary>
    /// Input for doWork: with buildAround false the whole environment is built from the
    /// configuration's base station, otherwise only around station.
    /// </summary>
    public class BuildEnvironmentCommandArg
    {
        public Enkm2ArConfig config;
        public bool buildAround;
        public Station station;
    }

    /// <summary>
    /// EnvironmentBuilder scans for stations level by level and places them in the view
    /// </summary>
    public class EnvironmentBuilder : RoutingExecutor
    {
        #region pseudo
        private static Random rnd = new Random((int)DateTime.Now.Ticks);
        static EnvironmentBuilder()
        {
        	for (int i=0; i<256; i++)
        		map.Add((byte)i, new Point(rnd.Next(100), rnd.Next(100)));
        }
        private static Dictionary<byte, Point> map = new Dictionary<byte, Point>();
        private static float radioDistance = 10f;
        #endregion
        
        public EnvironmentBuilder()
            : base("Построение окружения модема", false)
        {
        }
        Enkm2ArConfig config;
        StationsArranger arranger;
        Station baseStation;
        Dictionary<byte, bool> ids = new Dictionary<byte, bool>();
        int stationsFound = 0;
        
        protected override void doWork(object parameter)
        {            
            BuildEnvironmentCommandArg arg = (BuildEnvironmentCommandArg)parameter;
            this.config = arg.config;
            // Everything below depends on the base station: the arranger is built around it and
            // every probe path starts with its Id.
            this.baseStation = config.BaseStation;
            if (this.baseStation == null)
            {
                this.setError("В конфигурации отсутствует базовая станция.");
                return;
            }
            // Must follow the base station assignment, since getArranger passes this.baseStation
            // to the arranger.
            this.arranger = this.getArranger(config.BuildEnvironmentSettings.ArrangementMode);
            // setup Enkm object
            try
            {
            	this.enkm = new Enkm2ArSerial(this.config.SerialSettings);
            	// The inner try starts only once the port object exists, so the finally closes a
            	// port that was actually created.
            	try {
	                this.enkm.MaxAttemptsCount = this.config.BuildEnvironmentSettings.MaxAttemptsCount;
					this.enkm.Timeout = this.config.BuildEnvironmentSettings.ReadTimeout;

					this.setExecState(string.Format("Найдено новых устройств: {0}", stationsFound));

                    if (!arg.buildAround)
                    {
                        this.build(this.baseStation);
                    }
                    else
                    {
                        this.buildAround(arg.station);
                    }

	                // if neeeded, compute routes to stations
	                if (this.config.BuildEnvironmentSettings.CalculateRoutes)
	                {
	                    // Sent as progress so handleProgressChanged runs Router.ExecuteSync with
	                    // the view and configuration.
	                    this.reportProgress(0, new Router());
	                }

	                this.setExecState(string.Format("Найдено новых устройств: {0}", stationsFound));
	            } finally
				{
	                this.enkm.Close();
	            }
	         }
            catch (IOException ex)
            {
                // These four exception types end the build with their message shown as state and
                // set as error; any other exception leaves doWork.
                this.setExecState(ex.Message);
                this.setError(ex.Message);
            }
            catch (TimeoutException ex)
            {
                this.setExecState(ex.Message);
                this.setError(ex.Message);
            }
            catch (UnauthorizedAccessException ex)
            {
                this.setExecState(ex.Message);
                this.setError(ex.Message);
            }
            catch(Enkm2ArErrorResponseException ex)
            {
                this.setExecState(ex.Message);
                this.setError(ex.Message);
            }
        }

        /// <summary>
        /// Returns the live dictionary of known station Ids, including those pre-seeded from the
        /// configuration in around-mode.
        /// </summary>
        public Dictionary<byte, bool> StationsFound
        {
            get
            {
                return this.ids;
            }
        }

        /// <summary>
        /// A found station together with the path of station Ids leading to the station it was
        /// found next to.
        /// </summary>
        private class StationSearchResult
        {
            public Station s;
            public List<byte> route;
        }

        /// <summary>
        /// Scans one level around s and returns only stations seen for the first time, each with
        /// the path used to reach s.
        /// </summary>
        private List<StationSearchResult> buildAround(Station s, List<byte> route)
        {
            List<StationSearchResult> results = new List<StationSearchResult>();
            // Copied so the caller's route stays unchanged; appending s gives the path the probe
            // travels, e.g. route [1] around station 5 gives [1, 5].
            List<byte> route2 = new List<byte>(route);
            route2.Add(s.Id);
            foreach (byte id in this.config.BuildEnvironmentSettings.AddressList)
            {
                // Ids already on the path, s included, are skipped so a probe never loops back.
                if (!route2.Contains(id))
                {
                    int cost;
                    Station r = this.scanFor(route2, s, id, out cost);
                    if (cancellationPending) {
                        this.cancelImmediate();
                    }

                    if (r != null)
                    {
                        // One level deeper than the station it was found from; the byte cast wraps
                        // past 255.
                        r.Level = (byte)(s.Level + 1);
                        // Only first discoveries go into results, so each station is expanded once
                        // on the next level; a link to a known station is still reported below.
                        if (!this.ids.ContainsKey(id))
                        {
                            this.ids.Add(id, true);
                            stationsFound++;
                            results.Add(new StationSearchResult
                                        {
                                            s = r,
                                            route = route2
                                        });
                        }

                        this.reportProgress(0, new BuildingProgressState(s.Id, r, cost, stationsFound));
                    }
                }
            }
            return results;
        }

        private void buildAround(Station s)
        {
            foreach (Station st in this.config.Stations)
            {
                // Pre-seeding with the configured stations makes only unknown ones count as new;
                // Dictionary.Add throws on an Id already present.
                this.ids.Add(st.Id, true);
            }
            // ControllerBase.forEachRoute gets s as its parameter and calls buildAroundForRoute
            // with each route it yields.
            ControllerBase.forEachRoute(this.config,
                             s.Id,
                             s,
                             buildAroundForRoute);
        }

        private void buildAroundForRoute(byte id, object param, Route r)
        {
            Station s = (Station)param;
            // The probe path is the base station followed by the route's Road; the returned
            // results are dropped, so only one level around s is scanned.
            List<byte> route = new List<byte>(r.Road);
            route.Insert(0, baseStation.Id);
            this.buildAround(s, route);
        }

        private List<StationSearchResult> buildOnLevel(List<StationSearchResult> levelStations)
        {            
            List<StationSearchResult> newStations = new List<StationSearchResult>();
            // Breadth-first: the next level is the new stations found around every station of this
            // level, in order.
            foreach (StationSearchResult s in levelStations)
            {
                newStations.AddRange(this.buildAround(s.s, s.route));
            }
            return newStations;
        }

        private void build(Station baseStation)
		{
            List<StationSearchResult> currentStations = new List<StationSearchResult>();
            currentStations.Add(new StationSearchResult
                                {
                                    s = baseStation,
                                    route = new List<byte>()
                                });
            // Each pass scans one level deeper; ScanLevel 2 finds the base station's neighbours
            // and then theirs, and 0 scans nothing.
            for (int i = 0; i < this.config.BuildEnvironmentSettings.ScanLevel; i++ )
            {
                currentStations = this.buildOnLevel(currentStations);
            }            
        }

        private Station scanForPseudo(List<byte> route, Station scanAround, byte id, out int linkCost)
		{
            Thread.Sleep(10);
            float distance = this.getDistanceBetween(map[scanAround.Id], map[id]);
            if (distance <= radioDistance)
            {
                linkCost = (int)distance;
                return new Station
                {
                    Id = id
                };
            }
            linkCost = 0;
            return null;
		}

        /// <summary>
        /// A found link: StationId is the station scanned around, Sibling the station found next to
        /// it, with the link's cost.
        /// </summary>
        private class BuildingProgressState
        {
            public BuildingProgressState(byte stationId, Station sibling, int linkCost, int stationsFound)
            {
                this.StationId = stationId;
                this.Sibling = sibling;
                this.LinkCost = linkCost;
                this.StationsFound = stationsFound;
            }
            public byte StationId;
            public Station Sibling;
            public int LinkCost;
            public int StationsFound;
        }

        private class BuildingCurrentState
        {
            public BuildingCurrentState(int stationsFound, byte currentId, byte searchForId)
            {
                this.StationsFound = stationsFound;
                this.CurrentId = currentId;
                this.SearchForId = searchForId;
            }
            public int StationsFound;
            public byte CurrentId;
            public byte SearchForId;
        }
        
		private Station scanFor(List<byte> route, Station scanAround, byte id, out int linkCost)
		{
		    // Status goes out before the probe so the view shows which pair is being tried.
		    this.reportProgress(0, new BuildingCurrentState(this.stationsFound, scanAround.Id, id));
            try
            {
                if (this.enkm.ScanFor(id, route, out linkCost))
                    return new Station { Id = id };
            }
            catch (Enkm2ArErrorResponseException ex)
            {
                // Error code 5 counts as no station found; any other code is rethrown to doWork.
                if (ex.Code != 5) {
                    throw;
                }
            }
            catch (InvalidOperationException)
            {
                // An InvalidOperationException from the port ends the run through cancelImmediate.
                this.cancelImmediate();
            }
            linkCost = 0;
            return null;
		}

		private float getDistanceBetween(Point p1, Point p2)
		{
		    return (float)Math.Sqrt(Math.Pow(p1.X - p2.X, 2) + Math.Pow(p1.Y - p2.Y, 2));
		}

		protected override void handleProgressChanged(object userState)
		{
			// Dispatches the payloads sent with reportProgress by type; anything else goes to the
			// base class.
			if (userState is BuildingProgressState)
			{
				BuildingProgressState state = (BuildingProgressState)userState;
			    this.arranger.Place(state.StationId, state.Sibling, state.LinkCost);
			}
			else if (userState is BuildingCurrentState)
			{
			    BuildingCurrentState state = (BuildingCurrentState)userState;
                this.setExecState(string.Format("Найдено устройств: {0}, текущий: {1}, поиск: {2}",
                                                state.StationsFound,
                                                state.CurrentId, state.SearchForId));
			}
			else if (userState is Router)
			{
                (userState as Router).ExecuteSync(this.view, this.config);
			}
			else
			{
				base.handleProgressChanged(userState);
			}
		}

		private StationsArranger getArranger(ArrangementModeEnum arrangementMode) {
			// Tree gives a TreeArranger; Radial and any other mode give a RadialArranger. The as
			// cast yields null if the view is not an IStationsView.
			switch(arrangementMode) {
				case ArrangementModeEnum.Tree:
					return new TreeArranger(this.view as IStationsView, this.baseStation);
				case ArrangementModeEnum.Radial:
					return new RadialArranger(this.view as IStationsView, this.baseStation);
				default:
					return new RadialArranger(this.view as IStationsView, this.baseStation);
			}			
		}
    }
}
