/*
 * Shared helpers for controllers: a validation hook that passes by default, a process-wide login
 * flag, and forEachRoute, which sends one operation to a station over its main route and falls
 * back to the reserve route when the device times out.
 */
namespace Zalvivia.Enkm2AR.Config.ApplicationLogic {
    using System;
    using System.Collections.Generic;

    using Zalvivia.Enkm2AR.Config.ApplicationLogic.Authentication;
    using Zalvivia.Enkm2AR.Config.Domain;

    public class ControllerBase {

        private static bool authenticated = false;

        public virtual bool Validate() {

            return true;
        }

        public static Route forEachRoute(Enkm2ArConfig config, byte stationId, Action<byte, Route> action) {

            // Passes the two-argument action as the param object, so nullParamAction can unwrap
            // and call it through the general overload.
            return forEachRoute(config, stationId, action, nullParamAction);
        }

        private static void nullParamAction(byte id, Object param, Route r) {

            ((Action<byte, Route>)param).Invoke(id, r);
        }

        public static Route forEachRoute(Enkm2ArConfig config, byte stationId, Object param, Action<byte, Object, Route> action) {

            Route main = config.GetRoute(stationId, false);
            Route reserve = config.GetRoute(stationId, true);

            if (main == null && reserve == null)
                throw new Enkm2ArConfigException("Станции не присвоен маршрут!");

            List<Route> toCall = new List<Route>();

            if (main != null)
                toCall.Add(main);

            if (reserve != null)
                toCall.Add(reserve);

            // Only a TimeoutException moves on to the next route; any other exception from the
            // first route ends the attempt without trying the reserve. If every route times out,
            // the TimeoutException below is caught by the outer handler and reported as an
            // unresponsive device; I/O, access and device error responses are rewrapped with their
            // own message.
            try {

                foreach (Route route in toCall) {

                    try {

                        action.Invoke(stationId, param, route);
                        return route;
                    }
                    catch (TimeoutException) {

                    }
                }

                throw new TimeoutException();
            }
            catch (System.IO.IOException ex) {

                throw new Enkm2ArConfigException(ex.Message, ex);
            }
            catch (TimeoutException ex) {

                throw new Enkm2ArConfigException("Устройство не отвечает.", ex);
            }
            catch (UnauthorizedAccessException ex) {

                throw new Enkm2ArConfigException(ex.Message, ex);
            }
            catch (Enkm2Ar.Enkm2ArErrorResponseException ex) {

                throw new Enkm2ArConfigException(ex.Message, ex);
            }
        }

        public static void Authenticate(IAuthenticationView view) {

            new AuthenticationController(view);

            // The flag is static, shared by every controller, and each call overwrites it with the
            // view's result.
            authenticated = view.ShowView();
        }

        public static bool Authenticated {

            get { return authenticated; }
        }
    }
}
