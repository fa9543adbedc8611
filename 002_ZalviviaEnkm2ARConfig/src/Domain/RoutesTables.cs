/*
 * Pairs a main and a reserve routes table; FromConfig fills both from one config by calling
 * RoutesTable.GetRoutes with false for the main table and true for the reserve.
 */
namespace Zalvivia.Enkm2AR.Config.Domain
{
    public class RoutesTables
    {
        public RoutesTable Main;
        public RoutesTable Reserve;

        public RoutesTables()
        {

        }

        public RoutesTables(RoutesTable main, RoutesTable reserve)
        {
            Main = main;
            Reserve = reserve;
        }

        public static RoutesTables FromConfig(Enkm2ArConfig config)
        {
            var routes = new RoutesTables();
            routes.Main = RoutesTable.GetRoutes(config, false);
            routes.Reserve = RoutesTable.GetRoutes(config, true);
            return routes;
        }
    }
}
