/*
 * Drives the main window through the scheme editor's commands and checks that each keeps the
 * configuration, the drawn graph and the routes in agreement. Most tests start from a
 * three-station triangle and act as a user would: clicking and dragging at scheme points, running
 * actions by name, and answering the dialogs those actions open. Route strings give the path and,
 * in brackets, the largest link cost on it. In the triangle, the base reaches 2 as "2 (10)" and 3
 * as "3 (30)", with reserve "2-3 (10)". Two tests load a small picture as background and check how
 * its edits are kept per configuration.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using Zalvivia.Enkm2AR.Config.ApplicationLogic;
using Zalvivia.Enkm2AR.Config.Domain;
using Zalvivia.UI;

namespace Tests
{
    public class SchemeTests
    {
        /// <summary>Base 1 linked to 2 (cost 10) and 3 (cost 30), 2 linked to 3 (cost 10).</summary>
        static Enkm2ArConfig triangle(MainWindow w, string name)
        {
            Enkm2ArConfig config = w.NewConfig(name, MainWindow.Station(1, true, 300, 100),
                MainWindow.Station(2, false, 150, 300), MainWindow.Station(3, false, 450, 300));
            w.Link(1, 2, 10);
            w.Link(2, 3, 10);
            w.Link(1, 3, 30);
            return config;
        }

        /// <summary>
        /// Returns null instead of throwing when the station has no route, so tests can assert that
        /// a route is gone.
        /// </summary>
        static string route(Enkm2ArConfig config, byte id, bool reserve)
        {
            Route r = config.GetRoute(id, reserve);
            return r == null ? null : r.ToString();
        }

        /// <summary>
        /// Integer midpoint of the two node locations, used to click on a link; nodes at (300,100)
        /// and (150,300) give (225,200).
        /// </summary>
        static Point middle(GraphLink link)
        {
            return new Point((link.Node1.Location.X + link.Node2.Location.X) / 2, (link.Node1.Location.Y + link.Node2.Location.Y) / 2);
        }

        [Fact]
        public void AddStationChecksIdAndPlacesItAtThePointer()
        {
            Ui.Run(() =>
            {
                using (MainWindow w = new MainWindow())
                {
                    Enkm2ArConfig config = w.NewConfig("add", MainWindow.Station(1, true));
                    Ui.Answer(dialog =>
                    {
                        Control view = Ui.Field<Control>(dialog, "stationView");
                        TextBox id = Ui.Field<TextBox>(view, "textModemId");
                        // With only station 1 present, the dialog proposes 2.
                        Assert.Equal("2", id.Text);
                        // Each refused value must keep the dialog open with no result: 1 is
                        // already taken, 0 is refused, 300 does not fit the byte-sized Id, and x
                        // is not a number.
                        foreach (string refused in new[] { "1", "0", "300", "x" })
                        {
                            id.Text = refused;
                            dialog.ValidateChildren();
                            Ui.Field<Button>(dialog, "btnOK").PerformClick();
                            Assert.Equal(DialogResult.None, dialog.DialogResult);
                        }
                        id.Text = "7";
                        Ui.Field<TextBox>(view, "textModemComment").Text = "Дом 7";
                        Ui.Field<Button>(dialog, "btnOK").PerformClick();
                    });
                    // The pointer is put at (250,200) on the graph before the command, and the new
                    // station must land there once converted through Graph.Translate.
                    Cursor.Position = w.Graph.PointToScreen(new Point(250, 200));
                    w.Execute("acNewStation");
                    Station added = config.Stations.Single(s => s.Id == 7);
                    Assert.Equal("Дом 7", added.Description);
                    Assert.Equal(w.Graph.Translate(w.Graph.PointToClient(Cursor.Position)), added.Location);
                    Assert.Equal("7", w.Stations.GetNode(7).Text);
                }
            });
        }

        [Fact]
        public void DeleteLinkOrStationDropsRoutesThroughIt()
        {
            Ui.Run(() =>
            {
                using (MainWindow w = new MainWindow())
                {
                    Enkm2ArConfig config = triangle(w, "delete");
                    Assert.Equal("2 (10)", route(config, 2, false));
                    w.Click(middle(w.Graph.GetLink(w.Stations.GetNode(1), w.Stations.GetNode(2))));
                    Assert.NotNull(w.Graph.SelectedLink);
                    // Cancelling the confirmation keeps the link; the second attempt is confirmed
                    // and removes it.
                    Ui.Answer(Ui.Close(DialogResult.Cancel));
                    w.Execute("acDelete");
                    Assert.NotNull(w.Graph.GetLink(w.Stations.GetNode(1), w.Stations.GetNode(2)));
                    w.Click(middle(w.Graph.GetLink(w.Stations.GetNode(1), w.Stations.GetNode(2))));
                    Ui.Answer(Ui.Close(DialogResult.OK));
                    w.Execute("acDelete");
                    Assert.Null(w.Graph.GetLink(w.Stations.GetNode(1), w.Stations.GetNode(2)));
                    // Without link 1-2, the route to 2 goes through 3, and its largest link cost
                    // is max(30, 10), giving "3-2 (30)".
                    Assert.Equal("3-2 (30)", route(config, 2, false));

                    // Removing station 3 leaves 2 with no path to the base and with no siblings,
                    // since the link is dropped at both ends.
                    w.Click(w.Stations.GetNode(3).Location);
                    Ui.Answer(Ui.Close(DialogResult.OK));
                    w.Execute("acDelete");
                    Assert.DoesNotContain(config.Stations, s => s.Id == 3);
                    Assert.Null(route(config, 2, false));
                    Assert.Empty(config.Stations.Single(s => s.Id == 2).Siblings);

                    // Deleting the base station leaves the routes list null rather than empty.
                    w.Click(w.Stations.GetNode(1).Location);
                    Ui.Answer(Ui.Close(DialogResult.OK));
                    w.Execute("acDelete");
                    Assert.Null(config.Routes);
                }
            });
        }

        [Fact]
        public void LinkInLinkingModeThenChangeCostByDoubleClick()
        {
            Ui.Run(() =>
            {
                using (MainWindow w = new MainWindow())
                {
                    Enkm2ArConfig config = w.NewConfig("link", MainWindow.Station(1, true, 100, 100), MainWindow.Station(2, false, 300, 100));
                    // In linking mode, a click on one station and then another makes a link whose
                    // cost comes from the dialog. The cost is stored on both stations, and routes
                    // are recalculated.
                    w.Execute("acLinkingMode");
                    Ui.Answer(dialog => { Ui.Field<NumericUpDown>(dialog, "numCost").Value = 12; dialog.DialogResult = DialogResult.OK; });
                    w.Click(new Point(100, 100));
                    w.Click(new Point(300, 100));
                    GraphLink link = w.Graph.GetLink(w.Stations.GetNode(1), w.Stations.GetNode(2));
                    Assert.Equal("12", link.LabelText);
                    Assert.Equal(12, config.Stations[1].Siblings.Single(s => s.Id == 1).LinkCost);
                    Assert.Equal("2 (12)", route(config, 2, false));

                    w.Execute("acSelectMode");
                    // Clicking the link's midpoint (200,100) selects it; the double-click then
                    // opens the cost dialog filled with the current cost.
                    w.Click(new Point(200, 100));
                    Ui.Answer(dialog =>
                    {
                        Assert.Equal(12, Ui.Field<NumericUpDown>(dialog, "numCost").Value);
                        Ui.Field<NumericUpDown>(dialog, "numCost").Value = 7;
                        dialog.DialogResult = DialogResult.OK;
                    });
                    w.DoubleClick();
                    // A condition that is never true makes this wait out its full time, so the
                    // double-click's dialog has finished before the label is checked.
                    Ui.WaitFor(() => false, 100);
                    Assert.Equal("7", link.LabelText);
                    Assert.Equal(7, config.Stations[0].Siblings.Single().LinkCost);
                }
            });
        }

        [Fact]
        public void ModesSelectAllAndFindStations()
        {
            Ui.Run(() =>
            {
                using (MainWindow w = new MainWindow())
                {
                    Enkm2ArConfig config = triangle(w, "modes");
                    config.Stations[1].Description = "Школа";
                    config.Stations[2].Description = "Школа 2";
                    // Each action must switch the graph into the matching edit mode.
                    GraphViewEditMode[] modes = { GraphViewEditMode.Linking, GraphViewEditMode.View, GraphViewEditMode.Selecting };
                    string[] actions = { "acLinkingMode", "acViewMode", "acSelectMode" };
                    for (int i = 0; i < 3; i++)
                    {
                        w.Execute(actions[i]);
                        Assert.Equal(modes[i], w.Graph.EditMode);
                        if (modes[i] == GraphViewEditMode.View)
                        {
                            // The hand drags the scheme: the view scrolls the other way.
                            w.Form.Place(MainWindow.Station(9, false, 2000, 1500));
                            w.Drag(new Point(300, 300), new Point(200, 250));
                            Assert.Equal(new Point(-100, -50), w.Graph.AutoScrollPosition);
                        }
                    }
                    w.Execute("acSelectAll");
                    // Select all counts the three triangle stations plus station 9.
                    Assert.Equal(4, w.Graph.SelectedNodes.Count);

                    w.Execute("acFindStations");
                    ToolStripTextBox find = w.Get<ToolStripTextBox>("tooltxtFindStations");
                    Assert.True(find.Focused);
                    // The search matches part of a description regardless of case, so this text
                    // selects 2 and 3. The fuller text picks only 3, and "3" matches station 3 by
                    // its id.
                    find.Text = "школ";
                    Assert.Equal(new byte[] { 2, 3 }, w.Graph.SelectedNodes.Cast<StationNode>().Select(n => n.Station.Id).OrderBy(x => x));
                    find.Text = "школа 2";
                    Assert.Equal(3, ((StationNode)w.Graph.Selected).Station.Id);
                    find.Text = "3";
                    Assert.Equal(3, ((StationNode)w.Graph.Selected).Station.Id);
                }
            });
        }

        [Fact]
        public void EditStationIdAndDescriptionInToolbar()
        {
            Ui.Run(() =>
            {
                using (MainWindow w = new MainWindow())
                {
                    Enkm2ArConfig config = triangle(w, "edit");
                    // After clicking 3, then 1, then 2, the toolbar shows the last selected
                    // station.
                    foreach (byte selected in new byte[] { 3, 1, 2 })
                        w.Click(w.Stations.GetNode(selected).Location);
                    ToolStripTextBox id = w.Get<ToolStripTextBox>("tooltxtStationId");
                    ToolStripTextBox description = w.Get<ToolStripTextBox>("tooltxtStation");
                    Assert.Equal("2", id.Text);

                    // Id 3 is taken, so Enter changes no ids, and Escape puts back the shown id.
                    id.Text = "3";
                    w.Handle("station_KeyDown", id, new KeyEventArgs(Keys.Enter));
                    Assert.Equal(new byte[] { 1, 2, 3 }, config.Stations.Select(s => s.Id));
                    w.Handle("station_KeyDown", id, new KeyEventArgs(Keys.Escape));
                    Assert.Equal("2", id.Text);

                    // Enter with a free id renumbers station 2 to 9 in place. The description goes
                    // to that station alone, and station 3's link and the route follow the new id.
                    id.Text = "9";
                    w.Handle("station_KeyDown", id, new KeyEventArgs(Keys.Enter));
                    description.Text = "Котельная";
                    w.Handle("station_KeyDown", description, new KeyEventArgs(Keys.Enter));
                    Assert.Equal(new byte[] { 1, 9, 3 }, config.Stations.Select(s => s.Id));
                    Assert.Null(config.Stations[2].Description);
                    Station station = config.Stations[1];
                    Assert.Equal(9, station.Id);
                    Assert.Equal("Котельная", station.Description);
                    Assert.Equal("9", w.Stations.GetNode(9).Text);
                    Assert.Equal("Котельная", w.Stations.GetNode(9).LabelText);
                    Assert.Contains(config.Stations[2].Siblings, s => s.Id == 9);
                    Assert.Equal("9 (10)", route(config, 9, false));
                }
            });
        }

        [Fact]
        public void SelectingAnotherStationLeavesTheFirstAsItWas()
        {
            Ui.Run(() =>
            {
                using (MainWindow w = new MainWindow())
                {
                    Enkm2ArConfig config = triangle(w, "reselect");
                    w.Click(w.Stations.GetNode(3).Location);
                    w.Click(w.Stations.GetNode(2).Location);
                    // Moving the selection from 3 to 2 must leave validation passing and must not
                    // apply the previous station's toolbar values to any station.
                    Assert.True(w.Form.ValidateChildren());
                    Assert.Equal(new byte[] { 1, 2, 3 }, config.Stations.Select(s => s.Id));
                }
            });
        }

        [Fact]
        public void MakeStationBaseRecalculatesRoutesFromIt()
        {
            Ui.Run(() =>
            {
                using (MainWindow w = new MainWindow())
                {
                    Enkm2ArConfig config = triangle(w, "base");
                    w.Click(w.Stations.GetNode(3).Location);
                    // With 3 as base, 1 is reached directly at cost 30 because that is one hop;
                    // its reserve 2-1 has a largest link cost of 10.
                    w.Execute("acMakeStationBase");
                    Assert.Equal(3, config.BaseStation.Id);
                    Assert.Single(config.Stations, s => s.IsBaseStation);
                    Assert.Equal("2 (10)", route(config, 2, false));
                    Assert.Equal("1 (30)", route(config, 1, false));
                    Assert.Equal("2-1 (10)", route(config, 1, true));
                }
            });
        }

        [Fact]
        public void CalculateRoutesAsksBeforeReplacingExistingOnes()
        {
            Ui.Run(() =>
            {
                using (MainWindow w = new MainWindow())
                {
                    Enkm2ArConfig config = triangle(w, "calc");
                    // A single hand-made route to 3 with cost 99 and no reserves lets the test
                    // tell kept routes from recalculated ones.
                    config.Routes = new System.Collections.Generic.List<Route> { new Route { StationId = 3, Cost = 99 } };
                    config.ReserveRoutes = null;

                    // Cancelling the question leaves the routes untouched.
                    Ui.Answer(Ui.Close(DialogResult.Cancel));
                    w.Execute("acCalcRoutes");
                    Assert.Single(config.Routes);

                    // No keeps the existing route to 3 and only adds the missing ones: the route
                    // to 2 and the reserve for 3. The second answer closes the completion message.
                    Ui.Answer(Ui.Close(DialogResult.No));
                    Ui.Answer(Ui.Close(DialogResult.OK));
                    w.Execute("acCalcRoutes");
                    Assert.Equal("3 (99)", route(config, 3, false));
                    Assert.Equal("2-3 (10)", route(config, 3, true));
                    Assert.Equal("2 (10)", route(config, 2, false));

                    // Yes replaces every route, so the route to 3 becomes the calculated "3 (30)".
                    Ui.Answer(Ui.Close(DialogResult.Yes));
                    Ui.Answer(Ui.Close(DialogResult.OK));
                    w.Execute("acCalcRoutes");
                    Assert.Equal("3 (30)", route(config, 3, false));
                    Assert.Equal("2-3 (10)", route(config, 3, true));
                    Assert.Contains("Расчет маршрутов выполнен.", Ui.Messages);
                }
            });
        }

        [Fact]
        public void RoutesStayWithTheConfigurationLeft()
        {
            Ui.Run(() =>
            {
                using (MainWindow w = new MainWindow())
                {
                    Enkm2ArConfig config = triangle(w, "kept");
                    // Opening another configuration must not drop or recalculate the first one's
                    // routes, and selecting it back returns the same object.
                    w.NewConfig("away");
                    Assert.Same(config, w.Configs.Select("kept"));
                    Assert.Equal("2 (10)", route(config, 2, false));
                    Assert.Equal("2-3 (10)", route(config, 3, true));
                }
            });
        }

        [Fact]
        public void MakeRouteByHandThenConfirmOrCancel()
        {
            Ui.Run(() =>
            {
                using (MainWindow w = new MainWindow())
                {
                    Enkm2ArConfig config = triangle(w, "byhand");
                    // In route-making mode, clicks give the path from the base outward. Clicking 3
                    // then 2 gives path 3-2 with largest cost 30, shown in the status bar before
                    // it is confirmed.
                    w.Execute("acMakeRoute");
                    w.Click(w.Stations.GetNode(3).Location);
                    w.Click(w.Stations.GetNode(2).Location);
                    Assert.Equal("3-2 (30)", w.Get<ToolStripStatusLabel>("toollblRouteInfo").Text);
                    w.Execute("acConfirmRoute");
                    Assert.Equal("3-2 (30)", route(config, 2, false));

                    w.Execute("acMakeRoute");
                    // The reserve menu item makes the next path the reserve route; clicking only 2
                    // gives the direct "2 (10)".
                    w.Get<ToolStripMenuItem>("miSelectReserveRoute").PerformClick();
                    w.Click(w.Stations.GetNode(2).Location);
                    w.Execute("acConfirmRoute");
                    Assert.Equal("2 (10)", route(config, 2, true));

                    w.Execute("acMakeRoute");
                    // Focus starts in a toolbar box. Clicking the scheme must move focus to the
                    // graph, whose key handler then takes Escape, ends route making and leaves the
                    // stored route as it was.
                    w.Get<ToolStripTextBox>("tooltxtStation").Focus();
                    w.Click(w.Stations.GetNode(2).Location);
                    Assert.True(w.Graph.Focused);
                    w.Handle("graphModemNet_KeyUp", w.Graph, new KeyEventArgs(Keys.Escape));
                    Assert.False(w.Get<Zalvivia.Enkm2AR.Config.ApplicationLogic.Routing.RoutesMaker>("routesMaker").Active);
                    Assert.Equal("3-2 (30)", route(config, 2, false));
                }
            });
        }

        [Fact]
        public void DeleteAllLinks()
        {
            Ui.Run(() =>
            {
                using (MainWindow w = new MainWindow())
                {
                    Enkm2ArConfig config = triangle(w, "links");
                    w.Execute("acDeleteAllLinks");
                    Assert.All(config.Stations, s => Assert.Empty(s.Siblings));
                    Assert.Null(w.Graph.GetLink(w.Stations.GetNode(1), w.Stations.GetNode(2)));
                    Assert.True(config.RoutesIsEmpty);
                }
            });
        }

        /// <summary>A configuration whose background is a 64x48 palette picture (GIF), chosen as the user does.</summary>
        static Enkm2ArConfig withBackground(MainWindow w, string name)
        {
            Enkm2ArConfig config = w.NewConfig(name, MainWindow.Station(1, true, 400, 300));
            // A 64x48 bitmap is written as GIF to the temporary folder, then picked through the
            // file dialog that acSelectBackground opens.
            string source = Path.Combine(Path.GetTempPath(), "plan.gif");
            new Bitmap(64, 48).Save(source, System.Drawing.Imaging.ImageFormat.Gif);
            Ui.Answer(Ui.PickFile(source));
            w.Execute("acSelectBackground");
            return config;
        }

        [Fact]
        public void BackgroundIsCopiedMovedCutBrightenedAndKept()
        {
            Ui.Run(() =>
            {
                using (MainWindow w = new MainWindow())
                {
                    Enkm2ArConfig config = withBackground(w, "background");
                    // The configuration keeps only the file name, while the picture itself is
                    // copied into the img folder under the startup path.
                    Assert.Equal("plan.gif", config.Background.ImagePath);
                    Assert.True(File.Exists(Path.Combine(Path.Combine(Application.StartupPath, "img"), "plan.gif")));
                    w.Execute("acEditBackground");
                    Assert.True(w.Graph.BackgroundEdit);
                    // The drag of (40,30) moves the picture from the origin to (40,30).
                    w.Drag(new Point(20, 20), new Point(60, 50));
                    Assert.Equal(new Point(40, 30), config.Background.Location);
                    w.Execute("acCutBackground");
                    // The first cut command starts cutting, the drag frames the area from (50,40)
                    // to (80,60), and the second command applies the cut.
                    w.Drag(new Point(50, 40), new Point(80, 60));
                    w.Execute("acCutBackground");
                    // The cut takes the dashed frame's edge, 2 pixels of pen wider on each side.
                    Assert.Equal(new Rectangle(8, 8, 34, 24), config.Background.ClipRect);
                    // The frame starts at (50,40), which is (10,10) inside the picture at (40,30).
                    // Widened by 2 this gives (8,8), and 30x20 becomes 34x24. The picture moves by
                    // (8,8) to (48,38), so the kept part stays where it was on screen.
                    Assert.Equal(new Point(48, 38), config.Background.Location);
                    // a cut with no area picked ends cutting, so the next drag moves the picture
                    w.Execute("acCutBackground");
                    w.Execute("acCutBackground");
                    w.Drag(new Point(60, 50), new Point(70, 60));
                    // The drag of (10,10) moves the picture from (48,38) to (58,48).
                    Assert.Equal(new Point(58, 48), config.Background.Location);
                    w.Execute("acBrightenBackground");
                    Form brightness = w.Get<Form>("brightnessScroller");
                    ((Zalvivia.Enkm2AR.Config.Presentation.BrightnessScroller)brightness).Value = 40;
                    Assert.Equal(40, config.Background.Brightness);

                    w.NewConfig("other");
                    // A new configuration shows no background and hides the brightness scroller;
                    // selecting the first one again restores its picture position and brightness
                    // on the graph.
                    Assert.Null(w.Graph.Background.Image);
                    Assert.False(brightness.Visible);
                    w.Configs.Select("background");
                    Assert.Equal(new Point(58, 48), w.Graph.Background.Location);
                    Assert.Equal(40, w.Graph.Background.Brightness);
                }
            });
        }

        [Fact]
        public void ClearedBackgroundStaysClearedAcrossASwitch()
        {
            Ui.Run(() =>
            {
                using (MainWindow w = new MainWindow())
                {
                    Enkm2ArConfig config = withBackground(w, "cleared");
                    // OK answers the confirmation that clearing the background asks for.
                    Ui.Answer(Ui.Close(DialogResult.OK));
                    w.Execute("acClearBackground");
                    Assert.Null(w.Graph.Background.Image);
                    w.NewConfig("other");
                    w.Configs.Select("cleared");
                    // Switching away and back must not bring the picture back, because the
                    // configuration's image path is cleared as well.
                    Assert.Null(w.Graph.Background.Image);
                    Assert.Null(config.Background.ImagePath);
                }
            });
        }
    }
}
