/*
 * Exercises the jobs that talk to the modem on the serial port named by MODEM_PORT, whose replies
 * follow a fixed network: modem at address 1, links 1-2 (10), 1-3 (30), 2-3 (12) and 3-4 (25).
 * Most tests build a configuration with modemConfig, run a main-window action or dialog, wait for
 * the background work with finish or wait, then check stations, links, routes or what the modem
 * now holds. Tests that change the modem write its settings or routes back afterwards so the next
 * ones meet the same network. The last five use the serial classes directly, without a window.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Ixnovio.InterfacesBase;
using Ixnovio.Utils;
using Xunit;
using Zalvivia.Enkm2AR.Config;
using Zalvivia.Enkm2AR.Config.ApplicationLogic;
using Zalvivia.Enkm2AR.Config.ApplicationLogic.Enkm2Ar;
using Zalvivia.Enkm2AR.Config.ApplicationLogic.Routing;
using Zalvivia.Enkm2AR.Config.ApplicationLogic.Settings;
using Zalvivia.Enkm2AR.Config.Domain;
using Zalvivia.Enkm2AR.Config.Presentation.Routing;
using Zalvivia.Enkm2AR.Config.Presentation.Settings;

namespace Tests
{
    /// <summary>
    /// Jobs that talk to the modem, against the stand-in in stubs/modem, whose network.txt has the
    /// modem at address 1, links 1-2 (10), 1-3 (30), 2-3 (12), 3-4 (25) and the routes of 2, 3, 4.
    /// </summary>
    public class ModemTests
    {
        /// <summary>
        /// Read once from the environment; every test in the class uses this one port name.
        /// </summary>
        static readonly string port = Environment.GetEnvironmentVariable("MODEM_PORT");

        public static SerialSettings Serial()
        {
            // Starts from the default settings and changes only the port and a 300 ms timeout;
            // NoAnswerTimesOutAfterTheRetries builds its 900 ms bound on that timeout.
            SerialSettings s = SerialSettings.Default;
            s.Port = port;
            s.Timeout = 300;
            return s;
        }

        /// <summary>A configuration on the stand-in's port, base 1 and the given other stations.</summary>
        static Enkm2ArConfig modemConfig(MainWindow w, string name, params byte[] stations)
        {
            // Base station 1 sits at (300, 60), and the configuration's address is set to 1, the
            // modem's own address.
            Enkm2ArConfig config = w.NewConfig(name, MainWindow.Station(1, true, 300, 60));
            config.SerialSettings = Serial();
            config.Settings.Address = 1;
            foreach (byte id in stations)
                w.Form.Place(MainWindow.Station(id, false, 100 + 60 * id, 300));
            return config;
        }

        static T onModem<T>(Func<Enkm2ArSerial, T> request)
        {
            // Each request opens its own connection and closes it in finally, so a failing request
            // still frees the port for the next one.
            Enkm2ArSerial enkm = new Enkm2ArSerial(Serial());
            try
            {
                return request(enkm);
            }
            finally
            {
                enkm.Close();
            }
        }

        /// <summary>Waits until the window's long action has ended.</summary>
        static void finish(MainWindow w)
        {
            // Polls for up to 60 s until the window's executor stops working, then waits 200 ms
            // more so the window can finish updating.
            Assert.True(Ui.WaitFor(() => !w.Get<IProlongedActionExecutor>("executor").Working, 60000));
            Ui.WaitFor(() => false, 200);
        }

        static void wait(Func<bool> working)
        {
            // Like finish, but for any object's own Working flag.
            Assert.True(Ui.WaitFor(() => !working(), 60000));
            Ui.WaitFor(() => false, 200);
        }

        [Fact]
        public void WizardReadsTheModemOnThePortChosen()
        {
            Ui.Run(() =>
            {
                using (MainWindow w = new MainWindow())
                {
                    // The name dialog opens first and is answered first; the wizard's answer is
                    // queued behind it.
                    Ui.Answer(dialog => { Ui.Field<TextBox>(dialog, "textName").Text = "wizard"; Ui.Field<Button>(dialog, "btnOK").PerformClick(); });
                    Ui.Answer(wizard =>
                    {
                        Control names = Ui.Field<Control>(wizard, "nameSerialSettingsView");
                        SerialView serial = Ui.Field<SerialView>(names, "serialView");
                        // The port combo must list MODEM_PORT before it can be chosen.
                        Assert.Contains(port, Ui.Field<ComboBox>(serial, "comboPort").Items.Cast<string>());
                        Ui.Field<ComboBox>(serial, "comboPort").SelectedItem = port;
                        // Next moves to the modem page, which then shows serial 123456 and address
                        // 1 read from the modem on the chosen port.
                        Ui.Field<Button>(wizard, "btnNext").PerformClick();
                        ModemSettingsView modem = Ui.Field<ModemSettingsView>(wizard, "modemSettingsView");
                        Assert.True(modem.Visible);
                        Assert.Equal("123456", Ui.Field<TextBox>(modem, "textSerial").Text);
                        Assert.Equal(1, Ui.Field<NumericUpDown>(modem, "numAddress").Value);
                        Ui.Field<Button>(wizard, "btnFinish").PerformClick();
                    });
                    w.Execute("acNewConfiguration");
                    Enkm2ArConfig config = w.Configs.Selected;
                    // The chosen port, the firmware version and the device type read from the
                    // modem all end up in the new configuration.
                    Assert.Equal(port, config.SerialSettings.Port);
                    Assert.Equal("2.1.0.5", config.Settings.FirmwareVersion);
                    Assert.Equal(DeviceType.Sputnik, config.Settings.DeviceType);
                    Assert.Equal(1, config.BaseStation.Id);
                }
            });
        }

        [Fact]
        public void BuildEnvironmentPlacesLinksAndMarksStationsNotFound()
        {
            Ui.Run(() =>
            {
                using (MainWindow w = new MainWindow())
                {
                    // Station 7 is not in the modem's network, so the build must keep it but mark
                    // it not available.
                    Enkm2ArConfig config = modemConfig(w, "build", 7);
                    w.Link(1, 7, 50);
                    // ScanLevel 2 lets the scan reach station 4, which ends at level 2, behind
                    // station 3.
                    config.BuildEnvironmentSettings.ScanLevel = 2;
                    Ui.Answer(dialog =>
                    {
                        BuildEnvironmentView view = Ui.Field<BuildEnvironmentView>(dialog, "buildEnvironmentView");
                        System.ComponentModel.CancelEventArgs check = new System.ComponentModel.CancelEventArgs();
                        // "1-x" is not a valid address list, so the validating handler sets Cancel
                        // on the event args.
                        Ui.Field<TextBox>(view, "textAddressList").Text = "1-x";
                        typeof(Control).GetMethod("OnValidating", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(Ui.Field<TextBox>(view, "textAddressList"), new object[] { check });
                        Assert.True(check.Cancel);
                        Ui.Field<TextBox>(view, "textAddressList").Text = "1-6";
                        // WriteValue pushes "1-6" into the bound settings without waiting for
                        // focus to leave the box.
                        Ui.Field<TextBox>(view, "textAddressList").DataBindings[0].WriteValue();
                        dialog.DialogResult = DialogResult.OK;
                    });
                    w.Execute("acBuildEnvironment");
                    finish(w);
                    // Addresses 2, 3 and 4 from the list 1-6 are found and added, 5 and 6 are not,
                    // and the placed station 7 stays.
                    Assert.Equal(new byte[] { 1, 2, 3, 4, 7 }, config.Stations.Select(s => s.Id).OrderBy(x => x));
                    Station three = config.Stations.Single(s => s.Id == 3);
                    // Station 3 gets all three of its links with their costs, compared as sorted
                    // "id:cost" strings.
                    Assert.Equal(new[] { "1:30", "2:12", "4:25" }, three.Siblings.Select(s => s.Id + ":" + s.LinkCost).OrderBy(x => x));
                    Assert.Equal(2, config.Stations.Single(s => s.Id == 4).Level);
                    Assert.Equal("3-4 (30)", config.GetRoute(4, false).ToString());
                    Assert.True(config.Stations.Single(s => s.Id == 7).NotAvailable);
                    // A station marked not available also shows a warning on its graph node.
                    Assert.True(w.Stations.GetNode(7).ShowWarning);
                    Assert.False(three.NotAvailable);
                }
            });
        }

        [Fact]
        public void BuildSiblingsScansAroundTheSelectedStation()
        {
            Ui.Run(() =>
            {
                using (MainWindow w = new MainWindow())
                {
                    // Only station 3 is placed; the scan around it must add 2 and 4 with their
                    // link costs.
                    Enkm2ArConfig config = modemConfig(w, "siblings", 3);
                    w.Link(1, 3, 30);
                    config.BuildEnvironmentSettings.AddressList = new List<byte> { 1, 2, 3, 4, 5 };
                    // Clicking at node 3's location selects it, and the siblings scan runs around
                    // the selected station.
                    w.Click(w.Stations.GetNode(3).Location);
                    Ui.Answer(Ui.Close(DialogResult.OK));
                    w.Execute("acBuildSiblings");
                    finish(w);
                    Assert.Equal(new[] { "1:30", "2:12", "4:25" }, config.Stations.Single(s => s.Id == 3).Siblings.Select(s => s.Id + ":" + s.LinkCost).OrderBy(x => x));
                    // Found by this scan, station 4 gets level 1, where the full build in the test
                    // above gave it 2.
                    Assert.Equal(1, config.Stations.Single(s => s.Id == 4).Level);
                }
            });
        }

        [Fact]
        public void StationPropertiesUpdateReadsBaseDirectlyAndOthersRemotely()
        {
            Ui.Run(() =>
            {
                using (MainWindow w = new MainWindow())
                {
                    Enkm2ArConfig config = modemConfig(w, "properties", 2);
                    w.Link(1, 2, 10);
                    // Base 1 and remote 2 are selected in turn and their properties dialog is
                    // updated; the dialog is taken as the last open form with that name.
                    foreach (byte id in new byte[] { 1, 2 })
                    {
                        w.Click(w.Stations.GetNode(id).Location);
                        w.Execute("acShowStationProperties");
                        Form dialog = Application.OpenForms.Cast<Form>().Last(f => f.Name == "StationPropertiesDialog");
                        Control view = Ui.Field<Control>(dialog, "stationPropertiesView");
                        Ui.Field<Button>(view, "btnUpdate").PerformClick();
                        dialog.Close();
                    }
                    // The base's firmware version and the remote's transmitter power key 192 come
                    // from the modem, and no error message was shown.
                    Assert.Equal("2.1.0.5", config.Stations[0].Settings.FirmwareVersion);
                    Assert.Equal(192, config.Stations[1].Settings.TransmitterPowerKey);
                    Assert.Empty(Ui.Messages);
                }
            });
        }

        [Fact]
        public void ModemSettingsDialogReadsAndItsControllerWrites()
        {
            Ui.Run(() =>
            {
                using (MainWindow w = new MainWindow())
                {
                    Enkm2ArConfig config = modemConfig(w, "settings");
                    // A port other than the modem's, so the test can see the dialog's port choice
                    // saved into the configuration.
                    config.SerialSettings.Port = "none";
                    Ui.Answer(dialog =>
                    {
                        SerialView serial = Ui.Field<SerialView>(dialog, "serialView");
                        Ui.Field<ComboBox>(serial, "comboPort").SelectedItem = port;
                        // Write starts disabled; the modem settings are read before anything is
                        // written.
                        Assert.False(Ui.Field<Button>(dialog, "btnWrite").Enabled);
                        Ui.Field<Button>(dialog, "btnRead").PerformClick();
                        EnkmSettingsController controller = Ui.Field<EnkmSettingsController>(dialog, "controller");
                        Assert.Equal(123456u, controller.ModemSettings.Serial);
                        controller.ModemSettings.LinkChannel = 6;
                        // Link channel 6 is written through the controller and read back from the
                        // modem after the dialog closes.
                        Assert.True(controller.Write());
                        dialog.Close();
                    });
                    w.Execute("acShowModemSettings");
                    Assert.Equal(port, config.SerialSettings.Port);
                    Assert.Equal(6, Enkm2ArSerial.ReadSettings(Serial()).LinkChannel);
                    // The configuration's own settings are written back so later tests meet the
                    // modem's earlier settings.
                    Enkm2ArSerial.WriteSettings(Serial(), config.Settings);
                }
            });
        }

        [Fact]
        public void RemoteSettingsUpdateReadsAndSetWrites()
        {
            Ui.Run(() =>
            {
                using (MainWindow w = new MainWindow())
                {
                    Enkm2ArConfig config = modemConfig(w, "remote", 2, 3);
                    w.Link(1, 2, 10);
                    w.Link(2, 3, 12);
                    Station three = config.Stations.Single(s => s.Id == 3);
                    // Dialog and controller are made directly; Activate opens the dialog for a
                    // station, and the queued answer handles it.
                    RemoteModemSettingsDialog dialog = new RemoteModemSettingsDialog();
                    RemoteModemSettingsController controller = new RemoteModemSettingsController(dialog, config.SerialSettings, config);
                    Ui.Answer(view =>
                    {
                        // Set writes channel 4, the second power entry and 9600 baud for station
                        // 3; Update then reads them back into the view.
                        controller.Settings.LinkChannel = 4;
                        controller.Settings.TransmitterPower = TransmitterPowerTuple.All[1];
                        controller.Settings.SerialBaudrate = controller.Settings.RadiolinkBaudrate = 9600;
                        controller.Set();
                        Ui.Field<Button>(view, "btnUpdate").PerformClick();
                        Assert.Equal(4, Ui.Field<NumericUpDown>(view, "numLinkChannel").Value);
                        view.Close();
                    });
                    controller.Activate(three);
                    Assert.Equal(4, three.Settings.LinkChannel);
                    Assert.Equal(TransmitterPowerTuple.All[1].Key, three.Settings.TransmitterPowerKey);
                    // Station 2, on the way to 3, still reads channel 0, so Set wrote only to
                    // station 3.
                    Assert.Equal(0, new RemoteSettingsManager(config).Read(2).LinkChannel);
                    // what Update reads is what Set writes, not the station's older copy
                    three.Settings.ReadTimeout = 2000;
                    Ui.WaitFor(() => false, 100); // the dialog is seen closed before it opens again
                    // Update replaces the local 2000 with what the modem holds, and Set writes
                    // that back, so the modem's read timeout stays 1000.
                    Ui.Answer(view =>
                    {
                        Ui.Field<Button>(view, "btnUpdate").PerformClick();
                        controller.Set();
                        view.Close();
                    });
                    controller.Activate(three);
                    Assert.Equal(1000, new RemoteSettingsManager(config).Read(3).ReadTimeout);
                    // a station never read shows the defaults, not the last one's settings
                    Ui.WaitFor(() => false, 100);
                    Ui.Answer(view =>
                    {
                        // Station 2 was never read in the dialog, so its channel box shows 1.
                        Assert.Equal(1, Ui.Field<NumericUpDown>(view, "numLinkChannel").Value);
                        view.Close();
                    });
                    controller.Activate(config.Stations.Single(s => s.Id == 2));
                }
            });
        }

        [Fact]
        public void LinkTestOverRs485MarksStationsAvailableOrNot()
        {
            Ui.Run(() =>
            {
                using (MainWindow w = new MainWindow())
                {
                    // Station 2 is in the modem's network and 5 is not; the 1-2 cost of 99 must be
                    // replaced by the test.
                    Enkm2ArConfig config = modemConfig(w, "linktest", 2, 5);
                    w.Link(1, 2, 99);
                    w.Link(1, 5, 10);
                    foreach (byte id in new byte[] { 2, 5 })
                    {
                        w.Click(w.Stations.GetNode(id).Location);
                        Ui.Answer(view =>
                        {
                            // RS-485 is chosen, and the result text must start with the success or
                            // the failure message according to the station.
                            Ui.Field<RadioButton>(view, "rbtnRs485").Checked = true;
                            Ui.Field<Button>(view, "btnTest").PerformClick();
                            Assert.StartsWith(id == 2 ? "Связь есть." : "Связь отсутствует:", Ui.Field<Label>(view, "lblResult").Text);
                            view.Close();
                        });
                        w.Execute("acTestConnection");
                    }
                    // A successful test sets the 1-2 link cost to 10, the modem's cost, in place
                    // of 99.
                    Assert.Equal(10, config.Stations.Single(s => s.Id == 2).Siblings.Single().LinkCost);
                    Assert.False(config.Stations.Single(s => s.Id == 2).NotAvailable);
                    // The failed station is marked not available and flagged with a warning on the
                    // graph.
                    Assert.True(config.Stations.Single(s => s.Id == 5).NotAvailable);
                    Assert.True(w.Stations.GetNode(5).ShowWarning);
                }
            });
        }

        [Fact]
        public void LinkTestOverTcpIpGoesThroughTheGateway()
        {
            Ui.Run(() =>
            {
                using (MainWindow w = new MainWindow())
                {
                    Enkm2ArConfig config = modemConfig(w, "tcptest", 2, 3);
                    w.Link(1, 2, 99);
                    w.Link(2, 3, 99);
                    w.Click(w.Stations.GetNode(3).Location);
                    // First a gateway on MODEM_TCP_PORT, then port 1, for which the expected
                    // result is no connection.
                    foreach (string gatewayPort in new[] { Environment.GetEnvironmentVariable("MODEM_TCP_PORT"), "1" })
                    {
                        Ui.Answer(view =>
                        {
                            Ui.Field<RadioButton>(view, "rbtnTcpIp").Checked = true;
                            Ui.Field<TextBox>(view, "textAddress").Text = "127.0.0.1";
                            Ui.Field<NumericUpDown>(view, "numPort").Value = int.Parse(gatewayPort);
                            Ui.Field<Button>(view, "btnTest").PerformClick();
                            // Result texts are added to Ui.Messages so both runs can be checked
                            // after the loop.
                            Ui.Messages.Add(Ui.Field<Label>(view, "lblResult").Text);
                            view.Close();
                        });
                        w.Execute("acTestConnection");
                    }
                    Assert.StartsWith("Связь есть.", Ui.Messages[0]);
                    // Over TCP/IP the route to 3 is 1-2-3, and the 2-3 cost of 99 becomes the
                    // modem's 12.
                    Assert.Contains("Маршрут: 1-2-3", Ui.Messages[0]);
                    Assert.Equal(12, config.Stations.Single(s => s.Id == 3).Siblings.Single().LinkCost);
                    Assert.Equal("Связь отсутствует: Нет подключения к 127.0.0.1:1.", Ui.Messages[1]);
                    // The TCP/IP choice is saved in AppConfig, so Rs485 reads false afterwards.
                    Assert.False(AppConfig.TestLinkSettings.Rs485);
                }
            });
        }

        /// <summary>
        /// A configuration with the stand-in's network: base 1, stations 2, 3, 4 and its links, so
        /// the routes calculated are the ones the stand-in holds.
        /// </summary>
        static Enkm2ArConfig networkConfig(MainWindow w, string name)
        {
            // The same links as the modem's network, so routes calculated from the configuration
            // match the ones it holds.
            Enkm2ArConfig config = modemConfig(w, name, 2, 3, 4);
            w.Link(1, 2, 10);
            w.Link(1, 3, 30);
            w.Link(2, 3, 12);
            w.Link(3, 4, 25);
            return config;
        }

        [Fact]
        public void WriteRoutesFromTheMainWindowCalculatesThemFirstWhenAsked()
        {
            Ui.Run(() =>
            {
                using (MainWindow w = new MainWindow())
                {
                    Enkm2ArConfig config = networkConfig(w, "writeroutes");
                    // A route to 4 is written first with flag true; after the routes are written
                    // it reads back as four zero bytes.
                    onModem(m => { m.WriteRoute(4, new byte[] { 1, 3, 4, 0 }, true); return 0; });
                    // With no routes the action reads as disabled, so its handler is called
                    // directly by reflection.
                    config.Routes = null;
                    config.ReserveRoutes = null;
                    Application.RaiseIdle(EventArgs.Empty);
                    Assert.False(w.Get<ActionEx>("acWriteRoutes").Enabled);

                    // Cancelling the first dialog starts nothing: there is no executor and still
                    // no routes.
                    Ui.Answer(Ui.Close(DialogResult.Cancel));
                    w.Handle("acWriteRoutes_Execute", null, EventArgs.Empty);
                    Assert.Null(w.Get<IProlongedActionExecutor>("executor"));
                    Assert.Null(config.Routes);

                    // OK and Yes answer the two dialogs that follow; the routes are then
                    // calculated and written in the background.
                    Ui.Answer(Ui.Close(DialogResult.OK));
                    Ui.Answer(Ui.Close(DialogResult.Yes));
                    w.Handle("acWriteRoutes_Execute", null, EventArgs.Empty);
                    finish(w);
                    Assert.Equal("3-4 (30)", config.GetRoute(4, false).ToString());
                    Assert.Equal(new byte[4], onModem(m => m.ReadRoute(4, true)));
                }
            });
        }

        [Fact]
        public void RoutesTableReadsTheModemAndStopEndsItsWrite()
        {
            Ui.Run(() =>
            {
                using (MainWindow w = new MainWindow())
                {
                    modemConfig(w, "routes");
                    w.Execute("acOpenRoutesTable");
                    RoutesTableView table = w.Get<RoutesTableView>("routesTable");
                    // The table starts empty; Read fills it from the modem in the background.
                    Assert.Equal(0, ((DataTable)Ui.Field<DataGridView>(table, "gridRoutes").DataSource).Rows.Count);
                    Ui.Field<ToolStripButton>(table, "toolbtnRead").PerformClick();
                    wait(() => table.Controller.Working);
                    DataTable read = (DataTable)Ui.Field<DataGridView>(table, "gridRoutes").DataSource;
                    // The row for destination 4 holds the route 1, 3, 4, followed by a 0.
                    Assert.Equal(new object[] { (byte)4, (byte)1, (byte)3, (byte)4, (byte)0 }, read.Rows.Cast<DataRow>().Single(r => (byte)r[0] == 4).ItemArray);
                    Assert.Contains("Маршруты прочитаны.", Ui.Messages);

                    // Write starts and runs for 300 ms, then Stop ends it before it can report
                    // success.
                    table.Controller.Write();
                    Ui.WaitFor(() => false, 300);
                    Ui.Field<ToolStripButton>(table, "toolbtnStop").PerformClick();
                    wait(() => table.Controller.Working);
                    Assert.DoesNotContain("Маршруты успешно записаны.", Ui.Messages);
                    table.Close();
                }
            });
        }

        [Fact]
        public void ModemTestWritesReadsAndRestoresTheModem()
        {
            Ui.Run(() =>
            {
                using (MainWindow w = new MainWindow())
                {
                    Enkm2ArConfig config = networkConfig(w, "modemtest");
                    Application.RaiseIdle(EventArgs.Empty);
                    Assert.False(w.Get<ActionEx>("acTestModem").Enabled);
                    w.Handle("acTestModem_Execute", null, EventArgs.Empty);
                    finish(w);
                    Assert.Contains("Тестирование модема успешно завершено!", Ui.Messages);
                    // The test runs the modem at 115200, then puts its settings back.
                    Assert.Equal(9600, Enkm2ArSerial.ReadSettings(Serial()).SerialBaudrate);
                    // The modem test leaves route 200 holding four 0xAA bytes.
                    Assert.Equal(new byte[] { 0xAA, 0xAA, 0xAA, 0xAA }, onModem(m => m.ReadRoute(200, true)));

                    // The stand-in's routes back, for the tests after this one.
                    RoutesWriter writer = new RoutesWriter(config.SerialSettings);
                    // The routes are built from the configuration, whose links match the modem's
                    // network.
                    writer.Execute(w.Form, RoutesTables.FromConfig(config), null);
                    wait(() => writer.Working);
                }
            });
        }

        [Fact]
        public void MetersPollPanelTestsStationsAndSavesTheReport()
        {
            Ui.Run(() =>
            {
                using (MainWindow w = new MainWindow())
                {
                    Enkm2ArConfig config = modemConfig(w, "poll", 2, 3, 4);
                    w.Execute("acTestMetersPoll");
                    TestMetersPollView view = w.Get<TestMetersPollView>("testMetersPollView");
                    DataGridView grid = Ui.Field<DataGridView>(view, "gridMeters");
                    // The event args have no public constructor, so they are built by reflection
                    // for column 2, row 0, value "0"; the address 0 must be refused.
                    DataGridViewCellValidatingEventArgs zero = (DataGridViewCellValidatingEventArgs)Activator.CreateInstance(
                        typeof(DataGridViewCellValidatingEventArgs), System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new object[] { 2, 0, "0" }, null);
                    typeof(TestMetersPollView).GetMethod("gridMeters_CellValidating", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(view, new object[] { grid, zero });
                    Assert.True(zero.Cancel);
                    ToolStripTextBox timeout = Ui.Field<ToolStripTextBox>(view, "tooltxtTimeout");
                    // 3000000000 is more than Int32.MaxValue (2147483647), and the timeout box
                    // must refuse it.
                    timeout.Text = "3000000000";
                    System.ComponentModel.CancelEventArgs tooLong = new System.ComponentModel.CancelEventArgs();
                    typeof(TestMetersPollView).GetMethod("tooltxtTimeout_Validating", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(view, new object[] { timeout, tooLong });
                    Assert.True(tooLong.Cancel);
                    DataTable meters = (DataTable)grid.DataSource;
                    byte[] addresses = { 5, 7, 9 };
                    // Rows 0 to 2 get meter addresses 5, 7 and 9.
                    for (int i = 0; i < 3; i++)
                        grid.Rows[i].Cells[2].Value = addresses[i];
                    view.ReadSerialNumbers = true;
                    view.PollTimeout = 200;
                    view.Controller.Test();
                    wait(() => view.Controller.Working);
                    // Addresses 5 and 7 answer with serial numbers; 9 gives none and is marked
                    // failed in column 5.
                    Assert.Equal(new object[] { "12345678", "23456789", "" }, meters.Rows.Cast<DataRow>().Select(r => r[3]).ToArray());
                    Assert.Equal(new object[] { true, true, false }, meters.Rows.Cast<DataRow>().Select(r => r[5]).ToArray());

                    grid.Rows[0].Cells[2].Value = (byte)6;
                    // Row 0 now holds address 6; after this run row 0 fails and row 1 still
                    // passes.
                    view.Controller.Test(2);
                    wait(() => view.Controller.Working);
                    Assert.Equal(false, meters.Rows[0][5]);
                    Assert.Equal(true, meters.Rows[1][5]);

                    string report = Path.Combine(Path.GetTempPath(), "poll.txt");
                    // The report file must include the serial number read from address 7.
                    view.Controller.CreateReport(report);
                    Assert.Contains("23456789", File.ReadAllText(report));
                }
            });
        }

        [Fact]
        public void StopEndsALongActionOfTheMainWindow()
        {
            Ui.Run(() =>
            {
                using (MainWindow w = new MainWindow())
                {
                    Enkm2ArConfig config = modemConfig(w, "stop");
                    // All 256 addresses at scan level 3 make a build long enough to be stopped
                    // partway.
                    config.BuildEnvironmentSettings.AddressList = Enumerable.Range(0, 256).Select(i => (byte)i).ToList();
                    config.BuildEnvironmentSettings.ScanLevel = 3;
                    Ui.Answer(Ui.Close(DialogResult.OK));
                    w.Execute("acBuildEnvironment");
                    Ui.WaitFor(() => false, 300);
                    // 300 ms in, the build is still running, so Stop interrupts it.
                    Assert.True(w.Get<IProlongedActionExecutor>("executor").Working);
                    w.Execute("acStop");
                    finish(w);
                    // After Stop the graph is editable again in Selecting mode, and fewer than 4
                    // stations were found.
                    Assert.True(w.Graph.EditEnabled && w.Graph.EditMode == Zalvivia.UI.GraphViewEditMode.Selecting);
                    Assert.True(config.Stations.Count < 4);
                }
            });
        }

        [Fact]
        public void SerialPortIntfOpensConfiguresAndCloses()
        {
            SerialPortIntf intf = new SerialPortIntf { PortName = port };
            intf.Open();
            try
            {
                Assert.True(intf.Connected);
                // A second Open on an open port throws InvalidOperationException; changing
                // BaudRate while open keeps it connected.
                Assert.Throws<InvalidOperationException>(() => intf.Open());
                intf.BaudRate = 19200;
                Assert.True(intf.Connected);
                Assert.Equal(19200, intf.BaudRate);
                byte[] reply = new byte[6];
                // With nothing sent the read must time out; it runs on a task so a hang fails
                // after 5 s instead of blocking the test.
                Task<Exception> idle = Task.Run(() => Record.Exception(() => intf.Read(reply, 0, 1)));
                Assert.True(idle.Wait(5000));
                Assert.IsType<TimeoutException>(idle.Result);
                intf.Timeout = 1000;
                // The same 7-byte request is sent twice; each reply is 31 bytes long, as
                // SerialPortStreamReadsWhatArrivesAndTimesOut reads.
                byte[] request = { 5, 249, 3, 3, 0, 2, 0 };
                intf.Write(request, 0, 7);
                // Reading 4 bytes at offset 2 leaves bytes 0 and 1 zero and fills bytes 2 to 5
                // from the reply.
                intf.Read(reply, 2, 4);
                Assert.Equal(new byte[2], reply.Take(2));
                Assert.Contains(reply.Skip(2), b => b != 0);
                // the rest of this reply is in, the next is yet to come: the read waits for it
                intf.Write(request, 0, 7);
                // 27 bytes remain of the first reply (31 - 4), then all 31 of the second; bytes 27
                // to 30 start the second reply and equal the first reply's start.
                byte[] both = new byte[27 + 31];
                intf.Read(both, 0, both.Length);
                Assert.Equal(reply.Skip(2), both.Skip(27).Take(4));
            }
            finally
            {
                intf.Close();
            }
            Assert.False(intf.Connected);
        }

        [Fact]
        public void SerialPortStreamReadsWhatArrivesAndTimesOut()
        {
            using (SerialPort serial = new SerialPort(port))
            {
                serial.Open();
                SerialPortStream stream = new SerialPortStream(serial) { Timeout = 300 };
                stream.Write(new byte[] { 5, 249, 3, 3, 0, 2, 0 }, 0, 7);
                byte[] reply = new byte[31];
                // The whole 31-byte reply is read; the next byte then times out after roughly the
                // 300 ms timeout, checked between 250 and 3000 ms.
                Assert.Equal(31, stream.Read(reply, 0, 31));
                Stopwatch watch = Stopwatch.StartNew();
                Assert.Throws<TimeoutException>(() => stream.ReadByte());
                Assert.InRange(watch.ElapsedMilliseconds, 250, 3000);
            }
        }

        [Fact]
        public void NoAnswerTimesOutAfterTheRetries()
        {
            Enkm2ArSerial enkm = new Enkm2ArSerial(Serial());
            try
            {
                Stopwatch watch = Stopwatch.StartNew();
                // ReadSerialNumber(2, 99) gets no answer; after the retries it throws the
                // no-response timeout, and three 300 ms waits mean at least 900 ms.
                TimeoutException e = Assert.Throws<TimeoutException>(() => enkm.ReadSerialNumber(2, 99));
                Assert.Equal("Устройство не отвечает", e.Message);
                Assert.True(watch.ElapsedMilliseconds >= 3 * 300);
                // OpenLinkChannel reports no answer as false rather than throwing.
                Assert.False(enkm.OpenLinkChannel(6, 5));
            }
            finally
            {
                enkm.Close();
            }
        }

        [Fact]
        public void ErrorAnswerAndBadMeterChecksumAreRefused()
        {
            Enkm2ArSerial enkm = new Enkm2ArSerial(Serial());
            try
            {
                int cost;
                // Scanning for 3 through 1 and 2 succeeds with cost 12; for 4 the modem answers
                // error code 5, raised as Enkm2ArErrorResponseException.
                Assert.True(enkm.ScanFor(3, new List<byte> { 1, 2 }, out cost));
                Assert.Equal(12, cost);
                Enkm2ArErrorResponseException e = Assert.Throws<Enkm2ArErrorResponseException>(() => enkm.ScanFor(4, new List<byte> { 1, 2 }, out cost));
                Assert.Equal(5, e.Code);
                Assert.Contains("5", e.Message);
                // For station 4 and meter 9 the channel open returns false and reading the serial
                // number ends in a TimeoutException.
                Assert.False(enkm.OpenLinkChannel(4, 9));
                Assert.Throws<TimeoutException>(() => enkm.ReadSerialNumber(4, 9));
            }
            finally
            {
                enkm.Close();
            }
        }
    }
}
