/*
 * Runs the main window end to end through the MainWindow and Ui helpers. The tests cover saving
 * and restoring the last configuration and label visibility across two window lifetimes, the login
 * password check, the new-configuration name checks and the wizard, renaming and deleting a
 * configuration, and starting the boot loader. Dialogs are answered ahead of time with Ui.Answer,
 * in the order they open, and private controls are reached by field name. Parallel runs are off
 * for the whole assembly because the tests share AppConfig and the configuration files under the
 * program's folder.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;
using Zalvivia.Enkm2AR.Config;
using Zalvivia.Enkm2AR.Config.ApplicationLogic;
using Zalvivia.Enkm2AR.Config.Domain;
using Zalvivia.Enkm2AR.Config.Presentation;
using Zalvivia.Enkm2AR.Config.Presentation.Authentication;
using Zalvivia.Enkm2AR.Config.Presentation.Wizard;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public class ConfigurationTests
    {
        /// <summary>
        /// Clicks the dialog's private OK button, so the dialog's own handler decides whether it
        /// closes.
        /// </summary>
        static void pressOk(Form dialog)
        {
            Ui.Field<Button>(dialog, "btnOK").PerformClick();
        }

        [Fact]
        public void StartRestoresAndExitSavesAppearanceAndLastConfiguration()
        {
            Ui.Run(() =>
            {
                using (MainWindow w = new MainWindow())
                {
                    // One base station with id 1 is added so the second window can show it was
                    // reloaded.
                    w.NewConfig("start", MainWindow.Station(1, true));
                    w.Click(new System.Drawing.Point(100, 100));
                    w.Click(new System.Drawing.Point(500, 350));
                    // Hides the labels; disposing this window must save that as
                    // AppConfig.LabelsVisible false.
                    w.Execute("acShowHideLabels");
                    Assert.False(w.Graph.LabelsVisible);
                }
                // Read after the first window is gone, so these values are what its exit saved.
                Assert.Equal("start", AppConfig.CurrentConfigName);
                Assert.False(AppConfig.LabelsVisible);
                using (MainWindow w = new MainWindow())
                {
                    // A fresh window selects the last configuration and shows its one station with
                    // labels still hidden.
                    Assert.Equal("start", w.Configs.SelectedName);
                    Assert.Single(w.Stations.Config.Stations);
                    Assert.False(w.Graph.LabelsVisible);
                    // Showing the labels again checks that the second exit saves too, now as true.
                    w.Execute("acShowHideLabels");
                }
                Assert.True(AppConfig.LabelsVisible);
            });
        }

        [Fact]
        public void LoginRefusesWrongPasswordAndCancelStaysUnauthenticated()
        {
            Ui.Run(() =>
            {
                // Three answers are queued in opening order: the wrong password is submitted with
                // OK, the next dialog is closed with OK and the one after with Cancel.
                Ui.Answer(f => { Ui.Field<TextBox>(f, "textPassword").Text = "wrong"; f.DialogResult = DialogResult.OK; });
                Ui.Answer(Ui.Close(DialogResult.OK));
                Ui.Answer(Ui.Close(DialogResult.Cancel));
                ControllerBase.Authenticate(new AuthenticationView());
                // Cancelling leaves the controller unauthenticated, and the only message shown was
                // the wrong-password text.
                Assert.False(ControllerBase.Authenticated);
                Assert.Equal(new[] { "Неверный пароль." }, Ui.Messages);
            });
        }

        [Fact]
        public void NewConfigurationChecksNameAndWizardAddsBaseStation()
        {
            Ui.Run(() =>
            {
                using (MainWindow w = new MainWindow())
                {
                    // A configuration named "taken" makes the duplicate-name check fire; any
                    // "wizard" file is deleted so the name is not refused as existing.
                    w.NewConfig("taken");
                    Enkm2ArConfig.Delete("wizard");
                    Ui.Answer(dialog =>
                    {
                        TextBox name = Ui.Field<TextBox>(dialog, "textName");
                        // The error provider is a private static field of ValidationErrorTip, read
                        // by reflection so the tip text under the name box can be checked.
                        ErrorProvider tip = (ErrorProvider)typeof(ValidationErrorTip).GetField("errorProvider",
                            System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
                        // Each refused name pairs with the start of its error: an empty name, one
                        // containing '?', and an existing name.
                        string[] refused = { "", "a?b", "taken" };
                        string[] errors = { "Имя конфигурации не может быть пустым.", "Имя не должно содержать", "Конфигурация с таким именем уже существует!" };
                        for (int i = 0; i < refused.Length; i++)
                        {
                            name.Text = refused[i];
                            pressOk(dialog);
                            // DialogResult staying None shows the dialog did not close on the
                            // refused name.
                            Assert.Equal(DialogResult.None, dialog.DialogResult);
                            Assert.StartsWith(errors[i], tip.GetError(name));
                        }
                        name.Text = "wizard";
                        pressOk(dialog);
                    });
                    // The wizard is finished at once with its default pages, which still must add
                    // base station 1.
                    Ui.Answer(wizard => Ui.Field<Button>(wizard, "btnFinish").PerformClick());
                    w.Execute("acNewConfiguration");
                    Assert.Equal("wizard", w.Configs.SelectedName);
                    Assert.True(File.Exists(MainWindow.ConfigFile("wizard")));
                    Station station = Assert.Single(w.Stations.Config.Stations);
                    Assert.True(station.IsBaseStation);
                    Assert.Equal(1, station.Id);
                }
            });
        }

        [Fact]
        public void SelectRenameAndDeleteConfiguration()
        {
            Ui.Run(() =>
            {
                using (MainWindow w = new MainWindow())
                {
                    w.NewConfig("first", MainWindow.Station(1, true), MainWindow.Station(2));
                    w.NewConfig("second");
                    Assert.Equal(2, w.Configs.Select("first").Stations.Count);
                    Assert.Equal(2, w.Graph.Nodes.Count);

                    Enkm2ArConfig.Delete("renamed");
                    // OK with the name unchanged keeps the configuration called "first".
                    Ui.Answer(dialog => { pressOk(dialog); });
                    w.Execute("acRenameConfig");
                    Assert.Equal("first", w.Configs.SelectedName);
                    Ui.Answer(dialog => { Ui.Field<TextBox>(dialog, "textName").Text = "renamed"; pressOk(dialog); });
                    w.Execute("acRenameConfig");
                    Assert.Equal("renamed", w.Configs.SelectedName);
                    // Renaming moves the file: the new XML exists and the old one is gone.
                    Assert.True(File.Exists(MainWindow.ConfigFile("renamed")));
                    Assert.False(File.Exists(MainWindow.ConfigFile("first")));

                    // The confirmation is answered Yes; the delete removes the configuration's
                    // file, the selection and every graph node.
                    Ui.Answer(Ui.Close(DialogResult.Yes));
                    w.Execute("acDeleteBaseStation");
                    Assert.False(File.Exists(MainWindow.ConfigFile("renamed")));
                    Assert.Null(w.Configs.Selected);
                    Assert.Empty(w.Graph.Nodes);
                }
            });
        }

        [Fact]
        public void WriteFirmwareStartsTheBootLoaderBesideTheProgram()
        {
            Ui.Run(() =>
            {
                // The loader is placed next to the program's executable; the script only creates a
                // marker file in the temp folder, which proves it was started.
                string loader = Path.Combine(Application.StartupPath, "BootLoader.exe");
                string started = Path.Combine(Path.GetTempPath(), "bootloader-started");
                // A marker from an earlier run would let the wait pass without a launch, so it is
                // removed first.
                File.Delete(started);
                // A copy of an executable keeps its mode when its text is replaced.
                File.Copy("/bin/true", loader, true);
                File.WriteAllText(loader, "#!/bin/sh\ntouch " + started + "\n");
                try
                {
                    using (MainWindow w = new MainWindow())
                    {
                        // Idle lets the actions refresh their Enabled state; the action reads as
                        // disabled, so its Execute handler is called directly by reflection.
                        Application.RaiseIdle(EventArgs.Empty);
                        Assert.False(w.Get<ActionEx>("acWriteFirmware").Enabled);
                        w.Handle("acWriteFirmware_Execute", null, EventArgs.Empty);
                        // The marker is polled for up to 5000 ms.
                        Assert.True(Ui.WaitFor(() => File.Exists(started), 5000));
                    }
                }
                finally
                {
                    // The script is removed even if an assertion fails, so no later test starts
                    // it.
                    File.Delete(loader);
                }
            });
        }
    }
}
