/*
 * Runs a link test from the base station to one station and keeps the outcome for the view. The
 * constructor binds the view and loads or creates the stored test settings; TestRS485 and
 * TestTcpIp then probe the station along each route yielded by ControllerBase.forEachRoute, over
 * the serial port or a TCP gateway. Both end in testRoute, which probes, records route and link
 * cost, and closes the port.
 */
using System;
using System.Collections.Generic;

using Zalvivia.Enkm2AR.Config.Domain;

namespace Zalvivia.Enkm2AR.Config.ApplicationLogic.Routing
{
    /// <summary>
    /// Controller for testing link to specified device
    /// </summary>
    public class TestLinkController
    {
        private ITestLinkView view;
        private Enkm2ArConfig config;
        private Station station;
        private StationsController stationsController;
        
        private TestResult testResult;
        private int linkCost;
        private int attemptsMade;

        public List<byte> Route;

        public TestLinkController(StationsController stationsController, ITestLinkView view, Enkm2ArConfig config, Station station)
        {
            this.view = view;
            this.config = config;
            this.station = station;
            this.stationsController = stationsController;

            this.initialize();
        }

        private void initialize()
        {
            this.view.Controller = this;
            this.view.SetStationInfo(this.station);

            // read settings
            TestLinkSettings settings = AppConfig.TestLinkSettings;
            // Defaults are stored back into AppConfig so TestRS485 can later set Rs485 on
            // AppConfig.TestLinkSettings without it being null.
            if (settings == null)
            {
                settings = new TestLinkSettings();
                settings.Rs485 = true;
                settings.Port = 6707;

				AppConfig.TestLinkSettings = settings;
            }

            // set settings in view
            this.view.SetSettings(settings.Rs485, this.config.SerialSettings, settings.IpAddress, settings.Port);
            
            this.testResult = TestResult.NotTested;
        }

        public void TestRS485()
        {            
            AppConfig.TestLinkSettings.Rs485 = true;
            
            // Assumed successful until a route test throws; any exception marks the station
            // NotAvailable and is rethrown to the caller.
            this.testResult = TestResult.Success;
            try
            {
                ControllerBase.forEachRoute(this.config, this.station.Id, this.testRs485);
            }
            catch
            {
                this.testResult = TestResult.NotAvailable;
                throw;
            }
        }

        private void testRs485(byte id, Route r)
        {
            // A fresh port per route; testRoute closes it.
            testRoute(id, r, new Enkm2ArSerial(this.config.SerialSettings));
        }

        private void testRoute(byte id, Route r, Enkm2ArSerial port)
        {
            List<byte> route = new List<byte>();
            route.Add(this.config.BaseStation.Id);
            route.AddRange(r.Road);            
            try
            {
                // One attempt per ScanFor call, so the loop below alone controls retries.
                port.MaxAttemptsCount = 1;
                this.attemptsMade = 0;
                // attemptsMade counts failures; after success it is bumped to count the successful
                // try, so one failure then success gives 2.
                while(this.attemptsMade < 3 && !port.ScanFor(id, route, out this.linkCost)) {
                	this.attemptsMade++;
                }
                // Three failures in a row abort the route with a TimeoutException.
                if (this.attemptsMade >= 3)
                    throw new TimeoutException();
                this.attemptsMade++;
                
				// Route holds the full path, base station first and tested station last; each
				// successful route overwrites it, LinkCost and AttemptsMade.
				this.Route = new List<byte>(route);
				this.Route.Add(id);
				
                if (route.Count > 0) {
                    // The cost is stored between the tested station and the last hop before it,
                    // which is the base station when Road is empty.
                    this.stationsController.SetLinkCost(this.station, this.stationsController[route[route.Count-1]], this.linkCost);
				}
            }
            finally
            {
                port.Close();
            }
        }

        public void TestTcpIp(string address, ushort port)
        {
			TestLinkSettings settings = new TestLinkSettings();
			settings.Rs485 = false;
			settings.IpAddress = address;
			settings.Port = port;
			
			// Saved before the routes are tested because testTcpIp reads the gateway address and
			// port back from AppConfig.
			AppConfig.TestLinkSettings = settings;			
            ControllerBase.forEachRoute(this.config, this.station.Id, this.testTcpIp);
        }

        /// <summary>
        /// The same test as testRs485, through the gateway stored by TestTcpIp.
        /// </summary>
        private void testTcpIp(byte id, Route r)
        {
            TestLinkSettings settings = AppConfig.TestLinkSettings;
            // The serial settings only supply the timeout here.
            testRoute(id, r, new Enkm2ArSerial(settings.IpAddress, settings.Port, this.config.SerialSettings.Timeout));
        }


        public TestResult Result
        {
            get
            {
                return this.testResult;
            }
        }

        public int LinkCost
        {
            get
            {
                return this.linkCost;
            }
        }

        public int AttemptsMade
        {
        	get
        	{
        		return this.attemptsMade;
			}
        }
    }
}
