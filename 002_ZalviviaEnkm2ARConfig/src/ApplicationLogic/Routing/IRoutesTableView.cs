/*
 * Routes table view: sets its name, marks the route as reserve or not, binds a DataTable and holds
 * its controller.
 */
using System.Data;

namespace Zalvivia.Enkm2AR.Config.ApplicationLogic.Routing
{
	public interface IRoutesTableView
	{
		void SetName(string name);
		void SetRouteType(bool reserve);
		void Bind(DataTable data);
		RoutesTableController Controller { get; set; }
	}
}
