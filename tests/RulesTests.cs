using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using Zalvivia.Enkm2AR.Config.ApplicationLogic;
using Zalvivia.Enkm2AR.Config.ApplicationLogic.Routing;
using Zalvivia.Enkm2AR.Config.Domain;
using Zalvivia.UI;

namespace Tests
{
    public class RulesTests
    {
        [Fact]
        public void RouteIsBaseRoadTargetPaddedAndComparedByPath()
        {
            Route route = new Route { StationId = 9, Road = { 5, 7 }, Cost = 3 };
            Assert.Equal(new byte[] { 1, 5, 7, 9 }, route.ToEnkmRoute(1));
            Assert.Equal(new byte[] { 1, 9, 0, 0 }, new Route { StationId = 9 }.ToEnkmRoute(1));
            Assert.Equal("5-7-9 (3)", route.ToString());
            Assert.Equal(route, new Route { StationId = 9, Road = { 5, 7 }, Cost = 8 });
            Assert.Equal(route.GetHashCode(), new Route { StationId = 9, Road = { 5, 7 } }.GetHashCode());
            Assert.NotEqual(route, new Route { StationId = 9, Road = { 7, 5 } });
            Assert.NotEqual(route, new Route { StationId = 9, Road = { 5 } });
            Assert.NotEqual(route, new Route { StationId = 8, Road = { 5, 7 } });
        }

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
            new Router().ExecuteSync(null, config);
            Assert.Equal("3-4 (5)", config.GetRoute(4, false).ToString());
            Assert.Equal("2-4 (8)", config.GetRoute(4, true).ToString());
            Assert.Equal("2 (8)", config.GetRoute(2, false).ToString());
            Assert.Equal("3-2 (5)", config.GetRoute(2, true).ToString());
            Assert.Null(config.GetRoute(5, false));
        }

        [Fact]
        public void StationNodesKeepSiblingsInStepWithLinks()
        {
            Ui.Run(() =>
            {
                GraphView view = new GraphView();
                Station a = new Station { Id = 1 }, b = new Station { Id = 2 };
                StationNode na = new StationNode(view, a), nb = new StationNode(view, b);
                view.Nodes.Add(na);
                view.Nodes.Add(nb);
                na.LinkTo(nb);
                Assert.Equal(int.MaxValue, a.Siblings.Single(s => s.Id == 2).LinkCost);
                Assert.Single(b.Siblings, s => s.Id == 1);
                na.Location = new System.Drawing.Point(70, 80);
                Assert.Equal(new System.Drawing.Point(70, 80), a.Location);
                nb.Unlink(na);
                Assert.Empty(a.Siblings);
                Assert.Empty(b.Siblings);

                StationNode.suspendLinkEvents = true;
                try { na.LinkTo(nb); }
                finally { StationNode.suspendLinkEvents = false; }
                Assert.Empty(a.Siblings);
                Assert.NotNull(view.GetLink(na, nb));
            });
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
                    Assert.Equal(new object[] { (byte)3, (byte)1, (byte)2, (byte)3, (byte)0 }, data.Rows.Cast<DataRow>().Single(r => (byte)r[0] == 3).ItemArray);

                    string file = Path.Combine(Path.GetTempPath(), "table.xml");
                    File.Delete(file);
                    Ui.Answer(Ui.PickFile(file));
                    Ui.Field<ToolStripButton>(table, "toolbtnSave").PerformClick();
                    Assert.True(File.Exists(file));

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
