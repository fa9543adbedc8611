namespace Zalvivia.Enkm2AR.Config.Presentation
{
    partial class Main
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
            this.toolStripContainer = new System.Windows.Forms.ToolStripContainer();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toollblProlongedAction = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolpbProlongedAction = new System.Windows.Forms.ToolStripProgressBar();
            this.toollblInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.toollblRouteInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.splitContainerMain = new System.Windows.Forms.SplitContainer();
            this.graphModemNet = new Zalvivia.UI.GraphView();
            this.contextMenuStations = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolmnAddStation = new System.Windows.Forms.ToolStripMenuItem();
            this.cntxMakeStationBase = new System.Windows.Forms.ToolStripMenuItem();
            this.cntxSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolmnDeleteStation = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolmnSetLinkCost = new System.Windows.Forms.ToolStripMenuItem();
            this.cntxRemoteSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.cntxTestConnection = new System.Windows.Forms.ToolStripMenuItem();
            this.cntxBuildSiblings = new System.Windows.Forms.ToolStripMenuItem();
            this.cntxShowProperties = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.cntxStartEditBackground = new System.Windows.Forms.ToolStripMenuItem();
            this.testMetersPollView = new Zalvivia.Enkm2AR.Config.Presentation.Routing.TestMetersPollView();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.miConfiguration = new System.Windows.Forms.ToolStripMenuItem();
            this.miNewBaseStation = new System.Windows.Forms.ToolStripMenuItem();
            this.miDeleteBaseStation = new System.Windows.Forms.ToolStripMenuItem();
            this.miRenameConfig = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.miApplicationExit = new System.Windows.Forms.ToolStripMenuItem();
            this.miScheme = new System.Windows.Forms.ToolStripMenuItem();
            this.miSelectMode = new System.Windows.Forms.ToolStripMenuItem();
            this.miLinkingMode = new System.Windows.Forms.ToolStripMenuItem();
            this.miViewMode = new System.Windows.Forms.ToolStripMenuItem();
            this.miFindStations = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.miAddStation = new System.Windows.Forms.ToolStripMenuItem();
            this.miMakeStationBase = new System.Windows.Forms.ToolStripMenuItem();
            this.miMakeRoute = new System.Windows.Forms.ToolStripMenuItem();
            this.miConfirmRoute = new System.Windows.Forms.ToolStripMenuItem();
            this.miDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.miDeleteAllLinks = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.miShowHideLabels = new System.Windows.Forms.ToolStripMenuItem();
            this.miBackground = new System.Windows.Forms.ToolStripMenuItem();
            this.miSelectBackground = new System.Windows.Forms.ToolStripMenuItem();
            this.miClearBackground = new System.Windows.Forms.ToolStripMenuItem();
            this.miCutBackground = new System.Windows.Forms.ToolStripMenuItem();
            this.miBrightenBackground = new System.Windows.Forms.ToolStripMenuItem();
            this.miEditBackground = new System.Windows.Forms.ToolStripMenuItem();
            this.miActions = new System.Windows.Forms.ToolStripMenuItem();
            this.miBuildEnvironment = new System.Windows.Forms.ToolStripMenuItem();
            this.miCalculateRoutes = new System.Windows.Forms.ToolStripMenuItem();
            this.miOpenRoutesTable = new System.Windows.Forms.ToolStripMenuItem();
            this.miWriteRoutes = new System.Windows.Forms.ToolStripMenuItem();
            this.miStop = new System.Windows.Forms.ToolStripMenuItem();
            this.miTestModem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.miModemSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.miWriteFirmware = new System.Windows.Forms.ToolStripMenuItem();
            this.miTestMetersPoll = new System.Windows.Forms.ToolStripMenuItem();
            this.miHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.miAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMain = new System.Windows.Forms.ToolStrip();
            this.toollblCurrentScheme = new System.Windows.Forms.ToolStripLabel();
            this.toolcomboCurrentStation = new System.Windows.Forms.ToolStripComboBox();
            this.toolbtnAddBaseStation = new System.Windows.Forms.ToolStripButton();
            this.toolbtnDeleteStation = new System.Windows.Forms.ToolStripButton();
            this.toolbtnRenameConfig = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolbtnModemSettings = new System.Windows.Forms.ToolStripButton();
            this.toolbtnBuildModemNet = new System.Windows.Forms.ToolStripButton();
            this.toolbtnCalcRoutes = new System.Windows.Forms.ToolStripButton();
            this.toolbtnOpenRoutesTable = new System.Windows.Forms.ToolStripButton();
            this.toolbtnWriteRoutes = new System.Windows.Forms.ToolStripButton();
            this.toolbtnStop = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolbtnTestMetersPoll = new System.Windows.Forms.ToolStripButton();
            this.toolStripEdit = new System.Windows.Forms.ToolStrip();
            this.toolbtnSelectMode = new System.Windows.Forms.ToolStripButton();
            this.toolbtnLinkingMode = new System.Windows.Forms.ToolStripButton();
            this.toolbtnViewMode = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolbtnFindStations = new System.Windows.Forms.ToolStripButton();
            this.toollblStation = new System.Windows.Forms.ToolStripLabel();
            this.tooltxtStationId = new System.Windows.Forms.ToolStripTextBox();
            this.toolSepStation = new System.Windows.Forms.ToolStripSeparator();
            this.tooltxtStation = new System.Windows.Forms.ToolStripTextBox();
            this.toollblFindStations = new System.Windows.Forms.ToolStripLabel();
            this.tooltxtFindStations = new System.Windows.Forms.ToolStripTextBox();
            this.toolbtnAddModem = new System.Windows.Forms.ToolStripButton();
            this.toolbtnDeleteModem = new System.Windows.Forms.ToolStripButton();
            this.toolbtnMakeRoute = new System.Windows.Forms.ToolStripButton();
            this.tooldropbtnRouteType = new System.Windows.Forms.ToolStripDropDownButton();
            this.miSelectMainRoute = new System.Windows.Forms.ToolStripMenuItem();
            this.miSelectReserveRoute = new System.Windows.Forms.ToolStripMenuItem();
            this.toolbtnConfirmRoute = new System.Windows.Forms.ToolStripButton();
            this.toolTipStations = new System.Windows.Forms.ToolTip(this.components);
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.contextMenuBackground = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cntxSelectBackground = new System.Windows.Forms.ToolStripMenuItem();
            this.cntxClearBackground = new System.Windows.Forms.ToolStripMenuItem();
            this.cntxCutBackground = new System.Windows.Forms.ToolStripMenuItem();
            this.cntxBrightenBackground = new System.Windows.Forms.ToolStripMenuItem();
            this.cntxEditBackground = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripContainer.BottomToolStripPanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.splitContainerMain.Panel1.SuspendLayout();
            this.splitContainerMain.Panel2.SuspendLayout();
            this.splitContainerMain.SuspendLayout();
            this.contextMenuStations.SuspendLayout();
            this.menuStrip.SuspendLayout();
            this.toolStripMain.SuspendLayout();
            this.toolStripEdit.SuspendLayout();
            this.contextMenuBackground.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripContainer
            // 
            // 
            // toolStripContainer.BottomToolStripPanel
            // 
            this.toolStripContainer.BottomToolStripPanel.Controls.Add(this.statusStrip);
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Controls.Add(this.splitContainerMain);
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(918, 521);
            this.toolStripContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer.Name = "toolStripContainer";
            this.toolStripContainer.Size = new System.Drawing.Size(918, 617);
            this.toolStripContainer.TabIndex = 0;
            this.toolStripContainer.Text = "toolStripContainer1";
            // 
            // toolStripContainer.TopToolStripPanel
            // 
            this.toolStripContainer.TopToolStripPanel.Controls.Add(this.menuStrip);
            this.toolStripContainer.TopToolStripPanel.Controls.Add(this.toolStripMain);
            this.toolStripContainer.TopToolStripPanel.Controls.Add(this.toolStripEdit);
            // 
            // statusStrip
            // 
            this.statusStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toollblProlongedAction,
            this.toolpbProlongedAction,
            this.toollblInfo,
            this.toollblRouteInfo});
            this.statusStrip.Location = new System.Drawing.Point(0, 0);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(918, 22);
            this.statusStrip.TabIndex = 1;
            // 
            // toollblProlongedAction
            // 
            this.toollblProlongedAction.Name = "toollblProlongedAction";
            this.toollblProlongedAction.Size = new System.Drawing.Size(165, 17);
            this.toollblProlongedAction.Text = "Продолжительное действие:";
            this.toollblProlongedAction.Visible = false;
            // 
            // toolpbProlongedAction
            // 
            this.toolpbProlongedAction.MarqueeAnimationSpeed = 50;
            this.toolpbProlongedAction.Name = "toolpbProlongedAction";
            this.toolpbProlongedAction.Size = new System.Drawing.Size(250, 16);
            this.toolpbProlongedAction.Visible = false;
            // 
            // toollblInfo
            // 
            this.toollblInfo.Name = "toollblInfo";
            this.toollblInfo.Size = new System.Drawing.Size(130, 17);
            this.toollblInfo.Text = "Текущая информация";
            // 
            // toollblRouteInfo
            // 
            this.toollblRouteInfo.Name = "toollblRouteInfo";
            this.toollblRouteInfo.Size = new System.Drawing.Size(58, 17);
            this.toollblRouteInfo.Text = "маршрут";
            this.toollblRouteInfo.Visible = false;
            // 
            // splitContainerMain
            // 
            this.splitContainerMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainerMain.Location = new System.Drawing.Point(0, 0);
            this.splitContainerMain.Name = "splitContainerMain";
            // 
            // splitContainerMain.Panel1
            // 
            this.splitContainerMain.Panel1.Controls.Add(this.graphModemNet);
            // 
            // splitContainerMain.Panel2
            // 
            this.splitContainerMain.Panel2.Controls.Add(this.testMetersPollView);
            this.splitContainerMain.Size = new System.Drawing.Size(918, 521);
            this.splitContainerMain.SplitterDistance = 501;
            this.splitContainerMain.TabIndex = 0;
            // 
            // graphModemNet
            // 
            this.graphModemNet.AutoScroll = true;
            this.graphModemNet.BackColor = System.Drawing.SystemColors.Window;
            this.graphModemNet.BackgroundEdit = false;
            this.graphModemNet.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.graphModemNet.ContextMenuStrip = this.contextMenuStations;
            this.graphModemNet.Cursor = System.Windows.Forms.Cursors.Default;
            this.graphModemNet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.graphModemNet.EditEnabled = false;
            this.graphModemNet.EditMode = Zalvivia.UI.GraphViewEditMode.Selecting;
            this.graphModemNet.LabelsVisible = true;
            this.graphModemNet.Location = new System.Drawing.Point(0, 0);
            this.graphModemNet.Name = "graphModemNet";
            this.graphModemNet.Selected = null;
            this.graphModemNet.Size = new System.Drawing.Size(501, 521);
            this.graphModemNet.TabIndex = 0;
            this.graphModemNet.DoubleClick += new System.EventHandler(this.graphModemNet_DoubleClick);
            this.graphModemNet.KeyUp += new System.Windows.Forms.KeyEventHandler(this.graphModemNet_KeyUp);
            // 
            // contextMenuStations
            // 
            this.contextMenuStations.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolmnAddStation,
            this.cntxMakeStationBase,
            this.cntxSelectAll,
            this.toolmnDeleteStation,
            this.toolStripSeparator1,
            this.toolmnSetLinkCost,
            this.cntxRemoteSettings,
            this.cntxTestConnection,
            this.cntxBuildSiblings,
            this.cntxShowProperties,
            this.toolStripSeparator9,
            this.cntxStartEditBackground});
            this.contextMenuStations.Name = "contextMenuStations";
            this.contextMenuStations.Size = new System.Drawing.Size(255, 236);
            // 
            // toolmnAddStation
            // 
            this.toolmnAddStation.Image = global::Zalvivia.Enkm2AR.Config.Properties.Resources.modem1;
            this.toolmnAddStation.ImageTransparentColor = System.Drawing.Color.White;
            this.toolmnAddStation.Name = "toolmnAddStation";
            this.toolmnAddStation.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.M;
            this.toolmnAddStation.Size = new System.Drawing.Size(254, 22);
            this.toolmnAddStation.Text = "Добавить станцию...";
            // 
            // cntxMakeStationBase
            // 
            this.cntxMakeStationBase.Name = "cntxMakeStationBase";
            this.cntxMakeStationBase.Size = new System.Drawing.Size(254, 22);
            this.cntxMakeStationBase.Text = "Сделать базовой";
            // 
            // cntxSelectAll
            // 
            this.cntxSelectAll.Name = "cntxSelectAll";
            this.cntxSelectAll.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A;
            this.cntxSelectAll.Size = new System.Drawing.Size(254, 22);
            this.cntxSelectAll.Text = "Выделить все";
            // 
            // toolmnDeleteStation
            // 
            this.toolmnDeleteStation.Image = global::Zalvivia.Enkm2AR.Config.Properties.Resources.delet;
            this.toolmnDeleteStation.ImageTransparentColor = System.Drawing.Color.White;
            this.toolmnDeleteStation.Name = "toolmnDeleteStation";
            this.toolmnDeleteStation.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.toolmnDeleteStation.Size = new System.Drawing.Size(254, 22);
            this.toolmnDeleteStation.Text = "Удалить";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(251, 6);
            // 
            // toolmnSetLinkCost
            // 
            this.toolmnSetLinkCost.Image = global::Zalvivia.Enkm2AR.Config.Properties.Resources.link;
            this.toolmnSetLinkCost.ImageTransparentColor = System.Drawing.Color.White;
            this.toolmnSetLinkCost.Name = "toolmnSetLinkCost";
            this.toolmnSetLinkCost.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.L;
            this.toolmnSetLinkCost.Size = new System.Drawing.Size(254, 22);
            this.toolmnSetLinkCost.Text = "Задать уровень сигнала...";
            // 
            // cntxRemoteSettings
            // 
            this.cntxRemoteSettings.Name = "cntxRemoteSettings";
            this.cntxRemoteSettings.Size = new System.Drawing.Size(254, 22);
            this.cntxRemoteSettings.Text = "Удаленная настройка...";
            // 
            // cntxTestConnection
            // 
            this.cntxTestConnection.Name = "cntxTestConnection";
            this.cntxTestConnection.Size = new System.Drawing.Size(254, 22);
            this.cntxTestConnection.Text = "Проверить связь...";
            // 
            // cntxBuildSiblings
            // 
            this.cntxBuildSiblings.Name = "cntxBuildSiblings";
            this.cntxBuildSiblings.Size = new System.Drawing.Size(254, 22);
            this.cntxBuildSiblings.Text = "Поиск соседей...";
            // 
            // cntxShowProperties
            // 
            this.cntxShowProperties.Name = "cntxShowProperties";
            this.cntxShowProperties.Size = new System.Drawing.Size(254, 22);
            this.cntxShowProperties.Text = "Свойства...";
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(251, 6);
            // 
            // cntxStartEditBackground
            // 
            this.cntxStartEditBackground.Name = "cntxStartEditBackground";
            this.cntxStartEditBackground.Size = new System.Drawing.Size(254, 22);
            this.cntxStartEditBackground.Text = "Редактировать подложку";
            // 
            // testMetersPollView
            // 
            this.testMetersPollView.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.testMetersPollView.Controller = null;
            this.testMetersPollView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.testMetersPollView.Location = new System.Drawing.Point(0, 0);
            this.testMetersPollView.Name = "testMetersPollView";
            this.testMetersPollView.PollTimeout = 1000;
            this.testMetersPollView.ReadSerialNumbers = true;
            this.testMetersPollView.Size = new System.Drawing.Size(413, 521);
            this.testMetersPollView.TabIndex = 0;
            // 
            // menuStrip
            // 
            this.menuStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miConfiguration,
            this.miScheme,
            this.miActions,
            this.miHelp});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(918, 24);
            this.menuStrip.TabIndex = 1;
            this.menuStrip.Text = "menuStrip1";
            // 
            // miConfiguration
            // 
            this.miConfiguration.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miNewBaseStation,
            this.miDeleteBaseStation,
            this.miRenameConfig,
            this.toolStripSeparator4,
            this.miApplicationExit});
            this.miConfiguration.Name = "miConfiguration";
            this.miConfiguration.Size = new System.Drawing.Size(100, 20);
            this.miConfiguration.Text = "Конфигурация";
            // 
            // miNewBaseStation
            // 
            this.miNewBaseStation.Image = global::Zalvivia.Enkm2AR.Config.Properties.Resources.treenode_add16_h1;
            this.miNewBaseStation.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.miNewBaseStation.Name = "miNewBaseStation";
            this.miNewBaseStation.Size = new System.Drawing.Size(170, 22);
            this.miNewBaseStation.Text = "Создать...";
            // 
            // miDeleteBaseStation
            // 
            this.miDeleteBaseStation.Image = global::Zalvivia.Enkm2AR.Config.Properties.Resources.treenode_remove;
            this.miDeleteBaseStation.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.miDeleteBaseStation.Name = "miDeleteBaseStation";
            this.miDeleteBaseStation.Size = new System.Drawing.Size(170, 22);
            this.miDeleteBaseStation.Text = "Удалить";
            // 
            // miRenameConfig
            // 
            this.miRenameConfig.Image = global::Zalvivia.Enkm2AR.Config.Properties.Resources.edit;
            this.miRenameConfig.ImageTransparentColor = System.Drawing.Color.Red;
            this.miRenameConfig.Name = "miRenameConfig";
            this.miRenameConfig.Size = new System.Drawing.Size(170, 22);
            this.miRenameConfig.Text = "Переименовать...";
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(167, 6);
            // 
            // miApplicationExit
            // 
            this.miApplicationExit.Name = "miApplicationExit";
            this.miApplicationExit.Size = new System.Drawing.Size(170, 22);
            this.miApplicationExit.Text = "Выход";
            this.miApplicationExit.Click += new System.EventHandler(this.miApplicationExit_Click);
            // 
            // miScheme
            // 
            this.miScheme.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miSelectMode,
            this.miLinkingMode,
            this.miViewMode,
            this.miFindStations,
            this.toolStripSeparator5,
            this.miAddStation,
            this.miMakeStationBase,
            this.miMakeRoute,
            this.miConfirmRoute,
            this.miDelete,
            this.miDeleteAllLinks,
            this.toolStripSeparator8,
            this.miShowHideLabels,
            this.miBackground});
            this.miScheme.Name = "miScheme";
            this.miScheme.Size = new System.Drawing.Size(53, 20);
            this.miScheme.Text = "Схема";
            // 
            // miSelectMode
            // 
            this.miSelectMode.Image = global::Zalvivia.Enkm2AR.Config.Properties.Resources.arrow;
            this.miSelectMode.ImageTransparentColor = System.Drawing.Color.White;
            this.miSelectMode.Name = "miSelectMode";
            this.miSelectMode.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S;
            this.miSelectMode.Size = new System.Drawing.Size(231, 22);
            this.miSelectMode.Text = "Выбрать";
            // 
            // miLinkingMode
            // 
            this.miLinkingMode.Image = global::Zalvivia.Enkm2AR.Config.Properties.Resources.link;
            this.miLinkingMode.ImageTransparentColor = System.Drawing.Color.White;
            this.miLinkingMode.Name = "miLinkingMode";
            this.miLinkingMode.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.L;
            this.miLinkingMode.Size = new System.Drawing.Size(231, 22);
            this.miLinkingMode.Text = "Связать";
            // 
            // miViewMode
            // 
            this.miViewMode.Image = global::Zalvivia.Enkm2AR.Config.Properties.Resources.hand;
            this.miViewMode.ImageTransparentColor = System.Drawing.Color.White;
            this.miViewMode.Name = "miViewMode";
            this.miViewMode.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V;
            this.miViewMode.Size = new System.Drawing.Size(231, 22);
            this.miViewMode.Text = "Обзор";
            // 
            // miFindStations
            // 
            this.miFindStations.Image = global::Zalvivia.Enkm2AR.Config.Properties.Resources.search;
            this.miFindStations.Name = "miFindStations";
            this.miFindStations.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F;
            this.miFindStations.Size = new System.Drawing.Size(231, 22);
            this.miFindStations.Text = "Поиск";
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(228, 6);
            // 
            // miAddStation
            // 
            this.miAddStation.Image = global::Zalvivia.Enkm2AR.Config.Properties.Resources.modem1;
            this.miAddStation.ImageTransparentColor = System.Drawing.Color.White;
            this.miAddStation.Name = "miAddStation";
            this.miAddStation.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.M;
            this.miAddStation.Size = new System.Drawing.Size(231, 22);
            this.miAddStation.Text = "Добавить станцию...";
            // 
            // miMakeStationBase
            // 
            this.miMakeStationBase.Name = "miMakeStationBase";
            this.miMakeStationBase.Size = new System.Drawing.Size(231, 22);
            this.miMakeStationBase.Text = "Сделать базовой";
            // 
            // miMakeRoute
            // 
            this.miMakeRoute.Image = global::Zalvivia.Enkm2AR.Config.Properties.Resources.route2;
            this.miMakeRoute.ImageTransparentColor = System.Drawing.Color.White;
            this.miMakeRoute.Name = "miMakeRoute";
            this.miMakeRoute.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R;
            this.miMakeRoute.Size = new System.Drawing.Size(231, 22);
            this.miMakeRoute.Text = "Создать маршрут";
            // 
            // miConfirmRoute
            // 
            this.miConfirmRoute.Image = global::Zalvivia.Enkm2AR.Config.Properties.Resources.route2ok;
            this.miConfirmRoute.ImageTransparentColor = System.Drawing.Color.White;
            this.miConfirmRoute.Name = "miConfirmRoute";
            this.miConfirmRoute.Size = new System.Drawing.Size(231, 22);
            this.miConfirmRoute.Text = "Подтвердить";
            // 
            // miDelete
            // 
            this.miDelete.Image = global::Zalvivia.Enkm2AR.Config.Properties.Resources.delet;
            this.miDelete.ImageTransparentColor = System.Drawing.Color.White;
            this.miDelete.Name = "miDelete";
            this.miDelete.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.miDelete.Size = new System.Drawing.Size(231, 22);
            this.miDelete.Text = "Удалить станцию/связь";
            // 
            // miDeleteAllLinks
            // 
            this.miDeleteAllLinks.Name = "miDeleteAllLinks";
            this.miDeleteAllLinks.Size = new System.Drawing.Size(231, 22);
            this.miDeleteAllLinks.Text = "Удалить все связи";
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(228, 6);
            // 
            // miShowHideLabels
            // 
            this.miShowHideLabels.Name = "miShowHideLabels";
            this.miShowHideLabels.Size = new System.Drawing.Size(231, 22);
            this.miShowHideLabels.Text = "Надписи";
            // 
            // miBackground
            // 
            this.miBackground.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miSelectBackground,
            this.miClearBackground,
            this.miCutBackground,
            this.miBrightenBackground,
            this.miEditBackground});
            this.miBackground.Name = "miBackground";
            this.miBackground.Size = new System.Drawing.Size(231, 22);
            this.miBackground.Text = "Подложка";
            // 
            // miSelectBackground
            // 
            this.miSelectBackground.Name = "miSelectBackground";
            this.miSelectBackground.Size = new System.Drawing.Size(154, 22);
            this.miSelectBackground.Text = "Выбрать...";
            // 
            // miClearBackground
            // 
            this.miClearBackground.Name = "miClearBackground";
            this.miClearBackground.Size = new System.Drawing.Size(154, 22);
            this.miClearBackground.Text = "Удалить";
            // 
            // miCutBackground
            // 
            this.miCutBackground.Name = "miCutBackground";
            this.miCutBackground.Size = new System.Drawing.Size(154, 22);
            this.miCutBackground.Text = "Обрезать";
            // 
            // miBrightenBackground
            // 
            this.miBrightenBackground.Name = "miBrightenBackground";
            this.miBrightenBackground.Size = new System.Drawing.Size(154, 22);
            this.miBrightenBackground.Text = "Осветлить";
            // 
            // miEditBackground
            // 
            this.miEditBackground.Name = "miEditBackground";
            this.miEditBackground.Size = new System.Drawing.Size(154, 22);
            this.miEditBackground.Text = "Редактировать";
            // 
            // miActions
            // 
            this.miActions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miBuildEnvironment,
            this.miCalculateRoutes,
            this.miOpenRoutesTable,
            this.miWriteRoutes,
            this.miStop,
            this.miTestModem,
            this.toolStripSeparator6,
            this.miModemSettings,
            this.miWriteFirmware,
            this.miTestMetersPoll});
            this.miActions.Name = "miActions";
            this.miActions.Size = new System.Drawing.Size(58, 20);
            this.miActions.Text = "Модем";
            // 
            // miBuildEnvironment
            // 
            this.miBuildEnvironment.Image = global::Zalvivia.Enkm2AR.Config.Properties.Resources.search16_h;
            this.miBuildEnvironment.ImageTransparentColor = System.Drawing.Color.White;
            this.miBuildEnvironment.Name = "miBuildEnvironment";
            this.miBuildEnvironment.Size = new System.Drawing.Size(207, 22);
            this.miBuildEnvironment.Text = "Построить окружение...";
            // 
            // miCalculateRoutes
            // 
            this.miCalculateRoutes.Image = global::Zalvivia.Enkm2AR.Config.Properties.Resources.calc;
            this.miCalculateRoutes.ImageTransparentColor = System.Drawing.Color.White;
            this.miCalculateRoutes.Name = "miCalculateRoutes";
            this.miCalculateRoutes.Size = new System.Drawing.Size(207, 22);
            this.miCalculateRoutes.Text = "Пересчитать маршруты";
            // 
            // miOpenRoutesTable
            // 
            this.miOpenRoutesTable.Image = global::Zalvivia.Enkm2AR.Config.Properties.Resources.table_link;
            this.miOpenRoutesTable.Name = "miOpenRoutesTable";
            this.miOpenRoutesTable.Size = new System.Drawing.Size(207, 22);
            this.miOpenRoutesTable.Text = "Таблица маршрутов";
            // 
            // miWriteRoutes
            // 
            this.miWriteRoutes.Image = global::Zalvivia.Enkm2AR.Config.Properties.Resources.route;
            this.miWriteRoutes.ImageTransparentColor = System.Drawing.Color.White;
            this.miWriteRoutes.Name = "miWriteRoutes";
            this.miWriteRoutes.Size = new System.Drawing.Size(207, 22);
            this.miWriteRoutes.Text = "Записать маршруты";
            // 
            // miStop
            // 
            this.miStop.Image = global::Zalvivia.Enkm2AR.Config.Properties.Resources.stop;
            this.miStop.ImageTransparentColor = System.Drawing.Color.White;
            this.miStop.Name = "miStop";
            this.miStop.Size = new System.Drawing.Size(207, 22);
            this.miStop.Text = "Остановить";
            // 
            // miTestModem
            // 
            this.miTestModem.Name = "miTestModem";
            this.miTestModem.Size = new System.Drawing.Size(207, 22);
            this.miTestModem.Text = "Тест модема...";
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(204, 6);
            // 
            // miModemSettings
            // 
            this.miModemSettings.Image = global::Zalvivia.Enkm2AR.Config.Properties.Resources.plug;
            this.miModemSettings.ImageTransparentColor = System.Drawing.Color.White;
            this.miModemSettings.Name = "miModemSettings";
            this.miModemSettings.Size = new System.Drawing.Size(207, 22);
            this.miModemSettings.Text = "Настройки...";
            // 
            // miWriteFirmware
            // 
            this.miWriteFirmware.Image = global::Zalvivia.Enkm2AR.Config.Properties.Resources.chip;
            this.miWriteFirmware.ImageTransparentColor = System.Drawing.Color.White;
            this.miWriteFirmware.Name = "miWriteFirmware";
            this.miWriteFirmware.Size = new System.Drawing.Size(207, 22);
            this.miWriteFirmware.Text = "Записать прошивку...";
            // 
            // miTestMetersPoll
            // 
            this.miTestMetersPoll.Image = global::Zalvivia.Enkm2AR.Config.Properties.Resources.meter_check;
            this.miTestMetersPoll.ImageTransparentColor = System.Drawing.Color.White;
            this.miTestMetersPoll.Name = "miTestMetersPoll";
            this.miTestMetersPoll.Size = new System.Drawing.Size(207, 22);
            this.miTestMetersPoll.Text = "Тест опрос счетчиков...";
            // 
            // miHelp
            // 
            this.miHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miAbout});
            this.miHelp.Name = "miHelp";
            this.miHelp.Size = new System.Drawing.Size(24, 20);
            this.miHelp.Text = "?";
            // 
            // miAbout
            // 
            this.miAbout.Name = "miAbout";
            this.miAbout.Size = new System.Drawing.Size(158, 22);
            this.miAbout.Text = "О программе...";
            this.miAbout.Click += new System.EventHandler(this.miAbout_Click);
            // 
            // toolStripMain
            // 
            this.toolStripMain.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toollblCurrentScheme,
            this.toolcomboCurrentStation,
            this.toolbtnAddBaseStation,
            this.toolbtnDeleteStation,
            this.toolbtnRenameConfig,
            this.toolStripSeparator3,
            this.toolbtnModemSettings,
            this.toolbtnBuildModemNet,
            this.toolbtnCalcRoutes,
            this.toolbtnOpenRoutesTable,
            this.toolbtnWriteRoutes,
            this.toolbtnStop,
            this.toolStripSeparator7,
            this.toolbtnTestMetersPoll});
            this.toolStripMain.Location = new System.Drawing.Point(3, 24);
            this.toolStripMain.Name = "toolStripMain";
            this.toolStripMain.Size = new System.Drawing.Size(480, 25);
            this.toolStripMain.TabIndex = 0;
            this.toolStripMain.TabStop = true;
            // 
            // toollblCurrentScheme
            // 
            this.toollblCurrentScheme.Name = "toollblCurrentScheme";
            this.toollblCurrentScheme.Size = new System.Drawing.Size(44, 22);
            this.toollblCurrentScheme.Text = "Схема:";
            // 
            // toolcomboCurrentStation
            // 
            this.toolcomboCurrentStation.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.toolcomboCurrentStation.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.toolcomboCurrentStation.Name = "toolcomboCurrentStation";
            this.toolcomboCurrentStation.Size = new System.Drawing.Size(180, 25);
            // 
            // toolbtnAddBaseStation
            // 
            this.toolbtnAddBaseStation.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolbtnAddBaseStation.Image = global::Zalvivia.Enkm2AR.Config.Properties.Resources.treenode_add16_h1;
            this.toolbtnAddBaseStation.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolbtnAddBaseStation.Name = "toolbtnAddBaseStation";
            this.toolbtnAddBaseStation.Size = new System.Drawing.Size(23, 22);
            this.toolbtnAddBaseStation.Text = "Новая конфигурация";
            // 
            // toolbtnDeleteStation
            // 
            this.toolbtnDeleteStation.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolbtnDeleteStation.Image = global::Zalvivia.Enkm2AR.Config.Properties.Resources.treenode_remove;
            this.toolbtnDeleteStation.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolbtnDeleteStation.Name = "toolbtnDeleteStation";
            this.toolbtnDeleteStation.Size = new System.Drawing.Size(23, 22);
            this.toolbtnDeleteStation.Text = "Удалить текущую конфигурацию";
            // 
            // toolbtnRenameConfig
            // 
            this.toolbtnRenameConfig.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolbtnRenameConfig.Image = global::Zalvivia.Enkm2AR.Config.Properties.Resources.edit;
            this.toolbtnRenameConfig.ImageTransparentColor = System.Drawing.Color.Red;
            this.toolbtnRenameConfig.Name = "toolbtnRenameConfig";
            this.toolbtnRenameConfig.Size = new System.Drawing.Size(23, 22);
            this.toolbtnRenameConfig.Text = "Переименовать...";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // toolbtnModemSettings
            // 
            this.toolbtnModemSettings.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolbtnModemSettings.Image = global::Zalvivia.Enkm2AR.Config.Properties.Resources.plug;
            this.toolbtnModemSettings.ImageTransparentColor = System.Drawing.Color.White;
            this.toolbtnModemSettings.Name = "toolbtnModemSettings";
            this.toolbtnModemSettings.Size = new System.Drawing.Size(23, 22);
            this.toolbtnModemSettings.Text = "Настройки модема...";
            // 
            // toolbtnBuildModemNet
            // 
            this.toolbtnBuildModemNet.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolbtnBuildModemNet.Image = global::Zalvivia.Enkm2AR.Config.Properties.Resources.search16_h;
            this.toolbtnBuildModemNet.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolbtnBuildModemNet.Name = "toolbtnBuildModemNet";
            this.toolbtnBuildModemNet.Size = new System.Drawing.Size(23, 22);
            this.toolbtnBuildModemNet.Text = "Построить окружение модема...";
            // 
            // toolbtnCalcRoutes
            // 
            this.toolbtnCalcRoutes.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolbtnCalcRoutes.Image = global::Zalvivia.Enkm2AR.Config.Properties.Resources.calc;
            this.toolbtnCalcRoutes.ImageTransparentColor = System.Drawing.Color.White;
            this.toolbtnCalcRoutes.Name = "toolbtnCalcRoutes";
            this.toolbtnCalcRoutes.Size = new System.Drawing.Size(23, 22);
            this.toolbtnCalcRoutes.Text = "Пересчитать маршруты";
            // 
            // toolbtnOpenRoutesTable
            // 
            this.toolbtnOpenRoutesTable.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolbtnOpenRoutesTable.Image = global::Zalvivia.Enkm2AR.Config.Properties.Resources.table_link;
            this.toolbtnOpenRoutesTable.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolbtnOpenRoutesTable.Name = "toolbtnOpenRoutesTable";
            this.toolbtnOpenRoutesTable.Size = new System.Drawing.Size(23, 22);
            this.toolbtnOpenRoutesTable.Text = "Открыть таблицу маршрутов";
            // 
            // toolbtnWriteRoutes
            // 
            this.toolbtnWriteRoutes.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolbtnWriteRoutes.Image = global::Zalvivia.Enkm2AR.Config.Properties.Resources.route;
            this.toolbtnWriteRoutes.ImageTransparentColor = System.Drawing.Color.White;
            this.toolbtnWriteRoutes.Name = "toolbtnWriteRoutes";
            this.toolbtnWriteRoutes.Size = new System.Drawing.Size(23, 22);
            this.toolbtnWriteRoutes.Text = "Записать маршруты в модем";
            // 
            // toolbtnStop
            // 
            this.toolbtnStop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolbtnStop.Image = global::Zalvivia.Enkm2AR.Config.Properties.Resources.stop;
            this.toolbtnStop.ImageTransparentColor = System.Drawing.Color.White;
            this.toolbtnStop.Name = "toolbtnStop";
            this.toolbtnStop.Size = new System.Drawing.Size(23, 22);
            this.toolbtnStop.Text = "Остановить";
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
            // 
            // toolbtnTestMetersPoll
            // 
            this.toolbtnTestMetersPoll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolbtnTestMetersPoll.Image = global::Zalvivia.Enkm2AR.Config.Properties.Resources.meter_check;
            this.toolbtnTestMetersPoll.ImageTransparentColor = System.Drawing.Color.White;
            this.toolbtnTestMetersPoll.Name = "toolbtnTestMetersPoll";
            this.toolbtnTestMetersPoll.Size = new System.Drawing.Size(23, 22);
            this.toolbtnTestMetersPoll.Text = "Тест опрос счетчиков...";
            // 
            // toolStripEdit
            // 
            this.toolStripEdit.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStripEdit.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolbtnSelectMode,
            this.toolbtnLinkingMode,
            this.toolbtnViewMode,
            this.toolStripSeparator2,
            this.toolbtnFindStations,
            this.toollblStation,
            this.tooltxtStationId,
            this.toolSepStation,
            this.tooltxtStation,
            this.toollblFindStations,
            this.tooltxtFindStations,
            this.toolbtnAddModem,
            this.toolbtnDeleteModem,
            this.toolbtnMakeRoute,
            this.tooldropbtnRouteType,
            this.toolbtnConfirmRoute});
            this.toolStripEdit.Location = new System.Drawing.Point(3, 49);
            this.toolStripEdit.Name = "toolStripEdit";
            this.toolStripEdit.Size = new System.Drawing.Size(418, 25);
            this.toolStripEdit.TabIndex = 2;
            // 
            // toolbtnSelectMode
            // 
            this.toolbtnSelectMode.Checked = true;
            this.toolbtnSelectMode.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolbtnSelectMode.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolbtnSelectMode.Image = global::Zalvivia.Enkm2AR.Config.Properties.Resources.arrow;
            this.toolbtnSelectMode.ImageTransparentColor = System.Drawing.Color.White;
            this.toolbtnSelectMode.Name = "toolbtnSelectMode";
            this.toolbtnSelectMode.Size = new System.Drawing.Size(23, 22);
            this.toolbtnSelectMode.Text = "Выбрать (Ctrl + S)";
            // 
            // toolbtnLinkingMode
            // 
            this.toolbtnLinkingMode.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolbtnLinkingMode.Image = global::Zalvivia.Enkm2AR.Config.Properties.Resources.link;
            this.toolbtnLinkingMode.ImageTransparentColor = System.Drawing.Color.White;
            this.toolbtnLinkingMode.Name = "toolbtnLinkingMode";
            this.toolbtnLinkingMode.Size = new System.Drawing.Size(23, 22);
            this.toolbtnLinkingMode.Text = "Связать (Ctrl + L)";
            // 
            // toolbtnViewMode
            // 
            this.toolbtnViewMode.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolbtnViewMode.Image = global::Zalvivia.Enkm2AR.Config.Properties.Resources.hand;
            this.toolbtnViewMode.ImageTransparentColor = System.Drawing.Color.White;
            this.toolbtnViewMode.Name = "toolbtnViewMode";
            this.toolbtnViewMode.Size = new System.Drawing.Size(23, 22);
            this.toolbtnViewMode.Text = "Обзор (Ctrl + V)";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // toolbtnFindStations
            // 
            this.toolbtnFindStations.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolbtnFindStations.Image = global::Zalvivia.Enkm2AR.Config.Properties.Resources.search;
            this.toolbtnFindStations.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolbtnFindStations.Name = "toolbtnFindStations";
            this.toolbtnFindStations.Size = new System.Drawing.Size(23, 22);
            this.toolbtnFindStations.Text = "Поиск";
            // 
            // toollblStation
            // 
            this.toollblStation.Name = "toollblStation";
            this.toollblStation.Size = new System.Drawing.Size(56, 22);
            this.toollblStation.Text = "Станция:";
            // 
            // tooltxtStationId
            // 
            this.tooltxtStationId.BackColor = System.Drawing.SystemColors.Window;
            this.tooltxtStationId.Name = "tooltxtStationId";
            this.tooltxtStationId.ReadOnly = true;
            this.tooltxtStationId.Size = new System.Drawing.Size(50, 25);
            this.tooltxtStationId.KeyDown += new System.Windows.Forms.KeyEventHandler(this.station_KeyDown);
            this.tooltxtStationId.Validating += new System.ComponentModel.CancelEventHandler(this.tooltxtStationId_Validating);
            this.tooltxtStationId.Validated += new System.EventHandler(this.station_Validated);
            // 
            // toolSepStation
            // 
            this.toolSepStation.Name = "toolSepStation";
            this.toolSepStation.Size = new System.Drawing.Size(6, 25);
            // 
            // tooltxtStation
            // 
            this.tooltxtStation.BackColor = System.Drawing.SystemColors.Window;
            this.tooltxtStation.Name = "tooltxtStation";
            this.tooltxtStation.ReadOnly = true;
            this.tooltxtStation.Size = new System.Drawing.Size(100, 25);
            this.tooltxtStation.KeyDown += new System.Windows.Forms.KeyEventHandler(this.station_KeyDown);
            this.tooltxtStation.Validating += new System.ComponentModel.CancelEventHandler(this.tooltxtStation_Validating);
            // 
            // toollblFindStations
            // 
            this.toollblFindStations.Name = "toollblFindStations";
            this.toollblFindStations.Size = new System.Drawing.Size(45, 22);
            this.toollblFindStations.Text = "Поиск:";
            this.toollblFindStations.Visible = false;
            // 
            // tooltxtFindStations
            // 
            this.tooltxtFindStations.Name = "tooltxtFindStations";
            this.tooltxtFindStations.Size = new System.Drawing.Size(168, 25);
            this.tooltxtFindStations.Visible = false;
            this.tooltxtFindStations.TextChanged += new System.EventHandler(this.tooltxtFindStations_TextChanged);
            // 
            // toolbtnAddModem
            // 
            this.toolbtnAddModem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolbtnAddModem.Image = global::Zalvivia.Enkm2AR.Config.Properties.Resources.modem1;
            this.toolbtnAddModem.ImageTransparentColor = System.Drawing.Color.White;
            this.toolbtnAddModem.Name = "toolbtnAddModem";
            this.toolbtnAddModem.Size = new System.Drawing.Size(23, 22);
            this.toolbtnAddModem.Text = "Создать";
            // 
            // toolbtnDeleteModem
            // 
            this.toolbtnDeleteModem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolbtnDeleteModem.Image = global::Zalvivia.Enkm2AR.Config.Properties.Resources.delet;
            this.toolbtnDeleteModem.ImageTransparentColor = System.Drawing.Color.White;
            this.toolbtnDeleteModem.Name = "toolbtnDeleteModem";
            this.toolbtnDeleteModem.Size = new System.Drawing.Size(23, 22);
            this.toolbtnDeleteModem.Text = "Удалить";
            // 
            // toolbtnMakeRoute
            // 
            this.toolbtnMakeRoute.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolbtnMakeRoute.Image = global::Zalvivia.Enkm2AR.Config.Properties.Resources.route2;
            this.toolbtnMakeRoute.ImageTransparentColor = System.Drawing.Color.White;
            this.toolbtnMakeRoute.Name = "toolbtnMakeRoute";
            this.toolbtnMakeRoute.Size = new System.Drawing.Size(23, 22);
            this.toolbtnMakeRoute.Text = "Создать маршрут";
            // 
            // tooldropbtnRouteType
            // 
            this.tooldropbtnRouteType.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tooldropbtnRouteType.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miSelectMainRoute,
            this.miSelectReserveRoute});
            this.tooldropbtnRouteType.ImageTransparentColor = System.Drawing.Color.White;
            this.tooldropbtnRouteType.Name = "tooldropbtnRouteType";
            this.tooldropbtnRouteType.Size = new System.Drawing.Size(76, 22);
            this.tooldropbtnRouteType.Text = "Основной";
            this.tooldropbtnRouteType.Visible = false;
            // 
            // miSelectMainRoute
            // 
            this.miSelectMainRoute.Checked = true;
            this.miSelectMainRoute.CheckState = System.Windows.Forms.CheckState.Checked;
            this.miSelectMainRoute.Name = "miSelectMainRoute";
            this.miSelectMainRoute.Size = new System.Drawing.Size(134, 22);
            this.miSelectMainRoute.Text = "Основной";
            this.miSelectMainRoute.Click += new System.EventHandler(this.miSelectMainRoute_Click);
            // 
            // miSelectReserveRoute
            // 
            this.miSelectReserveRoute.Name = "miSelectReserveRoute";
            this.miSelectReserveRoute.Size = new System.Drawing.Size(134, 22);
            this.miSelectReserveRoute.Text = "Резервный";
            this.miSelectReserveRoute.Click += new System.EventHandler(this.miSelectReserveRoute_Click);
            // 
            // toolbtnConfirmRoute
            // 
            this.toolbtnConfirmRoute.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolbtnConfirmRoute.Image = global::Zalvivia.Enkm2AR.Config.Properties.Resources.route2ok;
            this.toolbtnConfirmRoute.ImageTransparentColor = System.Drawing.Color.White;
            this.toolbtnConfirmRoute.Name = "toolbtnConfirmRoute";
            this.toolbtnConfirmRoute.Size = new System.Drawing.Size(23, 22);
            this.toolbtnConfirmRoute.Text = "Подтвердить";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // contextMenuBackground
            // 
            this.contextMenuBackground.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cntxSelectBackground,
            this.cntxClearBackground,
            this.cntxCutBackground,
            this.cntxBrightenBackground,
            this.cntxEditBackground});
            this.contextMenuBackground.Name = "contextMenuBackground";
            this.contextMenuBackground.Size = new System.Drawing.Size(132, 114);
            // 
            // cntxSelectBackground
            // 
            this.cntxSelectBackground.Name = "cntxSelectBackground";
            this.cntxSelectBackground.Size = new System.Drawing.Size(131, 22);
            this.cntxSelectBackground.Text = "Выбрать...";
            // 
            // cntxClearBackground
            // 
            this.cntxClearBackground.Name = "cntxClearBackground";
            this.cntxClearBackground.Size = new System.Drawing.Size(131, 22);
            this.cntxClearBackground.Text = "Удалить";
            // 
            // cntxCutBackground
            // 
            this.cntxCutBackground.Name = "cntxCutBackground";
            this.cntxCutBackground.Size = new System.Drawing.Size(131, 22);
            this.cntxCutBackground.Text = "Обрезать";
            // 
            // cntxBrightenBackground
            // 
            this.cntxBrightenBackground.Name = "cntxBrightenBackground";
            this.cntxBrightenBackground.Size = new System.Drawing.Size(131, 22);
            this.cntxBrightenBackground.Text = "Осветлить";
            // 
            // cntxEditBackground
            // 
            this.cntxEditBackground.Name = "cntxEditBackground";
            this.cntxEditBackground.Size = new System.Drawing.Size(131, 22);
            this.cntxEditBackground.Text = "Закрепить";
            // 
            // Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(918, 617);
            this.Controls.Add(this.toolStripContainer);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(800, 100);
            this.Name = "Main";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Конфигуратор ЭНКМ-2-AR";
            this.Load += new System.EventHandler(this.Main_Load);
            this.Shown += new System.EventHandler(this.Main_Shown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Main_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Main_FormClosing);
            this.toolStripContainer.BottomToolStripPanel.ResumeLayout(false);
            this.toolStripContainer.BottomToolStripPanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer.TopToolStripPanel.PerformLayout();
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.splitContainerMain.Panel1.ResumeLayout(false);
            this.splitContainerMain.Panel2.ResumeLayout(false);
            this.splitContainerMain.ResumeLayout(false);
            this.contextMenuStations.ResumeLayout(false);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.toolStripMain.ResumeLayout(false);
            this.toolStripMain.PerformLayout();
            this.toolStripEdit.ResumeLayout(false);
            this.toolStripEdit.PerformLayout();
            this.contextMenuBackground.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ToolStripContainer toolStripContainer;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStrip toolStripMain;
        private System.Windows.Forms.SplitContainer splitContainerMain;
        private Zalvivia.UI.GraphView graphModemNet;
        private System.Windows.Forms.ToolStripButton toolbtnAddBaseStation;
        private System.Windows.Forms.ToolStripButton toolbtnBuildModemNet;
        private System.Windows.Forms.ToolStripLabel toollblCurrentScheme;
        private System.Windows.Forms.ToolStripComboBox toolcomboCurrentStation;
        private System.Windows.Forms.ToolStripButton toolbtnModemSettings;
        private System.Windows.Forms.ToolStripButton toolbtnDeleteStation;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripStatusLabel toollblInfo;
        private System.Windows.Forms.ContextMenuStrip contextMenuStations;
        private System.Windows.Forms.ToolStripMenuItem toolmnAddStation;
        private System.Windows.Forms.ToolStripMenuItem toolmnDeleteStation;
        private System.Windows.Forms.ToolStripMenuItem toolmnSetLinkCost;
        private System.Windows.Forms.ToolTip toolTipStations;
        private System.Windows.Forms.ToolStripButton toolbtnCalcRoutes;
        private System.Windows.Forms.ToolStripStatusLabel toollblProlongedAction;
        private System.Windows.Forms.ToolStripProgressBar toolpbProlongedAction;
        private System.Windows.Forms.ToolStripButton toolbtnStop;
        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem miConfiguration;
        private System.Windows.Forms.ToolStripMenuItem miNewBaseStation;
        private System.Windows.Forms.ToolStripMenuItem miDeleteBaseStation;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem miApplicationExit;
        private System.Windows.Forms.ToolStripMenuItem miActions;
        private System.Windows.Forms.ToolStripMenuItem miCalculateRoutes;
        private System.Windows.Forms.ToolStripMenuItem miBuildEnvironment;
        private System.Windows.Forms.ToolStripMenuItem miStop;
        private System.Windows.Forms.ToolStripMenuItem miScheme;
        private System.Windows.Forms.ToolStripMenuItem miSelectMode;
        private System.Windows.Forms.ToolStripMenuItem miLinkingMode;
        private System.Windows.Forms.ToolStripMenuItem miViewMode;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem miAddStation;
        private System.Windows.Forms.ToolStripMenuItem miDelete;
        private System.Windows.Forms.ToolStripButton toolbtnWriteRoutes;
        private System.Windows.Forms.ToolStripMenuItem miWriteRoutes;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem miModemSettings;
        private System.Windows.Forms.ToolStripMenuItem miWriteFirmware;
        private System.Windows.Forms.ToolStripButton toolbtnRenameConfig;
        private System.Windows.Forms.ToolStripMenuItem miRenameConfig;
        private System.Windows.Forms.ToolStripStatusLabel toollblRouteInfo;
        private System.Windows.Forms.ToolStripMenuItem miMakeRoute;
        private System.Windows.Forms.ToolStripMenuItem miConfirmRoute;
        private System.Windows.Forms.ToolStripButton toolbtnOpenRoutesTable;
        private System.Windows.Forms.ToolStripMenuItem miOpenRoutesTable;
        private System.Windows.Forms.ToolStripMenuItem cntxRemoteSettings;
        private System.Windows.Forms.ToolStripMenuItem miFindStations;
        private System.Windows.Forms.ToolStripMenuItem cntxSelectAll;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStrip toolStripEdit;
        private System.Windows.Forms.ToolStripButton toolbtnSelectMode;
        private System.Windows.Forms.ToolStripButton toolbtnLinkingMode;
        private System.Windows.Forms.ToolStripButton toolbtnViewMode;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolbtnFindStations;
        private System.Windows.Forms.ToolStripLabel toollblStation;
        private System.Windows.Forms.ToolStripTextBox tooltxtStationId;
        private System.Windows.Forms.ToolStripSeparator toolSepStation;
        private System.Windows.Forms.ToolStripTextBox tooltxtStation;
        private System.Windows.Forms.ToolStripLabel toollblFindStations;
        private System.Windows.Forms.ToolStripTextBox tooltxtFindStations;
        private System.Windows.Forms.ToolStripButton toolbtnAddModem;
        private System.Windows.Forms.ToolStripButton toolbtnMakeRoute;
        private System.Windows.Forms.ToolStripDropDownButton tooldropbtnRouteType;
        private System.Windows.Forms.ToolStripMenuItem miSelectMainRoute;
        private System.Windows.Forms.ToolStripMenuItem miSelectReserveRoute;
        private System.Windows.Forms.ToolStripButton toolbtnConfirmRoute;
        private System.Windows.Forms.ToolStripButton toolbtnDeleteModem;
        private System.Windows.Forms.ToolStripMenuItem cntxTestConnection;
        private System.Windows.Forms.ToolStripMenuItem miHelp;
        private System.Windows.Forms.ToolStripMenuItem miAbout;
        private System.Windows.Forms.ToolStripButton toolbtnTestMetersPoll;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem miTestMetersPoll;
        private System.Windows.Forms.ToolStripMenuItem cntxMakeStationBase;
        private System.Windows.Forms.ToolStripMenuItem miMakeStationBase;
        private System.Windows.Forms.ToolStripMenuItem miTestModem;
        private System.Windows.Forms.ToolStripMenuItem cntxShowProperties;
        private System.Windows.Forms.ToolStripMenuItem cntxBuildSiblings;
        private Zalvivia.Enkm2AR.Config.Presentation.Routing.TestMetersPollView testMetersPollView;
        private System.Windows.Forms.ToolStripMenuItem miShowHideLabels;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ToolStripMenuItem miDeleteAllLinks;
        private System.Windows.Forms.ToolStripMenuItem miBackground;
        private System.Windows.Forms.ToolStripMenuItem miSelectBackground;
        private System.Windows.Forms.ToolStripMenuItem miClearBackground;
        private System.Windows.Forms.ToolStripMenuItem miEditBackground;
        private System.Windows.Forms.ContextMenuStrip contextMenuBackground;
        private System.Windows.Forms.ToolStripMenuItem cntxSelectBackground;
        private System.Windows.Forms.ToolStripMenuItem cntxClearBackground;
        private System.Windows.Forms.ToolStripMenuItem cntxEditBackground;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem cntxStartEditBackground;
        private System.Windows.Forms.ToolStripMenuItem miCutBackground;
        private System.Windows.Forms.ToolStripMenuItem cntxCutBackground;
        private System.Windows.Forms.ToolStripMenuItem miBrightenBackground;
        private System.Windows.Forms.ToolStripMenuItem cntxBrightenBackground;
    }
}
