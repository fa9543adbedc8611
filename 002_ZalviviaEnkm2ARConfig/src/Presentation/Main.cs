/*
 * Main window of the modem network configurator. It ties together a graph of stations and links, a
 * list of configurations, a meters-poll side panel and a route maker, through controllers created
 * in initialize. Every menu entry, toolbar button and context item goes through an ActionEx: its
 * Execute handler does the work, and its Update handler sets whether it is enabled, visible or
 * checked. Long-running work goes through startProlongedAction, which locks the editor until the
 * executor calls back through the IProlongedActionView members. Switching configurations saves the
 * one being left and reloads the background. Closing saves the current configuration and the
 * window layout.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Zalvivia.Enkm2AR.Config.ApplicationLogic;
using Zalvivia.Enkm2AR.Config.ApplicationLogic.Routing;
using Zalvivia.Enkm2AR.Config.ApplicationLogic.Settings;
using Zalvivia.Enkm2AR.Config.ApplicationLogic.Wizard;
using Zalvivia.Enkm2AR.Config.ApplicationLogic.Enkm2Ar;
using Zalvivia.Enkm2AR.Config.Properties;
using Zalvivia.Enkm2AR.Config.Presentation.Wizard;
using Zalvivia.Enkm2AR.Config.Presentation.Settings;
using Zalvivia.Enkm2AR.Config.Presentation.Routing;
using Zalvivia.Enkm2AR.Config.Presentation.Authentication;
using Zalvivia.Enkm2AR.Config.Presentation.Help;
using Util = Ixnovio.Utils;

namespace Zalvivia.Enkm2AR.Config.Presentation
{
    public partial class Main : Form,
        IProlongedActionView, IStationsView, IStationView
    {
        /// <summary>
        /// InitializeComponent must run first, because initialize reads and rewires the controls it
        /// creates; swapping the two calls would meet null fields.
        /// </summary>
        public Main()
        {
            InitializeComponent();
            initialize();
        }

        /// <summary>
        /// Builds the objects in dependency order. The configuration list comes first, then the
        /// graph controller, then the station and meters-poll controllers that take it, then the
        /// route maker. The actions come last, because each ActionEx is constructed with
        /// stationController. Each action is bound to its buttons and menu entries, with an Execute
        /// handler that performs it and an Update handler that fills in Enabled, Visible or
        /// Checked.
        /// </summary>
        private void initialize()
        {
            // Mono sizes a tool-strip text box by its text, so an empty one gets no width; the
            // designed widths are kept as minimums.
            tooltxtStationId.TextBox.MinimumSize = new Size(50, 0);
            tooltxtStation.TextBox.MinimumSize = new Size(100, 0);
            tooltxtFindStations.TextBox.MinimumSize = new Size(168, 0);
            // Mono's ToolStripPanel stacks the top strips over each other, so they are docked on
            // the form itself, the menu on top.
            toolStripContainer.TopToolStripPanel.Controls.Clear();
            // With Dock = Top, the control added last is docked first and so ends up topmost.
            // Adding them in this order puts menuStrip above toolStripMain, which sits above
            // toolStripEdit. The earlier Fill-docked toolStripContainer is docked after them and
            // takes the space left.
            foreach (ToolStrip strip in new ToolStrip[] { toolStripEdit, toolStripMain, menuStrip })
            {
                strip.Dock = DockStyle.Top;
                Controls.Add(strip);
            }
            // тут без этого почему-то оставался текст о последней операции при запуске
            toollblInfo.Text = string.Empty;
            // Application_Idle refreshes the status text from the graph selection whenever the
            // input queue empties. It reads routesMaker and stationsController, which are assigned
            // further down in this method.
            Application.Idle += new EventHandler(Application_Idle);

            // контроллер списка конфигураций будет управлять выбором конфигурации
            configsMan = new ConfigsListManager(toolcomboCurrentStation);
            // SelectedChanged is where the previous configuration is saved and the new one is
            // pushed into the controllers and the background.
            configsMan.SelectedChanged += new EventHandler(configsMan_SelectedChanged);

            // контроллер графического представления станций
            stationsController = new StationsController(graphModemNet);
            // Keeps stationController.Station in step with the node selected on the graph, or null
            // when no node is selected.
            stationsController.SelectedChanged += new EventHandler(stationsController_SelectedChanged);
            
            // контроллер для вывода информации о текущей станции
            stationController = new StationController(this, stationsController);

            // контроллер для опроса счетчиков по всем станциям
            metersPollController = new TestMetersPollController(testMetersPollView, stationsController);
            
            // события графического представления
            graphModemNet.SelectedNodes.ListChanging += new EventHandler<UI.GraphItemListChangingEventArgs>(SelectedNodes_ListChanging);
            // A link the user draws in linking mode opens the link-cost dialog at once.
            graphModemNet.UserLinking += new EventHandler<UI.UserLinkingEventArgs>(graphModemNet_UserLinking);
            // These three Background events copy the view's position, size and clip into the
            // selected configuration's BackgroundSettings, so moving, resizing or cutting the
            // image is saved with that configuration.
            graphModemNet.Background.LocationChanged += new EventHandler(Background_LocationChanged);
            graphModemNet.Background.SizeChanged += new EventHandler(Background_SizeChanged);
            graphModemNet.Background.ClipRectangleChanged += new EventHandler(Background_ClipRectangleChanged);

            // контроллер процесса создания маршрута
            routesMaker = new RoutesMaker(graphModemNet);
            // события процесса создания маршрута
            routesMaker.RouteChanged += new EventHandler(routesMaker_RouteChanged);
            // ShowError swaps the status route text for an error message and back again;
            // RouteChanged refreshes the route description.
            routesMaker.ShowError += new EventHandler<ShowErrorEventArgs>(routesMaker_ShowError);
            
            // режим редактирования на схеме
            editMode = graphModemNet.EditMode;
            
            // все возможные действия
            acNewConfiguration = new ActionEx(stationController);
            acDeleteBaseStation = new ActionEx(stationController);
            acNewStation = new ActionEx(stationController);
            acDelete = new ActionEx(stationController);
            acSetLinkCost = new ActionEx(stationController);
            acShowModemSettings = new ActionEx(stationController);
            acCalcRoutes = new ActionEx(stationController);
            acStop = new ActionEx(stationController);
            acSelectMode = new ActionEx(stationController);
            acLinkingMode = new ActionEx(stationController);
            acViewMode = new ActionEx(stationController);
            acWriteRoutes = new ActionEx(stationController);
            acBuildEnvironment = new ActionEx(stationController);
            acWriteFirmware = new ActionEx(stationController);
            acRenameConfig = new ActionEx(stationController);
            acMakeRoute = new ActionEx(stationController);
            acConfirmRoute = new ActionEx(stationController);
            acOpenRoutesTable = new ActionEx(stationController);
            acRemoteSettings = new ActionEx(stationController);
            acFindStations = new ActionEx(stationController);
            acSelectAll = new ActionEx(stationController);
            acTestConnection = new ActionEx(stationController);
            acTestMetersPoll = new ActionEx(stationController);
            acMakeStationBase = new ActionEx(stationController);
            acTestModem = new ActionEx(stationController);
            acShowStationProperties = new ActionEx(stationController);
            acBuildSiblings = new ActionEx(stationController);
            acShowHideLabels = new ActionEx(stationController);
            acSelectBackground = new ActionEx(stationController);
            acClearBackground = new ActionEx(stationController);
            acDeleteAllLinks = new ActionEx(stationController);
            acEditBackground = new ActionEx(stationController);
            acCutBackground = new ActionEx(stationController);
            acBrightenBackground = new ActionEx(stationController);

            #region Связывание действий с входами на кнопки и в меню
            // Associate ties one action to several UI items, here the toolbar button and the
            // Configuration menu entry. Both run acNewConfiguration_Execute and both follow its
            // Update state.
            acNewConfiguration.
                Associate(toolbtnAddBaseStation, miNewBaseStation);
            acNewConfiguration.Execute += new EventHandler(acNewConfiguration_Execute);
            acNewConfiguration.Update += new Util.ActionUpdateEventHandler(acNewConfiguration_Update);

            acDeleteBaseStation.
                Associate(toolbtnDeleteStation, miDeleteBaseStation);
            acDeleteBaseStation.Execute += new EventHandler(acDeleteBaseStation_Execute);
            acDeleteBaseStation.Update += new Util.ActionUpdateEventHandler(acDeleteBaseStation_Update);

            // Adding a station is reachable from three places: the edit toolbar, the graph context
            // menu (Ctrl+M) and the Scheme menu.
            acNewStation.
                Associate(toolbtnAddModem, toolmnAddStation, miAddStation);
            acNewStation.Execute += new EventHandler(acNewStation_Execute);
            acNewStation.Update += new Util.ActionUpdateEventHandler(acNewStation_Update);
            
            // Delete is also the shortcut key of both menu entries bound here, which is why
            // acDelete_Execute checks that the graph has focus.
            acDelete.
                Associate(toolbtnDeleteModem, toolmnDeleteStation, miDelete);
            acDelete.Execute += new EventHandler(acDelete_Execute);
            acDelete.Update += new Util.ActionUpdateEventHandler(acDelete_Update);
                                    
            // Only the context menu item is bound here; double-clicking the graph also runs this
            // action, through graphModemNet_DoubleClick.
            acSetLinkCost.
                Associate(toolmnSetLinkCost);
            acSetLinkCost.Execute += new EventHandler(acSetLinkCost_Execute);
            acSetLinkCost.Update += new Util.ActionUpdateEventHandler(acSetLinkCost_Update);
            
            acShowModemSettings.
                Associate(toolbtnModemSettings, miModemSettings);
            acShowModemSettings.Execute += new EventHandler(acShowModemSettings_Execute);
            acShowModemSettings.Update += new Util.ActionUpdateEventHandler(acShowModemSettings_Update);

            acCalcRoutes.
                Associate(toolbtnCalcRoutes, miCalculateRoutes);
            acCalcRoutes.Execute += new EventHandler(acCalcRoutes_Execute);
            acCalcRoutes.Update += new Util.ActionUpdateEventHandler(acCalcRoutes_Update);

            acStop.
                Associate(toolbtnStop, miStop);
            acStop.Execute += new EventHandler(acStop_Execute);
            acStop.Update += new Util.ActionUpdateEventHandler(acStop_Update);

            acSelectMode.
                Associate(toolbtnSelectMode, miSelectMode);
            acSelectMode.Execute += new EventHandler(acSelectMode_Execute);
            acSelectMode.Update += new Util.ActionUpdateEventHandler(acSelectMode_Update);
            
            acLinkingMode.
                Associate(toolbtnLinkingMode, miLinkingMode);
            acLinkingMode.Execute += new EventHandler(acLinkingMode_Execute);
            acLinkingMode.Update += new Util.ActionUpdateEventHandler(acLinkingMode_Update);

            acViewMode.
                Associate(toolbtnViewMode, miViewMode);
            acViewMode.Execute += new EventHandler(acViewMode_Execute);
            acViewMode.Update += new Util.ActionUpdateEventHandler(acViewMode_Update);

            acWriteRoutes.
                Associate(toolbtnWriteRoutes, miWriteRoutes);
            acWriteRoutes.Execute += new EventHandler(acWriteRoutes_Execute);
            acWriteRoutes.Update += new Util.ActionUpdateEventHandler(acWriteRoutes_Update);

            acBuildEnvironment.
                Associate(toolbtnBuildModemNet, miBuildEnvironment);
            acBuildEnvironment.Execute += new EventHandler(acBuildEnvironment_Execute);
            acBuildEnvironment.Update += new Util.ActionUpdateEventHandler(acBuildEnvironment_Update);

            acWriteFirmware.
                Associate(miWriteFirmware);
            acWriteFirmware.Execute += new EventHandler(acWriteFirmware_Execute);
            acWriteFirmware.Update += new Util.ActionUpdateEventHandler(acWriteFirmware_Update);
            
            acRenameConfig.
                Associate(toolbtnRenameConfig, miRenameConfig);
            acRenameConfig.Update += new Util.ActionUpdateEventHandler(acRenameConfig_Update);
            acRenameConfig.Execute += new EventHandler(acRenameConfig_Execute);

            acMakeRoute.
                Associate(toolbtnMakeRoute, miMakeRoute);
            acMakeRoute.Execute += new EventHandler(acMakeRoute_Execute);
            acMakeRoute.Update += new Util.ActionUpdateEventHandler(acMakeRoute_Update);
                        
            acConfirmRoute.
                Associate(toolbtnConfirmRoute, miConfirmRoute);
            acConfirmRoute.Execute += new EventHandler(acConfirmRoute_Execute);
            acConfirmRoute.Update += new Util.ActionUpdateEventHandler(acConfirmRoute_Update);

            acOpenRoutesTable.
                Associate(toolbtnOpenRoutesTable, miOpenRoutesTable);
            acOpenRoutesTable.Execute += new EventHandler(acOpenRoutesTable_Execute);
            acOpenRoutesTable.Update += new Util.ActionUpdateEventHandler(acOpenRoutesTable_Update);

            acRemoteSettings.
                Associate(cntxRemoteSettings);
            acRemoteSettings.Execute += new EventHandler(acRemoteSettings_Execute);
            acRemoteSettings.Update += new Util.ActionUpdateEventHandler(acRemoteSettings_Update);
            
            acFindStations.
                Associate(toolbtnFindStations, miFindStations);
            acFindStations.Execute += new EventHandler(acFindStations_Execute);
            acFindStations.Update += new Util.ActionUpdateEventHandler(acFindStations_Update);
            
            acSelectAll.
                Associate(cntxSelectAll);
            acSelectAll.Execute += new EventHandler(acSelectAll_Execute);
            acSelectAll.Update += new Util.ActionUpdateEventHandler(acSelectAll_Update);
            
            acTestConnection.
                Associate(cntxTestConnection);
            acTestConnection.Execute += new EventHandler(acTestConnection_Execute);
            acTestConnection.Update += new Util.ActionUpdateEventHandler(acTestConnection_Update);
            
            acTestMetersPoll.
                Associate(toolbtnTestMetersPoll, miTestMetersPoll);
            acTestMetersPoll.Execute += new EventHandler(acTestMetersPoll_Execute);
            acTestMetersPoll.Update += new Util.ActionUpdateEventHandler(acTestMetersPoll_Update);

            acMakeStationBase.
                Associate(miMakeStationBase, cntxMakeStationBase);
            acMakeStationBase.Execute += new EventHandler(acMakeStationBase_Execute);
            acMakeStationBase.Update += new Util.ActionUpdateEventHandler(acMakeStationBase_Update);

            acTestModem.
                Associate(miTestModem);
            acTestModem.Execute += new EventHandler(acTestModem_Execute);
            acTestModem.Update += new Util.ActionUpdateEventHandler(acTestModem_Update);

            acShowStationProperties.
                Associate(cntxShowProperties);
            acShowStationProperties.Execute += new EventHandler(acShowStationProperties_Execute);
            acShowStationProperties.Update += new Util.ActionUpdateEventHandler(acShowStationProperties_Update);

            acBuildSiblings.
                Associate(cntxBuildSiblings);
            acBuildSiblings.Execute += new EventHandler(acBuildSiblings_Execute);
            acBuildSiblings.Update += new Util.ActionUpdateEventHandler(acBuildSiblings_Update);
            
            acShowHideLabels.
                Associate(miShowHideLabels);
            acShowHideLabels.Execute += new EventHandler(acShowHideLabels_Execute);
            acShowHideLabels.Update += new Util.ActionUpdateEventHandler(acShowHideLabels_Update);

            acSelectBackground.
                Associate(miSelectBackground, cntxSelectBackground);
            acSelectBackground.Execute += new EventHandler(acSelectBackground_Execute);
            acSelectBackground.Update += new Util.ActionUpdateEventHandler(acSelectBackground_Update);

            acClearBackground.
                Associate(miClearBackground, cntxClearBackground);
            acClearBackground.Execute += new EventHandler(acClearBackground_Execute);
            acClearBackground.Update += new Util.ActionUpdateEventHandler(acClearBackground_Update);

            acDeleteAllLinks.
                Associate(miDeleteAllLinks);
            acDeleteAllLinks.Execute += new EventHandler(acDeleteAllLinks_Execute);
            acDeleteAllLinks.Update += new Util.ActionUpdateEventHandler(acDeleteAllLinks_Update);

            // Three items share this action: the Background submenu entry, its context-menu twin,
            // and the station context menu's entry that starts editing. A single Execute handler
            // toggles background editing on and off.
            acEditBackground.
                Associate(miEditBackground, cntxEditBackground, cntxStartEditBackground);
            acEditBackground.Execute += new EventHandler(acEditBackground_Execute);
            acEditBackground.Update += new Util.ActionUpdateEventHandler(acEditBackground_Update);

            acCutBackground.
                Associate(miCutBackground, cntxCutBackground);
            acCutBackground.Execute += new EventHandler(acCutBackground_Execute);
            acCutBackground.Update += new Util.ActionUpdateEventHandler(acCutBackground_Update);

            acBrightenBackground.
                Associate(miBrightenBackground, cntxBrightenBackground);
            acBrightenBackground.Execute += new EventHandler(acBrightenBackground_Execute);
            acBrightenBackground.Update += new Util.ActionUpdateEventHandler(acBrightenBackground_Update);
            #endregion
            
            // Runs last, so the saved bounds, splitter position and label visibility override the
            // designer values.
            setupAppearance();
        }
        
        #region Действия
        #region acBrightenBackground
        /// <summary>
        /// Brightness can be changed only while background editing is on, an image is loaded and no
        /// cut is in progress. Outside background editing the items are hidden entirely.
        /// </summary>
        private void acBrightenBackground_Update(object sender, Util.ActionUpdateEventArgs e)
        {
            e.Enabled = (configsMan.Selected != null) && (graphModemNet.Background.Image != null) && graphModemNet.BackgroundEdit && !graphModemNet.Background.Cutting;
            e.Visible = graphModemNet.BackgroundEdit;
        }

        /// <summary>
        /// At most one scroller window is used. An open one is brought to the front; otherwise a
        /// new one starts from the view's current brightness. Once the window is closed or hidden,
        /// Visible is false and the next call creates a new instance.
        /// </summary>
        private void acBrightenBackground_Execute(object sender, EventArgs e)
        {
            if (brightnessScroller != null && brightnessScroller.Visible)
            {
                brightnessScroller.Show();
                brightnessScroller.BringToFront();
                return;
            }
            brightnessScroller = new BrightnessScroller();
            brightnessScroller.Value = graphModemNet.Background.Brightness;
            brightnessScroller.ValueChanged += new EventHandler(brightnessScroller_ValueChanged);
            brightnessScroller.Show();
        }

        /// <summary>
        /// Applies each scroller change live to the view and also stores it in the selected
        /// configuration, so it survives a reload.
        /// </summary>
        void brightnessScroller_ValueChanged(object sender, EventArgs e)
        {
            graphModemNet.Background.Brightness = brightnessScroller.Value;
            configsMan.Selected.Background.Brightness = brightnessScroller.Value;
        }

        /// <summary>
        /// Keeps the saved clip rectangle equal to what the view shows after a cut.
        /// </summary>
        private void Background_ClipRectangleChanged(object sender, EventArgs e)
        {
            configsMan.Selected.Background.ClipRect = graphModemNet.Background.ClipRectangle;
        }

        /// <summary>
        /// Cutting stays enabled while a cut is in progress, so the same item can finish it.
        /// </summary>
        private void acCutBackground_Update(object sender, Util.ActionUpdateEventArgs e)
        {
            e.Enabled = (configsMan.Selected != null) && (graphModemNet.Background.Image != null) && graphModemNet.BackgroundEdit;
            e.Visible = graphModemNet.BackgroundEdit;
        }

        /// <summary>
        /// The cut takes two steps. The first call puts the background into cutting mode so the
        /// user can mark a region. The next call applies that region with Cut, which throws
        /// InvalidOperationException when the region is not inside the image.
        /// </summary>
        private void acCutBackground_Execute(object sender, EventArgs e)
        {
            if (graphModemNet.Background.Cutting)
            {
                try
                {
                    graphModemNet.Background.Cut();
                }
                catch (InvalidOperationException)
                {
                    MessageBox.Show(
                        "Выберите область внутри изображения!",
                        Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // если была ошибка, состояние не должно измениться
                    graphModemNet.Background.Cutting = true;
                }
            }
            else
            {
                graphModemNet.Background.Cutting = true;
            }
        }

        /// <summary>
        /// Mirrors a resize of the background into the selected configuration's width and height.
        /// </summary>
        private void Background_SizeChanged(object sender, EventArgs e)
        {
            configsMan.Selected.Background.Width = graphModemNet.Background.Width;
            configsMan.Selected.Background.Height = graphModemNet.Background.Height;
        }

        /// <summary>
        /// Mirrors a move of the background into the selected configuration.
        /// </summary>
        private void Background_LocationChanged(object sender, EventArgs e)
        {
            configsMan.Selected.Background.Location = graphModemNet.Background.Location;            
        }

        /// <summary>
        /// The same action both starts and ends editing, so its item texts switch between pin
        /// (Закрепить) and edit (Редактировать) to match the current state.
        /// </summary>
        private void acEditBackground_Update(object sender, Util.ActionUpdateEventArgs e)
        {
            e.Enabled = (configsMan.Selected != null) && (graphModemNet.Background.Image != null);
            if (graphModemNet.BackgroundEdit)
            {
                miEditBackground.Text = "Закрепить";
                cntxEditBackground.Text = "Закрепить";
            }
            else
            {
                miEditBackground.Text = "Редактировать";
                cntxEditBackground.Text = "Редактировать";
            }
        }

        /// <summary>
        /// Entering edit mode swaps the graph's context menu for the background menu. Leaving goes
        /// through endEditBackground, which restores the station menu and closes any brightness
        /// window.
        /// </summary>
        private void acEditBackground_Execute(object sender, EventArgs e)
        {
            graphModemNet.BackgroundEdit = !graphModemNet.BackgroundEdit;
            if (graphModemNet.BackgroundEdit)
            {
                graphModemNet.ContextMenuStrip = contextMenuBackground;
            }
            else
            {
                endEditBackground();
            }
        }
        #endregion
        private void acDeleteAllLinks_Update(object sender, Util.ActionUpdateEventArgs e)
        {
            e.Enabled = configsMan.Selected != null;
        }

        /// <summary>
        /// Removes every link in the configuration at once, without the confirmation that the
        /// per-item Delete asks for.
        /// </summary>
        private void acDeleteAllLinks_Execute(object sender, EventArgs e)
        {
            stationsController.DeleteAllLinks();
        }

        private void acClearBackground_Update(object sender, Util.ActionUpdateEventArgs e)
        {
            e.Enabled = (configsMan.Selected != null) && (graphModemNet.Background.Image != null);
        }

        /// <summary>
        /// Editing is ended before the settings are replaced, so the background context menu and
        /// brightness window do not stay attached to an image that is gone.
        /// </summary>
        private void acClearBackground_Execute(object sender, EventArgs e)
        {
            if (MessageBox.Show(
                "Удалить подложку?",
                Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Question)
                == DialogResult.OK)
            {
                endEditBackground();
                configsMan.Selected.Background = new Domain.BackgroundSettings();
                graphModemNet.Background.Image = null;
            }
        }

        private void acSelectBackground_Update(object sender, Util.ActionUpdateEventArgs e)
        {
            // Choosing a background is blocked during prolonged actions; clearing one is not.
            e.Enabled = (configsMan.Selected != null) && !executing();
        }

        /// <summary>
        /// The image is loaded first, so an unreadable or unsupported file fails before anything is
        /// copied or changed. The file is copied into the img folder under the application
        /// directory, and only its bare name is saved; configsMan_SelectedChanged resolves that
        /// name against the folder on reload. The copy is skipped when the chosen file already is
        /// that path, since copying a file onto itself fails. The saved settings are rebuilt from
        /// what the view reports after taking the image, with brightness reset to 0.
        /// </summary>
        private void acSelectBackground_Execute(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    Image img = Image.FromFile(openFileDialog1.FileName);
                    string newPath = Application.StartupPath + "\\img\\" + openFileDialog1.SafeFileName;
                    if (newPath != openFileDialog1.FileName)
                    {
                        System.IO.File.Copy(openFileDialog1.FileName, newPath, true);
                    }
                    endEditBackground();
                    graphModemNet.Background.Image = img;
                    configsMan.Selected.Background = new Domain.BackgroundSettings();
                    configsMan.Selected.Background.ImagePath = openFileDialog1.SafeFileName;
                    configsMan.Selected.Background.Location = graphModemNet.Background.Location;
                    configsMan.Selected.Background.Width = graphModemNet.Background.Width;
                    configsMan.Selected.Background.Height = graphModemNet.Background.Height;
                    configsMan.Selected.Background.ClipRect = graphModemNet.Background.ClipRectangle;
                    configsMan.Selected.Background.Brightness = 0;
                }
                catch (OutOfMemoryException)
                {
                    MessageBox.Show(
                        "Неподдерживаемый формат изображения.",
                        Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (System.IO.IOException ie)
                {
                    // Also covers a missing img folder or a failed copy. Both happen before the
                    // view or the settings are touched, so the background stays as it was.
                    MessageBox.Show(
                        ie.Message,
                        Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Common exit from background editing, called before any background change and on every
        /// configuration switch. When editing is already off it only reassigns the same values.
        /// </summary>
        private void endEditBackground()
        {
            graphModemNet.BackgroundEdit = false;
            graphModemNet.ContextMenuStrip = contextMenuStations;
            if (brightnessScroller != null && brightnessScroller.Visible)
            {
                brightnessScroller.Close();
            }
        }

        /// <summary>
        /// Reuses the same dialog as the Set link cost action, for the link just drawn.
        /// </summary>
        private void graphModemNet_UserLinking(object sender, UI.UserLinkingEventArgs e)
        {
            setLinkCost(e.Link);
        }

        /// <summary>
        /// Checked mirrors the graph, so the menu tick shows the current label state.
        /// </summary>
        private void acShowHideLabels_Update(object sender, Util.ActionUpdateEventArgs e)
        {
            e.Enabled = configsMan.Selected != null;
            e.Checked = graphModemNet.LabelsVisible;
        }

        private void acShowHideLabels_Execute(object sender, EventArgs e)
        {
            graphModemNet.LabelsVisible = !graphModemNet.LabelsVisible;
        }

        private void acBuildSiblings_Update(object sender, Util.ActionUpdateEventArgs e)
        {
            // Siblings are searched only around a non-base station, and only while nothing else
            // runs.
            e.Enabled =
                stationController.Station != null &&
                !stationController.Station.IsBaseStation &&
                !executing();
        }

        /// <summary>
        /// Uses the same dialog and base-station check as acBuildEnvironment_Execute. The argument
        /// also sets buildAround and the selected station, which the full build leaves unset.
        /// </summary>
        private void acBuildSiblings_Execute(object sender, EventArgs e)
        {
            if (!checkBaseStationId()) return;

            BuildEnvironmentDialog dlg = new BuildEnvironmentDialog();

            BuildEnvironmentController ctrl = new BuildEnvironmentController(dlg.buildEnvironmentView);
            ctrl.Settings = configsMan.Selected.BuildEnvironmentSettings;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                BuildEnvironmentCommandArg arg = new BuildEnvironmentCommandArg();
                arg.config = configsMan.Selected;
                arg.buildAround = true;
                arg.station = stationController.Station;

                buildEnvironment(arg);
            }
        }

        private void acShowStationProperties_Update(object sender, Util.ActionUpdateEventArgs e)
        {
            e.Enabled = (stationController.Station != null);
        }

        private void acShowStationProperties_Execute(object sender, EventArgs e)
        {
            StationPropertiesDialog dlg = new StationPropertiesDialog();
            dlg.Execute(configsMan.Selected, stationController.Station);
        }

        /// <summary>
        /// Gated on ControllerBase.Authenticated, the same flag that guards remote settings, route
        /// writing and firmware writing.
        /// </summary>
        private void acTestModem_Update(object sender, Util.ActionUpdateEventArgs e)
        {
            e.Enabled =
                ControllerBase.Authenticated &&
                configsMan.Selected != null &&
                !executing();
        }

        /// <summary>
        /// No state object is passed, so Completed skips the environment-builder branch and only
        /// reports the outcome.
        /// </summary>
        private void acTestModem_Execute(object sender, EventArgs e)
        {
            startProlongedAction(new ModemTester(), configsMan.Selected, null);
        }

        private void acMakeStationBase_Update(object sender, Util.ActionUpdateEventArgs e)
        {
            e.Enabled = (stationController.Station != null) && !stationController.Station.IsBaseStation;
        }

        /// <summary>
        /// The old base is captured before SetBaseStation replaces it. The meters-poll list then
        /// drops the new base and takes the previous one back: making station 4 the base over
        /// station 1 removes 4 from polling and adds 1. Routes are then recalculated for the new
        /// base.
        /// </summary>
        private void acMakeStationBase_Execute(object sender, EventArgs e)
        {
            Domain.Station oldBase = configsMan.Selected.BaseStation;
            stationsController.SetBaseStation(stationController.Station.Id);

            metersPollController.Remove(stationController.Station);
            if (oldBase != null)
            {
                metersPollController.Add(oldBase);
            }
            stationsController.CalculateRoutes(true);
        }

        /// <summary>
        /// Always available: it only shows or hides the meters-poll panel, and is checked while the
        /// panel is open.
        /// </summary>
        private void acTestMetersPoll_Update(object sender, Util.ActionUpdateEventArgs e)
        {
            e.Enabled = true;
            e.Checked = !splitContainerMain.Panel2Collapsed;
        }

        private void acTestMetersPoll_Execute(object sender, EventArgs e)
        {
            splitContainerMain.Panel2Collapsed = !splitContainerMain.Panel2Collapsed;
        }

        private void acTestConnection_Update(object sender, Util.ActionUpdateEventArgs e)
        {
            Domain.Station station = stationController.Station;
            e.Enabled = (station != null && !station.IsBaseStation && station.Siblings != null && station.Siblings.Count > 0);
        }

        /// <summary>
        /// Runs the link test modally; the controller's Result is read only after the dialog
        /// closes.
        /// </summary>
        private void acTestConnection_Execute(object sender, EventArgs e)
        {
            Domain.Station station = stationController.Station;
            
            TestLinkView view = new TestLinkView();
            TestLinkController ctrl = new TestLinkController(
                stationsController, view, configsMan.Selected, station);
            view.ShowDialog();
            // A NotTested result means the test produced no verdict, so the previous availability
            // flag and warning are kept.
            if (ctrl.Result != TestResult.NotTested)
            {
                // The flag is stored on the station and drawn as a warning on its node, the same
                // pair that Completed sets after an environment build.
                station.NotAvailable = ctrl.Result == TestResult.NotAvailable;
                stationsController.GetNode(station.Id).ShowWarning = station.NotAvailable;
            }
        }

        private void acSelectAll_Update(object sender, Util.ActionUpdateEventArgs e)
        {
            e.Enabled = configsMan.Selected != null && !executing();
        }

        private void acSelectAll_Execute(object sender, EventArgs e)
        {
            graphModemNet.SelectAllNodes();
        }

        #region find stations
        /// <summary>
        /// Backing field read directly by acFindStations_Update. Writes go through FindStationsMode
        /// so the toolbar switches with it.
        /// </summary>
        private bool findStationsMode;
        public bool FindStationsMode
        {
            get { return findStationsMode; }
            // In find mode the station id and description boxes give way to the search box.
            // Entering clears the graph selection and the search text, then focuses the box. If
            // the box held text, Clear raises TextChanged and so runs FindStations with an empty
            // string. Leaving only switches the boxes back.
            set
            {
                findStationsMode = value;

                toollblStation.Visible = !value;
                tooltxtStationId.Visible = !value;
                toolSepStation.Visible = !value;
                tooltxtStation.Visible = !value;

                toollblFindStations.Visible = value;
                tooltxtFindStations.Visible = value;
                if (value)
                {
                    graphModemNet.ClearSelection();
                    tooltxtFindStations.Clear();
                    tooltxtFindStations.TextBox.Focus();
                }
            }
        }

        private void acFindStations_Update(object sender, Util.ActionUpdateEventArgs e)
        {
            e.Enabled = configsMan.Selected != null && !executing();
            e.Checked = findStationsMode;
        }

        private void acFindStations_Execute(object sender, EventArgs e)
        {
            FindStationsMode = !FindStationsMode;
        }
        #endregion
        /// <summary>
        /// Authentication is checked first; without it the item is disabled whatever else holds.
        /// Otherwise it needs a selected non-base station in an open configuration.
        /// </summary>
        private void acRemoteSettings_Update(object sender, Util.ActionUpdateEventArgs e)
        {
            if (!ControllerBase.Authenticated)
            {
                e.Enabled = false;
                return;
            }
            e.Enabled =
                configsMan.Selected != null &&
                stationController.Station != null &&
                !stationController.Station.IsBaseStation;
        }

        /// <summary>
        /// The controller is built on the configuration's serial settings and activated for the
        /// selected station. Configuration errors it throws are shown in a message box instead of
        /// propagating.
        /// </summary>
        private void acRemoteSettings_Execute(object sender, EventArgs e)
        {
            try
            {
                RemoteModemSettingsController ctrl = new RemoteModemSettingsController(
                    new RemoteModemSettingsDialog(), configsMan.Selected.SerialSettings, configsMan.Selected);
                ctrl.Activate(stationController.Station);
            }
            catch (Domain.Enkm2ArConfigException ex)
            {
                MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void acOpenRoutesTable_Update(object sender, Util.ActionUpdateEventArgs e)
        {
            e.Enabled = configsMan.Selected != null;
        }

        /// <summary>
        /// Keeps a single routes table window. It is created once, bound to the configuration
        /// selected at that moment, and later calls just show and activate it. The
        /// RoutesTableController instance is not kept in a field.
        /// </summary>
        private void acOpenRoutesTable_Execute(object sender, EventArgs e)
        {
            if (routesTable == null)
            {
                routesTable = new RoutesTableView();
                routesTable.FormClosed += new FormClosedEventHandler(routesTable_FormClosed);
                new RoutesTableController(routesTable, configsMan.Selected, configsMan.SelectedName);
            }
            routesTable.Show();
            routesTable.Activate();
        }

        /// <summary>
        /// A modeless form is disposed when it closes, so the reference is dropped and the next
        /// open creates a new window.
        /// </summary>
        private void routesTable_FormClosed(object sender, FormClosedEventArgs e)
        {
            routesTable = null;
        }

        /// <summary>
        /// An empty text clears an earlier error and puts the route description back. Any other
        /// text is shown with the standard ErrorProvider icon.
        /// </summary>
        private void routesMaker_ShowError(object sender, ShowErrorEventArgs e)
        {
            if (string.IsNullOrEmpty(e.Text))
            {
                toollblRouteInfo.Image = null;
                toollblRouteInfo.Text = getRouteInfo(routesMaker.CurrentRoute);
            }
            else
            {
                toollblRouteInfo.Image = new ErrorProvider().Icon.ToBitmap();
                toollblRouteInfo.Text = e.Text;
            }
        }

        private void routesMaker_RouteChanged(object sender, EventArgs e)
        {
            toollblRouteInfo.Text = getRouteInfo(routesMaker.CurrentRoute);
        }

        /// <summary>
        /// A null route means no route has been started yet, so the user is prompted to pick a
        /// station next to the base station.
        /// </summary>
        private string getRouteInfo(Domain.Route route)
        {
            if (route == null)
            {
                return "Выберите станцию, соседнюю с базовой";
            }
            return route.ToString();
        }

        private void acConfirmRoute_Update(object sender, Util.ActionUpdateEventArgs e)
        {
            e.Enabled = routesMaker.Active;
        }

        /// <summary>
        /// Same tail as cancelMakeRoute, with Confirm in place of Cancel.
        /// </summary>
        private void acConfirmRoute_Execute(object sender, EventArgs e)
        {
            routesMaker.Confirm();
            hideMakeRoute();
            stationsController.UpdateNodeRoutes(); // in case only input in schema NE works!
        }

        /// <summary>
        /// One action both starts and cancels route making. While the maker is active, its texts
        /// switch to "cancel route creation".
        /// </summary>
        private void acMakeRoute_Update(object sender, Util.ActionUpdateEventArgs e)
        {
            e.Enabled = configsMan.Selected != null && !executing();
            e.Checked = routesMaker.Active;
            if (e.Checked)
            {
                miMakeRoute.Text = "Отменить создание маршрута";
                toolbtnMakeRoute.Text = "Отменить создание маршрута";
            }
            else
            {
                miMakeRoute.Text = "Создать маршрут";
                toolbtnMakeRoute.Text = "Создать маршрут";
            }
        }

        /// <summary>
        /// Starting needs a base station; without one an error is shown and nothing changes. The
        /// status items are set up before Make begins.
        /// </summary>
        private void acMakeRoute_Execute(object sender, EventArgs e)
        {
            if (routesMaker.Active)
            {
                cancelMakeRoute();
            }
            else
            {
                if (stationsController.BaseStation == null)
                {
                    MessageBox.Show(
                        "В конфигурации отсутствует базовая станция.", Text,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                showMakeRoute();
                routesMaker.Make(configsMan.Selected);
            }
        }

        /// <summary>
        /// Also reached by pressing Escape on the graph, through graphModemNet_KeyUp.
        /// </summary>
        private void cancelMakeRoute()
        {
            routesMaker.Cancel();
            hideMakeRoute();
            stationsController.UpdateNodeRoutes(); // in case only input in schema NE works!
        }

        /// <summary>
        /// PerformClick resets the route type to main. miSelectMainRoute_Click does nothing if the
        /// maker is already on main; otherwise it flips the checks, the label and IsMain back. The
        /// route label starts with the prompt used for a null route.
        /// </summary>
        private void showMakeRoute()
        {
            toollblInfo.Text = "Создание маршрута. Для отмены нажмите ESC - ";
            miSelectMainRoute.PerformClick();
            tooldropbtnRouteType.Visible = true;
            toollblRouteInfo.Text = getRouteInfo(null);
            toollblRouteInfo.Visible = true;
        }

        private void hideMakeRoute()
        {
            toollblInfo.Text = string.Empty;
            tooldropbtnRouteType.Visible = false;
            toollblRouteInfo.Visible = false;
        }

        /// <summary>
        /// The dialog gets the current name both as OriginalName and as the controller's starting
        /// Name; only an OK result renames.
        /// </summary>
        private void acRenameConfig_Execute(object sender, EventArgs e)
        {
            RenameConfigurationDialog dlg = new RenameConfigurationDialog();
            dlg.OriginalName = configsMan.SelectedName;
            ConfigurationSettingsController ctrl = new ConfigurationSettingsController(dlg, configsMan);
            ctrl.Name = configsMan.SelectedName;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                configsMan.Rename(ctrl.Name);
            }
        }

        private void acRenameConfig_Update(object sender, Util.ActionUpdateEventArgs e)
        {
            e.Enabled = configsMan.Selected != null && !executing();
        }

        /// <summary>
        /// Cancelling the change keeps the current station selected while its id or description
        /// edits fail validation.
        /// </summary>
        private void SelectedNodes_ListChanging(object sender, UI.GraphItemListChangingEventArgs e)
        {
            // check input controls for validation
            e.Cancel = stationController.Station != null && !stationController.Validate();
        }

        /// <summary>
        /// Firmware is written by an external BootLoader.exe next to the application; the item is
        /// disabled when that file is absent.
        /// </summary>
        private void acWriteFirmware_Update(object sender, Util.ActionUpdateEventArgs e)
        {
            e.Enabled = ControllerBase.Authenticated 
                && !executing()
                && new System.IO.FileInfo(getBootloaderPath()).Exists;
        }

        private string getBootloaderPath()
        {
            return string.Format("{0}\\{1}", Application.StartupPath, "BootLoader.exe");
        }

        /// <summary>
        /// Process.Start returns at once. The bootloader runs on its own and is not tracked as a
        /// prolonged action.
        /// </summary>
        private void acWriteFirmware_Execute(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(getBootloaderPath());
        }

        private void acBuildEnvironment_Update(object sender, Util.ActionUpdateEventArgs e)
        {
            e.Enabled = (configsMan.Selected != null) && !executing();
        }

        /// <summary>
        /// The argument carries only the configuration, unlike the one built in
        /// acBuildSiblings_Execute.
        /// </summary>
        private void acBuildEnvironment_Execute(object sender, EventArgs e)
        {
            if (!checkBaseStationId()) return;
            
            BuildEnvironmentDialog dlg = new BuildEnvironmentDialog();
            
            BuildEnvironmentController ctrl = new BuildEnvironmentController(dlg.buildEnvironmentView);
            ctrl.Settings = configsMan.Selected.BuildEnvironmentSettings;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                BuildEnvironmentCommandArg arg = new BuildEnvironmentCommandArg();
                arg.config = configsMan.Selected;
                buildEnvironment(arg);
            }
        }

        /// <summary>
        /// Guards both environment builds. It returns false when there is no base station. A base
        /// id that differs from the modem address in the settings is allowed, but the user must
        /// confirm: base id 1 with address 3 prompts, and Cancel returns false.
        /// </summary>
        private bool checkBaseStationId()
        {
            Domain.Station baseStation = configsMan.Selected.BaseStation;
            if (baseStation == null)
            {
                MessageBox.Show(
                    "В конфигурации отсутствует базовая станция!",
                    Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            if (baseStation.Id != configsMan.Selected.Settings.Address)
            {
                // на схеме идентификатор отличается
                // от задаваемого в свойствах адреса - это не ошибка
                if (MessageBox.Show(
                    "Внимание! Идентификатор базовой станции на схеме не соответствует адресу модема в настройках. Продолжить?",
                    Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning)
                    == DialogResult.Cancel)
                    return false;
            }

            return true;
        }

        private void acWriteRoutes_Update(object sender, Util.ActionUpdateEventArgs e)
        {
            e.Enabled = ControllerBase.Authenticated && configsMan.Selected != null && !executing();
        }

        /// <summary>
        /// After confirmation, if both the main and the reserve route sets are empty, the user is
        /// offered a route calculation first. Yes calculates, No writes anyway, Cancel stops. If
        /// either set has routes, no offer is made. The route tables are built from the
        /// configuration only after this step and handed to the writer as a prolonged action.
        /// </summary>
        private void acWriteRoutes_Execute(object sender, EventArgs e)
        {
            if (MessageBox.Show(
                "Выполнить запись маршрутов в модем?",
                Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Question)
                == DialogResult.OK)
            {
                Domain.Enkm2ArConfig config = configsMan.Selected;
                if (config.Routes == null || config.Routes.Count == 0)
                {
                    if (config.ReserveRoutes == null || config.ReserveRoutes.Count == 0)
                    {
                        DialogResult answer = MessageBox.Show(
                            "Внимание! В схеме не задан ни один маршрут." + Environment.NewLine +
                            "Выполнить автоматический расчет маршрутов перед записью?",
                            Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
                        switch (answer)
                        {
                            case DialogResult.Yes:
                                stationsController.CalculateRoutes(true);
                                break;
                            case DialogResult.No:
                                break;
                            case DialogResult.Cancel:
                                return;
                        }
                    }
                }
                startProlongedAction(
                    new RoutesWriter(configsMan.Selected.SerialSettings),
                    Domain.RoutesTables.FromConfig(configsMan.Selected), null);
            }
        }
        
        /// <summary>
        /// If no appearance has been saved yet, the designer layout stays, including the meters
        /// panel and labels. Otherwise StartPosition is switched to Manual so the saved bounds are
        /// not overridden by centring. A splitter position of 0 or less is ignored.
        /// </summary>
        private void setupAppearance()
        {
            if (AppConfig.Appearance == null) return;

            StartPosition = FormStartPosition.Manual;
            Bounds = AppConfig.Appearance.Bounds;
            WindowState = AppConfig.Appearance.WindowState;
            splitContainerMain.Panel2Collapsed = !AppConfig.ShowMetersPoll;
            if (AppConfig.SplitterPos > 0)
            {
                splitContainerMain.SplitterDistance = AppConfig.SplitterPos;
            }
            graphModemNet.LabelsVisible = AppConfig.LabelsVisible;
        }

        /// <summary>
        /// View mode stays available during prolonged actions, which themselves force View mode
        /// through disable.
        /// </summary>
        private void acViewMode_Update(object sender, Util.ActionUpdateEventArgs e)
        {
            e.Enabled = configsMan.Selected != null;
            e.Checked = graphModemNet.EditMode == UI.GraphViewEditMode.View;
        }

        /// <summary>
        /// The three mode actions share editMode. Switching into a mode remembers the one being
        /// left, and choosing the active mode again returns to it. From Selecting, Linking stores
        /// Selecting, and a second Linking restores it. From Linking, View stores Linking, and View
        /// again returns to Linking.
        /// </summary>
        private void acViewMode_Execute(object sender, EventArgs e)
        {
            if (graphModemNet.EditMode != UI.GraphViewEditMode.View)
            {
                editMode = graphModemNet.EditMode;
                graphModemNet.EditMode = UI.GraphViewEditMode.View;
            }
            else
            {
                graphModemNet.EditMode = editMode;
            }
        }

        private void acLinkingMode_Update(object sender, Util.ActionUpdateEventArgs e)
        {
            e.Enabled = configsMan.Selected != null && !executing();
            e.Checked = graphModemNet.EditMode == UI.GraphViewEditMode.Linking;
        }

        private void acLinkingMode_Execute(object sender, EventArgs e)
        {
            if (graphModemNet.EditMode != UI.GraphViewEditMode.Linking)
            {
                editMode = graphModemNet.EditMode;
                graphModemNet.EditMode = UI.GraphViewEditMode.Linking;
            }
            else
            {
                graphModemNet.EditMode = editMode;
            }
        }

        private void acSelectMode_Update(object sender, Util.ActionUpdateEventArgs e)
        {
            e.Enabled = configsMan.Selected != null && !executing();
            e.Checked = graphModemNet.EditMode == UI.GraphViewEditMode.Selecting;
        }

        /// <summary>
        /// Same toggle as acViewMode_Execute. Choosing Selecting while already in it returns to the
        /// remembered mode, which may be Selecting itself.
        /// </summary>
        private void acSelectMode_Execute(object sender, EventArgs e)
        {
            if (graphModemNet.EditMode != UI.GraphViewEditMode.Selecting)
            {
                editMode = graphModemNet.EditMode;
                graphModemNet.EditMode = UI.GraphViewEditMode.Selecting;
            }
            else
            {
                graphModemNet.EditMode = editMode;
            }
        }
        
        private void setProgressVisible(bool visible)
        {
            toollblProlongedAction.Visible = visible;
            toolpbProlongedAction.Visible = visible;
        }
        
        /// <summary>
        /// Enabled exactly while a prolonged action is running.
        /// </summary>
        private void acStop_Update(object sender, Util.ActionUpdateEventArgs e)
        {
            e.Enabled = executing();
        }

        private void acStop_Execute(object sender, EventArgs e)
        {
            cancelProlongedAction();
        }

        /// <summary>
        /// Route calculation is always visible and is enabled with a configuration and nothing
        /// running.
        /// </summary>
        private void acCalcRoutes_Update(object sender, Util.ActionUpdateEventArgs e)
        {
            e.Visible = true;
            e.Enabled = configsMan.Selected != null && !executing();
        }

        /// <summary>
        /// An empty route set is calculated straight away. Otherwise the warning dialog asks first:
        /// Yes calls CalculateRoutes(true), No calls CalculateRoutes(false), and Cancel leaves
        /// without the completion message.
        /// </summary>
        private void acCalcRoutes_Execute(object sender, EventArgs e)
        {
            CalculateRoutesWarning dlg = new CalculateRoutesWarning();
            if (configsMan.Selected.RoutesIsEmpty)
            {
                stationsController.CalculateRoutes(true);
            }
            else
            {
                switch (dlg.ShowDialog())
                {
                    case DialogResult.Yes:
                        stationsController.CalculateRoutes(true);
                        break;
                    case DialogResult.No:
                        stationsController.CalculateRoutes(false);
                        break;
                    case DialogResult.Cancel:
                        return;
                }
            }
            MessageBox.Show(
                "Расчет маршрутов выполнен.",
                Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Ends a prolonged action: the configuration list is re-enabled and the graph goes into
        /// Selecting mode, whatever mode it was in before.
        /// </summary>
        private void enable()
        {
            toolcomboCurrentStation.Enabled = true;
            graphModemNet.EditMode = UI.GraphViewEditMode.Selecting;
        }

        /// <summary>
        /// Locks the editor for a prolonged action. The selection is cleared, the graph goes to
        /// View mode and the configuration list is disabled, so the configuration cannot be
        /// switched while the action uses it.
        /// </summary>
        private void disable()
        {
            graphModemNet.ClearSelection();
            graphModemNet.EditMode = UI.GraphViewEditMode.View;
            toolcomboCurrentStation.Enabled = false;
        }

        private void acShowModemSettings_Update(object sender, Util.ActionUpdateEventArgs e)
        {
            e.Visible = true;
            e.Enabled = (configsMan.Selected != null) && !executing();
        }

        private void acShowModemSettings_Execute(object sender, EventArgs e)
        {
            openModemSettings();
        }

        /// <summary>
        /// The dialog opens even without a configuration, showing its own defaults. Its result is
        /// not checked: whatever settings it holds when closed are written back to the selected
        /// configuration.
        /// </summary>
        private void openModemSettings()
        {
            Enkm2ArSettingsDialog dlg = new Enkm2ArSettingsDialog();
            if (configsMan.Selected != null)
            {
                dlg.EnkmSettings = configsMan.Selected.Settings;
                dlg.SerialSettings = configsMan.Selected.SerialSettings;
            }
            dlg.ShowDialog();
            if (configsMan.Selected != null)
            {
                configsMan.Selected.Settings = dlg.EnkmSettings;
                configsMan.Selected.SerialSettings = dlg.SerialSettings;
            }
        }

        private void stationsController_SelectedChanged(object sender, EventArgs e)
        {
            if (stationsController.Selected != null)
            {
                stationController.Station = stationsController.Selected.Station;
            }
            else
            {
                stationController.Station = null;
            }
        }

        private void acSetLinkCost_Update(object sender, Util.ActionUpdateEventArgs e)
        {
            e.Visible = true;
            e.Enabled = (graphModemNet.SelectedLink != null) && !executing();
        }

        private void acSetLinkCost_Execute(object sender, EventArgs e)
        {
            setLinkCost(graphModemNet.SelectedLink);
        }

        /// <summary>
        /// Shared by the menu action, the double-click and a newly drawn link. The current cost
        /// goes into the dialog only when it is below int.MaxValue; otherwise the dialog keeps its
        /// own default. Cancel leaves the link as it is.
        /// </summary>
        private void setLinkCost(UI.GraphLink link)
        {
            LinkCostDialog dlg = new LinkCostDialog();
            int cost = StationsController.GetLinkCost(link);
            if (cost < int.MaxValue)
            {
                dlg.Cost = cost;
            }
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                stationsController.SetLinkCost(link, dlg.Cost);
            }
        }

        /// <summary>
        /// Skipped while a route is being made, so the route instructions stay in the status bar.
        /// An empty info string leaves the previous text in place.
        /// </summary>
        private void Application_Idle(object sender, EventArgs e)
        {
            if (routesMaker.Active)
            {
                return;
            }
            string info = stationsController.GetSelectedInfo();
            if (!string.IsNullOrEmpty(info))
            {
                toollblInfo.Text = info;
            }
        }

        private void acDelete_Update(object sender, Util.ActionUpdateEventArgs e)
        {
            e.Visible = true;
            // Deleting is blocked during route making as well as during prolonged actions.
            e.Enabled = stationsController.CanDelete && !executing() && !routesMaker.Active;
        }

        /// <summary>
        /// The graph must have focus. The Delete key is the shortcut of the bound menu items, so
        /// without this check pressing it while typing in a toolbar box would ask to delete
        /// stations. When nodes rather than a link are selected, each one is first removed from the
        /// meters-poll list.
        /// </summary>
        private void acDelete_Execute(object sender, EventArgs e)
        {
            if (graphModemNet.Focused && MessageBox.Show(
                "Удалить выделенные станции/связь?",
                Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning)
                == DialogResult.OK)
            {
                if (graphModemNet.SelectedLink == null)
                {
                    foreach (UI.GraphNode node in graphModemNet.SelectedNodes)
                    {
                        metersPollController.Remove((node as StationNode).Station);
                    }
                }
                stationsController.Delete();
            }
        }

        private void acNewStation_Update(object sender, Util.ActionUpdateEventArgs e)
        {
            e.Visible = true;
            e.Enabled = configsMan.Selected != null && !executing();
        }

        /// <summary>
        /// The new station is placed at the mouse position, translated from screen to graph
        /// coordinates. It is added first and then, if flagged as base, made the base by its id. It
        /// also joins the meters-poll list. A configuration error is shown, and the remaining steps
        /// are skipped.
        /// </summary>
        private void acNewStation_Execute(object sender, EventArgs e)
        {
            NewStationDialog dlg = new NewStationDialog(stationsController);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    dlg.Station.Location = graphModemNet.Translate(
                        graphModemNet.PointToClient(Control.MousePosition));
                    stationsController.AddChangeLocation(dlg.Station);
                    if (dlg.Station.IsBaseStation)
                    {
                        stationsController.SetBaseStation(dlg.Station.Id);
                    }
                    metersPollController.Add(dlg.Station);
                }
                catch (Domain.Enkm2ArConfigException ex)
                {
                    MessageBox.Show(
                        ex.Message,
                        Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Runs whenever a different configuration is selected. The configuration still held by
        /// stationsController is saved before it is replaced, so its edits are kept; on the first
        /// selection it is null and nothing is saved. Both controllers then receive the new
        /// configuration. The background is rebuilt from its saved settings, editing is enabled and
        /// background editing ends.
        /// </summary>
        private void configsMan_SelectedChanged(object sender, EventArgs e)
        {
            // перед замещением выбранной конфигурации
            // её нужно будет сохранить

            if (stationsController.Config != null)
            {
                configsMan.Save(stationsController.Config);
            }

            // установка текущей конфигурации графическому представлению и
            // контроллеру для опроса счетчиков, без привязывания станций,
            // теперь графическое представление будет следить за привязыванием само

            stationsController.Config = configsMan.Selected;
            metersPollController.Config = configsMan.Selected;
            metersPollController.ConfigName = configsMan.SelectedName;

            // инициализация подложки

            try
            {
                // If the background image file cannot be read (IOException), or has an unsupported
                // format (GDI+ reports that as OutOfMemoryException), the switch still completes,
                // with no background shown.
                if (configsMan.Selected.Background.ImagePath != null)
                {
                    // The stored path is a bare file name, resolved against the img folder under
                    // the application directory where acSelectBackground_Execute copies chosen
                    // images.
                    graphModemNet.Background.Initialize(
                        Image.FromFile(System.IO.Path.Combine(System.IO.Path.Combine(Application.StartupPath, "img"), configsMan.Selected.Background.ImagePath)),
                        configsMan.Selected.Background.Location, 
                        configsMan.Selected.Background.Width, 
                        configsMan.Selected.Background.Height, 
                        configsMan.Selected.Background.ClipRect,
                        configsMan.Selected.Background.Brightness);
                }
                else
                {
                    graphModemNet.Background.Image = null;
                }
            }
            catch (System.IO.IOException)
            {
                graphModemNet.Background.Image = null;
            }
            catch (OutOfMemoryException)
            {
                graphModemNet.Background.Image = null;
            }
            graphModemNet.EditEnabled = true;
            endEditBackground();
        }

        private void acDeleteBaseStation_Update(object sender, Util.ActionUpdateEventArgs e)
        {
            e.Visible = true;
            e.Enabled = configsMan.Selected != null && !executing();
        }

        /// <summary>
        /// Deletes the selected configuration after a yes/no prompt and leaves the editor empty:
        /// the controllers lose their configuration, the background is cleared and graph editing is
        /// turned off.
        /// </summary>
        private void acDeleteBaseStation_Execute(object sender, EventArgs e)
        {
            if (MessageBox.Show(
                string.Format("Удалить \"{0}\"?", configsMan.SelectedName),
                Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                == DialogResult.Yes)
            {
                configsMan.Delete();
                stationsController.Config = null;
                
                metersPollController.Config = null;
                metersPollController.ConfigName = string.Empty;
                
                graphModemNet.Background.Image = null;
                graphModemNet.EditEnabled = false;
            }
        }

        private void acNewConfiguration_Update(object sender, Util.ActionUpdateEventArgs e)
        {
            e.Enabled = !executing();
            e.Visible = true;
        }

        /// <summary>
        /// Creates and selects a configuration under the name given in the dialog. If the wizard is
        /// requested and completed, the configuration takes the wizard's name and gets a base
        /// station, and its environment can be built right away.
        /// </summary>
        private void acNewConfiguration_Execute(object sender, EventArgs e)
        {
            NewConfigurationDialog dlg = new NewConfigurationDialog();
            ConfigurationSettingsController ctrl = new ConfigurationSettingsController(dlg, configsMan);
            ctrl.Name = "Новая конфигурация";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                configsMan.New(ctrl.Name);

                // выбрать новую конфигурацию
                configsMan.Select(ctrl.Name);

                if (dlg.OpenConfigurationWizard)
                {
                    ConfigurationWizardView wv = new ConfigurationWizardView();
                    ConfigurationWizardController wc = new ConfigurationWizardController(
                        wv, configsMan);
                    if (wv.ShowDialog() == DialogResult.OK)
                    {
                        // мастер переименовал конфигурацию
                        Domain.Enkm2ArConfig config = configsMan.Rename(wc.ConfigName);
                        
                        // добавить базовую станцию
                        Domain.Station baseStation = new Domain.Station();
                        // The base station id follows the modem address, with address 0 replaced
                        // by 1. The station is centred horizontally, 100 pixels from the top: a
                        // 501-pixel-wide graph puts it at (250, 100).
                        baseStation.Id = config.Settings.Address;
                        if (baseStation.Id == 0) baseStation.Id = 1;
                        baseStation.IsBaseStation = true;
                        baseStation.Level = 0;
                        baseStation.Location = new Point(graphModemNet.Width / 2, 100);
                        stationsController.Add(baseStation);

                        // попутное создание окружения базовой станции
                        if (wc.BuildEnvironment)
                        {
                            BuildEnvironmentCommandArg arg = new BuildEnvironmentCommandArg();
                            arg.config = config;

                            buildEnvironment(arg);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Route calculation is suspended while stations arrive, and Completed's success path
        /// resumes it and recalculates once. The builder is passed as the state as well, which is
        /// how Completed recognises an environment build.
        /// </summary>
        private void buildEnvironment(BuildEnvironmentCommandArg arg)
        {
            stationsController.SuspendCalculation();
            EnvironmentBuilder env = new EnvironmentBuilder();
            startProlongedAction(env, arg, env);
        }

        /// <summary>
        /// The executor is remembered for executing() and for cancellation. The editor is locked
        /// and progress shown before Execute starts, with this form as the view that receives
        /// progress and the Completed call.
        /// </summary>
        private void startProlongedAction(IProlongedActionExecutor executor, object parameter, object state)
        {
            this.executor = executor;
            disable();
            setProgressVisible(true);
            executor.Execute(this, parameter, state);
        }

        /// <summary>
        /// Cancel does not wait for Completed; the editor is unlocked here directly. It is reached
        /// only while executing() is true, so executor is set.
        /// </summary>
        private void cancelProlongedAction()
        {
            executor.Cancel();
            endProlongedAction();
        }

        private void endProlongedAction()
        {
            enable();
            setProgressVisible(false);
        }

        /// <summary>
        /// The executor is kept after it finishes, so Working, not a null check, tells whether an
        /// action is running.
        /// </summary>
        private bool executing()
        {
            return executor != null && executor.Working;
        }
        #endregion

        /// <summary>
        /// Reopens the configuration that was current when the application was last closed, if
        /// there was one.
        /// </summary>
        private void Main_Load(object sender, EventArgs e)
        {
            if (AppConfig.CurrentConfigName != null)
            {
                stationsController.Config = configsMan.Select(AppConfig.CurrentConfigName);
            }
        }

        /// <summary>
        /// Authentication runs once the window is visible; actions gated on
        /// ControllerBase.Authenticated stay disabled while the flag is false.
        /// </summary>
        private void Main_Shown(object sender, EventArgs e)
        {
            ControllerBase.Authenticate(new AuthenticationView());
        }

        /// <summary>
        /// Only a user close during a running action asks for confirmation. No keeps the window
        /// open; Yes cancels the action before closing. Other close reasons pass without a prompt.
        /// </summary>
        private void Main_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing && executing())
            {
                if (MessageBox.Show(
                    "Остались незавершенными некоторые действия. Остановить и выйти?",
                    Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                    == DialogResult.No)
                {
                    e.Cancel = true;
                    return;
                }
                cancelProlongedAction();
            }
        }

        /// <summary>
        /// Saves the current configuration and its name, then the layout. AppConfig.Save comes
        /// last, so everything set before it is written.
        /// </summary>
        private void Main_FormClosed(object sender, FormClosedEventArgs e)
        {
            configsMan.SaveCurrent();
            AppConfig.CurrentConfigName = configsMan.SelectedName;
            saveAppearance();
            AppConfig.Save();
        }

        /// <summary>
        /// When the window is maximized or minimized, Bounds is not the normal size, so
        /// RestoreBounds is stored alongside the state. setupAppearance reapplies the bounds first
        /// and then the state.
        /// </summary>
        private void saveAppearance()
        {
            Appearance appearance = new Appearance();
            appearance.WindowState = WindowState;
            if (WindowState != FormWindowState.Normal)
            {
                appearance.Bounds = RestoreBounds;
            }
            else
            {
                appearance.Bounds = Bounds;
            }
            AppConfig.Appearance = appearance;
            AppConfig.ShowMetersPoll = !splitContainerMain.Panel2Collapsed;
            AppConfig.SplitterPos = splitContainerMain.SplitterDistance;
            AppConfig.LabelsVisible = graphModemNet.LabelsVisible;
        }

        private void miApplicationExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void miAbout_Click(object sender, EventArgs e)
        {
            new AboutView().ShowDialog();
        }

        /// <summary>
        /// Returns early when already on main, so the PerformClick in showMakeRoute changes nothing
        /// in that case.
        /// </summary>
        private void miSelectMainRoute_Click(object sender, EventArgs e)
        {
            if (routesMaker.IsMain) return;

            miSelectMainRoute.Checked = true;
            miSelectReserveRoute.Checked = false;
            tooldropbtnRouteType.Text = miSelectMainRoute.Text;
            routesMaker.IsMain = true;
        }

        private void miSelectReserveRoute_Click(object sender, EventArgs e)
        {
            if (!routesMaker.IsMain) return;

            miSelectMainRoute.Checked = false;
            miSelectReserveRoute.Checked = true;
            tooldropbtnRouteType.Text = miSelectReserveRoute.Text;
            routesMaker.IsMain = false;
        }

        private void graphModemNet_KeyUp(object sender, KeyEventArgs e)
        {
            if (routesMaker.Active && e.KeyCode == Keys.Escape)
            {
                cancelMakeRoute();
            }
        }

        /// <summary>
        /// Double-click edits the selected link's cost only when acSetLinkCost is enabled, that is
        /// with a link selected and nothing running.
        /// </summary>
        private void graphModemNet_DoubleClick(object sender, EventArgs e)
        {
            if (acSetLinkCost.Enabled)
            {
                acSetLinkCost.PerformExecute();
            }
        }

        /// <summary>
        /// The id is read before Validate runs, because an accepted value is applied to the station
        /// during validation. The meters-poll entry is then moved from the old id to the new one,
        /// for example from 7 to 12. A rejected value cancels the focus change and shows the error
        /// tip on the box.
        /// </summary>
        private void tooltxtStationId_Validating(object sender, CancelEventArgs e)
        {
            if (stationController.Station == null) return;

            byte oldId = stationController.Station.Id;
            ValidateEventArgs arg = new ValidateEventArgs("Id", tooltxtStationId.Text);
            if (Validate != null)
            {
                Validate(this, arg);
            }
            if (arg.Cancel)
            {
                e.Cancel = true;
                ValidationErrorTip.Show(tooltxtStationId.TextBox, arg.ErrorText, false, false);
                return;
            }
            metersPollController.Update(oldId, stationController.Station);
        }

        /// <summary>
        /// Description changes keep the id, so the meters-poll entry is refreshed under the same
        /// id. Unlike the id box, validation runs even when no station is bound.
        /// </summary>
        private void tooltxtStation_Validating(object sender, CancelEventArgs e)
        {
            ValidateEventArgs arg = new ValidateEventArgs("Description", tooltxtStation.Text);
            if (Validate != null)
            {
                Validate(this, arg);
            }
            if (arg.Cancel)
            {
                e.Cancel = true;
                ValidationErrorTip.Show(tooltxtStation.TextBox, arg.ErrorText, false, false);
                return;
            }
            if (stationController.Station != null)
            {
                metersPollController.Update(stationController.Station.Id, stationController.Station);
            }
        }

        /// <summary>
        /// Showing an empty text hides an earlier error tip; only the id box is wired to this
        /// handler.
        /// </summary>
        private void station_Validated(object sender, EventArgs e)
        {
            ValidationErrorTip.Show((sender as ToolStripTextBox).TextBox, string.Empty, false, false);
        }

        /// <summary>
        /// Wired to both station text boxes. Enter forces validation of the children. Escape puts
        /// back the values the controller remembered when the station was bound.
        /// </summary>
        private void station_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                ValidateChildren();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                StationController ctrl = Controller as StationController;
                if (sender == tooltxtStationId)
                {
                    tooltxtStationId.Text = ctrl.OriginalId.ToString();
                }
                else
                {
                    tooltxtStation.Text = ctrl.OriginalDescription;
                }
            }
        }

        /// <summary>
        /// Each edit reruns the search with the full text.
        /// </summary>
        private void tooltxtFindStations_TextChanged(object sender, EventArgs e)
        {
            stationsController.FindStations(tooltxtFindStations.Text);
        }
        
        #region IProlongedActionView members

        /// <summary>
        /// True means a block bar driven by SetProgress; false means a marquee for work of unknown
        /// length.
        /// </summary>
        public bool ProgressPercentage
        {
            get 
            {
                    return toolpbProlongedAction.Style != ProgressBarStyle.Marquee;
            }
            set
            {
                toolpbProlongedAction.Style = value ? ProgressBarStyle.Blocks : ProgressBarStyle.Marquee;
            }
        }

        public void SetAction(string action)
        {
            toollblProlongedAction.Text = action;
        }

        public void SetProgress(int value)
        {
            toolpbProlongedAction.Value = value;
        }

        /// <summary>
        /// State text goes to the general info label; Completed later shows its last value as the
        /// success message.
        /// </summary>
        public void SetState(string state)
        {
            toollblInfo.Text = state;
        }
        /// <summary>
        /// Called by the executor when an action ends, and the editor is unlocked first. An error
        /// is shown and nothing else happens. After an environment build, calculation is resumed
        /// and routes are recalculated before the availability pass, then the configuration is
        /// saved. Unless the action was cancelled, the last state text is shown as the result.
        /// </summary>
        public void Completed(object state, bool error, bool canceled, string errorText)
        {
            endProlongedAction();
            if (error)
            {
                MessageBox.Show(
                    errorText,
                    Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                if (state is EnvironmentBuilder)
                {
                    stationsController.ResumeCalculation(false);
                    stationsController.CalculateRoutes(true); // нужно раньше
                    foreach(Domain.Station station in configsMan.Selected.Stations)
                    {
                        // A station is marked unavailable when it is not the base, has known
                        // siblings and was not found by this build. Station 5 with two siblings,
                        // absent from StationsFound, gets a warning; a station without siblings
                        // never does.
                        station.NotAvailable =
                            !station.IsBaseStation &&
                            station.Siblings != null && station.Siblings.Count > 0 &&
                            !(state as EnvironmentBuilder).StationsFound.ContainsKey(station.Id);
                        stationsController.GetNode(station.Id).ShowWarning = station.NotAvailable;
                    }
                    configsMan.SaveCurrent();
                }
                if (!canceled)
                {
                    MessageBox.Show(
                        toollblInfo.Text,
                        Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }
        
        #endregion

        #region IStationsView members

        /// <summary>
        /// A placed station goes both onto the graph and into the meters-poll list.
        /// </summary>
        public void Place(Domain.Station s)
        {
            stationsController.Add(s);
            metersPollController.Add(s);
        }

        public void Link(Domain.Station s1, Domain.Station s2, int linkCost)
        {
            stationsController.Link(s1.Id, s2.Id, linkCost);
        }

        /// <summary>
        /// Looks a station up by id, turning the indexer's KeyNotFoundException into null.
        /// </summary>
        public Domain.Station Get(byte id)
        {
            try
            {
                return stationsController[id];
            }
            catch (KeyNotFoundException)
            {
                return null;
            }
        }

        public void ShiftAll(int dx, int dy)
        {
            stationsController.ShiftAll(dx, dy);
        }

        /// <summary>
        /// Exposes the graph's size in pixels.
        /// </summary>
        public Size GetSize
        {
            get { return graphModemNet.Size; }
        }

        #endregion

        #region IStationView members
        
        public void SetLocation(byte id, Point location)
        {
            stationsController.SetLocation(id, location);
        }

        /// <summary>
        /// Only the "Id" and "Description" properties have a text box. Any other name is ignored,
        /// and its box stays read-only. The binding only shows the value: the controller applies
        /// an accepted one (under Mono a cleared binding would still write into its old station).
        /// </summary>
        public void Bind(object source, string name)
        {
            TextBox txt = null;
            if (name == "Id")
            {
                txt = tooltxtStationId.TextBox;
            }
            else if (name == "Description")
            {
                txt = tooltxtStation.TextBox;
            }
            if (txt != null)
            {
                // DataSourceUpdateMode.Never keeps the binding one-way, and the box becomes
                // editable only once it is bound.
                txt.DataBindings.Add("Text", source, name, false, DataSourceUpdateMode.Never);
                txt.ReadOnly = false;
            }
        }

        /// <summary>
        /// Undoes Bind for both boxes: the bindings are dropped, the texts emptied and both boxes
        /// made read-only again.
        /// </summary>
        public void ClearBindings()
        {
            tooltxtStationId.TextBox.DataBindings.Clear();
            tooltxtStation.TextBox.DataBindings.Clear();
            tooltxtStationId.Clear();
            tooltxtStationId.ReadOnly = true;
            tooltxtStation.Clear();
            tooltxtStation.ReadOnly = true;
        }
        
        /// <summary>
        /// Only the id box is checked here; the description is validated when its own box raises
        /// Validating.
        /// </summary>
        public bool ValidateControls()
        {
            ValidateEventArgs arg = new ValidateEventArgs("Id", tooltxtStationId.Text);
            if (Validate != null)
            {
                Validate(this, arg);
            }
            return !arg.Cancel;
        }

        /// <summary>
        /// Raised by the two Validating handlers and by ValidateControls. A handler rejects the
        /// value by setting Cancel and ErrorText.
        /// </summary>
        public event ValidateEventHandler Validate;

        #endregion

        #region IView members

        /// <summary>
        /// Read by station_KeyDown as a StationController, to restore the original values on
        /// Escape.
        /// </summary>
        public ControllerBase Controller { get; set; }

        #endregion

        /// <summary>
        /// Owns the configuration list shown in toolcomboCurrentStation; configsMan.Selected is the
        /// configuration every action works on.
        /// </summary>
        private ConfigsListManager configsMan;
        /// <summary>
        /// Graph-side controller for the stations and links of the selected configuration.
        /// </summary>
        private StationsController stationsController;
        /// <summary>
        /// Binds the selected station to the id and description boxes through IStationView.
        /// </summary>
        private StationController stationController;
        /// <summary>
        /// Kept in step with the stations added, deleted, renumbered or made base in this form.
        /// </summary>
        private TestMetersPollController metersPollController;

        /// <summary>
        /// Drives interactive creation of main or reserve routes on the graph; Active is true while
        /// one is in progress.
        /// </summary>
        RoutesMaker routesMaker;

        /// <summary>
        /// Mode to return to when the active mode button is pressed again; it starts as the
        /// designer's Selecting.
        /// </summary>
        UI.GraphViewEditMode editMode;

        private ActionEx
            acNewConfiguration,
            acDeleteBaseStation,
            acNewStation,
            acDelete,
            acSetLinkCost,
            acShowModemSettings,
            acCalcRoutes,
            acStop,
            acSelectMode,
            acLinkingMode,
            acViewMode,
            acWriteRoutes,
            acBuildEnvironment,
            acWriteFirmware,
            acRenameConfig,
            acMakeRoute,
            acConfirmRoute,
            acOpenRoutesTable,
            acRemoteSettings,
            acFindStations,
            acSelectAll,
            acTestConnection,
            acTestMetersPoll,
            acMakeStationBase,
            acTestModem,
            acShowStationProperties,
            acBuildSiblings,
            acShowHideLabels,
            acSelectBackground,
            acClearBackground,
            acDeleteAllLinks,
            acEditBackground,
            acCutBackground,
            acBrightenBackground;

        /// <summary>
        /// The single open brightness window, if there is one; endEditBackground closes it.
        /// </summary>
        private BrightnessScroller brightnessScroller;

        /// <summary>
        /// The single routes table window; null when none is open.
        /// </summary>
        private RoutesTableView routesTable;

        /// <summary>
        /// Last started prolonged action; null before the first one.
        /// </summary>
        private IProlongedActionExecutor executor;
    }
}
