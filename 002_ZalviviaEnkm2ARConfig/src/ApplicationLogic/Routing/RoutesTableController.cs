/*
 * Keeps the main and reserve route tables for a view, loading them from the configuration, an XML
 * file or the modem, and saving them to XML. Slot 0 holds the main table and slot 1 the reserve.
 * activeIndex picks which one the view shows, and every load rebinds it. A modem read runs through
 * a RoutesReader that fills the shared rt object, and the Completed handler copies rt into the
 * slots.
 */
using System;
using System.Data;
using System.Xml;

using Zalvivia.Enkm2AR.Config.Domain;

namespace Zalvivia.Enkm2AR.Config.ApplicationLogic.Routing
{
	public class RoutesTableController
	{
		private IRoutesTableView view;
		private Enkm2ArConfig config;
		private RoutesTable[] tables = new RoutesTable[2];

		private int activeIndex;

		private ProlongedActionExecutorBase executor;

		private RoutesTables rt = new RoutesTables();

		public RoutesTableController(IRoutesTableView view, Enkm2ArConfig config, string name)
		{
			this.view = view;
			this.view.SetName(name);
			this.config = config;
			initialize();
		}

		private void initialize()
		{
			view.Controller = this;
			activeIndex = 0;
			Refresh();
			view.SetRouteType(false);
		}

		public void ShowRouteTable(bool reserve)
		{
			activeIndex = reserve ? 1 : 0;
			view.Bind(tables[activeIndex].ToDataTable());
		}

		public void Refresh()
		{
			try
			{
				tables[0] = RoutesTable.GetRoutes(config, false);
				tables[1] = RoutesTable.GetRoutes(config, true);
			}
			catch(Domain.Enkm2ArConfigException)
			{
				// A configuration error leaves both tables empty instead of failing.
				tables[0] = new RoutesTable();
				tables[1] = new RoutesTable();
			}

			view.Bind(tables[activeIndex].ToDataTable());
		}

		public void Open(string fileName)
		{
			DataSet ds = new DataSet();
			XmlReaderSettings readerSettings = new XmlReaderSettings();
			// DTDs are refused and no external resources are resolved while the file is read.
			readerSettings.DtdProcessing = DtdProcessing.Prohibit;
			readerSettings.XmlResolver = null;
			using(XmlReader reader = XmlReader.Create(fileName, readerSettings))
			{
				ds.ReadXml(reader, System.Data.XmlReadMode.Auto);
			}
			// Both tables must be present; otherwise the current tables stay as they were.
			if(ds.Tables["main"] == null || ds.Tables["reserve"] == null)
				throw new Enkm2ArConfigException("Неверный формат документа.");
			tables[0] = RoutesTable.FromDataTable(ds.Tables["main"]);
			tables[1] = RoutesTable.FromDataTable(ds.Tables["reserve"]);
			view.Bind(tables[activeIndex].ToDataTable());
		}

		public void Save(string fileName)
		{
			DataSet ds = new DataSet("routes");
			DataTable dt1 = tables[0].ToDataTable();
			DataTable dt2 = tables[1].ToDataTable();
			dt1.TableName = "main";
			dt2.TableName = "reserve";
			ds.Tables.Add(dt1);
			ds.Tables.Add(dt2);
			// The schema is written inline, so Open's Auto read gets the column types back.
			ds.WriteXml(fileName, XmlWriteMode.WriteSchema);
		}

		public void Read()
		{
			executor = new RoutesReader(config.SerialSettings);
			((RoutesReader) executor).Completed += new EventHandler(RoutesTableController_Completed);
			executor.Execute(view as IProlongedActionView, rt, null);
		}

		void RoutesTableController_Completed(object sender, EventArgs e)
		{
			tables[0] = rt.Main;
			tables[1] = rt.Reserve;
			view.Bind(tables[activeIndex].ToDataTable());
		}

		public void Write()
		{
			executor = new RoutesWriter(config.SerialSettings);
			// The writer gets a new RoutesTables built from the current slots.
			executor.Execute(view as IProlongedActionView, new RoutesTables(tables[0], tables[1]), null);
		}

		public void Stop()
		{
			if(executor != null && executor.Working)
				executor.Cancel();
		}

		public bool Working
		{
			get { return executor != null && executor.Working; }
		}
	}
}
