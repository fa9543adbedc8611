/*
 * Checks route calculation in two ways. The first test runs Router directly on a configuration
 * built by hand. The second drives the main window's routes table, which shows the configuration's
 * routes and saves and reloads them through an XML file.
 */
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using Zalvivia.Enkm2AR.Config.ApplicationLogic;
using Zalvivia.Enkm2AR.Config.ApplicationLogic.Routing;
using Zalvivia.Enkm2AR.Config.Domain;

namespace Tests
{
    public class RulesTests
    {
        /// <summary>
        /// Reads the numbers as pairs of sibling id and link cost; station 1 is always made the
        /// base station.
        /// </summary>
        static Station station(byte id, params int[] siblingsAndCosts)
        {
            Station s = new Station { Id = id, IsBaseStation = id == 1 };
            for (int i = 0; i < siblingsAndCosts.Length; i += 2)
                s.Siblings.Add(new EnkmSibling { Id = (byte)siblingsAndCosts[i], LinkCost = siblingsAndCosts[i + 1] });
            return s;
        }

        [Fact]
        public void RouterPrefersFewerHopsThenCostAndADisjointReserve()
        {
            // 1 reaches 4 through 2 (worst hop 8), through 3 (worst hop 5) or through 2 and 3.
            Enkm2ArConfig config = new Enkm2ArConfig();
            config.Stations.AddRange(new[] {
                station(1, 2, 8, 3, 5),
                station(2, 1, 8, 4, 1, 3, 1),
                station(3, 1, 5, 4, 2, 2, 1),
                station(4, 2, 1, 3, 2),
                station(5) });
            // A route string gives the path and then, in brackets, the largest link cost on it.
            // Via 3 the links cost 5 and 2, so "3-4 (5)" beats "2-4 (8)", which becomes the
            // reserve. To reach 2, the direct link wins despite cost 8 because it has fewer hops.
            // Station 5 has no links and gets no route.
            new Router().ExecuteSync(null, config);
            Assert.Equal("3-4 (5)", config.GetRoute(4, false).ToString());
            Assert.Equal("2-4 (8)", config.GetRoute(4, true).ToString());
            Assert.Equal("2 (8)", config.GetRoute(2, false).ToString());
            Assert.Equal("3-2 (5)", config.GetRoute(2, true).ToString());
            Assert.Null(config.GetRoute(5, false));
        }

        [Fact]
        public void RoutesTableWindowShowsConfigRoutesAndKeepsThemInAFile()
        {
            Ui.Run(() =>
            {
                using (MainWindow w = new MainWindow())
                {
                    Enkm2ArConfig config = w.NewConfig("table", MainWindow.Station(1, true), MainWindow.Station(2), MainWindow.Station(3));
                    w.Link(1, 2, 4);
                    w.Link(2, 3, 6);
                    w.Execute("acOpenRoutesTable");
                    Form table = w.Get<Form>("routesTable");
                    DataGridView grid = Ui.Field<DataGridView>(table, "gridRoutes");
                    DataTable data = (DataTable)grid.DataSource;
                    // With links 1-2 and 2-3, the only path to 3 is 1-2-3, and the table row for
                    // station 3 must hold exactly these values.
                    Assert.Equal(new object[] { (byte)3, (byte)1, (byte)2, (byte)3, (byte)0 }, data.Rows.Cast<DataRow>().Single(r => (byte)r[0] == 3).ItemArray);

                    string file = Path.Combine(Path.GetTempPath(), "table.xml");
                    // Deleting first makes the later existence check prove that the save button
                    // wrote the file.
                    File.Delete(file);
                    Ui.Answer(Ui.PickFile(file));
                    Ui.Field<ToolStripButton>(table, "toolbtnSave").PerformClick();
                    Assert.True(File.Exists(file));

                    // Deleting all links leaves no routes, so a refresh shows an empty table;
                    // opening the saved file brings back the rows for stations 2 and 3.
                    w.Execute("acDeleteAllLinks");
                    Ui.Field<ToolStripButton>(table, "toolbtnRefresh").PerformClick();
                    Assert.Equal(0, ((DataTable)grid.DataSource).Rows.Count);

                    Ui.Answer(Ui.PickFile(file));
                    Ui.Field<ToolStripButton>(table, "toolbtnOpen").PerformClick();
                    Assert.Equal(2, ((DataTable)grid.DataSource).Rows.Count);
                    table.Close();
                }
            });
        }
    }
}
