namespace Zalvivia.Enkm2AR.Config.Presentation.Routing
{
	partial class RoutesTableView
	{
		private System.ComponentModel.IContainer components;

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RoutesTableView));
			this.toolStrip = new System.Windows.Forms.ToolStrip();
			this.tooldropbtnRouteType = new System.Windows.Forms.ToolStripDropDownButton();
			this.miMain = new System.Windows.Forms.ToolStripMenuItem();
			this.miReserve = new System.Windows.Forms.ToolStripMenuItem();
			this.toolbtnRefresh = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.toolbtnOpen = new System.Windows.Forms.ToolStripButton();
			this.toolbtnSave = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolbtnRead = new System.Windows.Forms.ToolStripButton();
			this.toolbtnWrite = new System.Windows.Forms.ToolStripButton();
			this.toolbtnStop = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.toolbtnTopMost = new System.Windows.Forms.ToolStripButton();
			this.gridRoutes = new System.Windows.Forms.DataGridView();
			this.colAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colId0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colId1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colId2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colId3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.statusStrip = new System.Windows.Forms.StatusStrip();
			this.toollblAction = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolpbActionProgress = new System.Windows.Forms.ToolStripProgressBar();
			this.toollblState = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStrip.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridRoutes)).BeginInit();
			this.statusStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolStrip
			// 
			this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tooldropbtnRouteType,
			this.toolbtnRefresh,
			this.toolStripSeparator2,
			this.toolbtnOpen,
			this.toolbtnSave,
			this.toolStripSeparator1,
			this.toolbtnRead,
			this.toolbtnWrite,
			this.toolbtnStop,
			this.toolStripSeparator3,
			this.toolbtnTopMost});
			this.toolStrip.Location = new System.Drawing.Point(0, 0);
			this.toolStrip.Name = "toolStrip";
			this.toolStrip.Size = new System.Drawing.Size(411, 25);
			this.toolStrip.TabIndex = 0;
			this.toolStrip.Text = "Панель инструментов";
			// 
			// tooldropbtnRouteType
			// 
			this.tooldropbtnRouteType.AutoSize = false;
			this.tooldropbtnRouteType.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.tooldropbtnRouteType.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.miMain,
			this.miReserve});
			this.tooldropbtnRouteType.Image = ((System.Drawing.Image)(resources.GetObject("tooldropbtnRouteType.Image")));
			this.tooldropbtnRouteType.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tooldropbtnRouteType.Name = "tooldropbtnRouteType";
			this.tooldropbtnRouteType.Size = new System.Drawing.Size(95, 22);
			this.tooldropbtnRouteType.Text = "Таблица";
			// 
			// miMain
			// 
			this.miMain.Name = "miMain";
			this.miMain.Size = new System.Drawing.Size(130, 22);
			this.miMain.Text = "Основная";
			this.miMain.Click += new System.EventHandler(this.miMain_Click);
			// 
			// miReserve
			// 
			this.miReserve.Name = "miReserve";
			this.miReserve.Size = new System.Drawing.Size(130, 22);
			this.miReserve.Text = "Резервная";
			this.miReserve.Click += new System.EventHandler(this.miReserve_Click);
			// 
			// toolbtnRefresh
			// 
			this.toolbtnRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolbtnRefresh.Image = global::Zalvivia.Enkm2AR.Config.Properties.Resources.refresh;
			this.toolbtnRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolbtnRefresh.Name = "toolbtnRefresh";
			this.toolbtnRefresh.Size = new System.Drawing.Size(23, 22);
			this.toolbtnRefresh.Text = "Обновить";
			this.toolbtnRefresh.Click += new System.EventHandler(this.toolbtnRefresh_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
			// 
			// toolbtnOpen
			// 
			this.toolbtnOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolbtnOpen.Image = global::Zalvivia.Enkm2AR.Config.Properties.Resources.folder_open16_h;
			this.toolbtnOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolbtnOpen.Name = "toolbtnOpen";
			this.toolbtnOpen.Size = new System.Drawing.Size(23, 22);
			this.toolbtnOpen.Text = "Открыть...";
			this.toolbtnOpen.Click += new System.EventHandler(this.toolbtnOpen_Click);
			// 
			// toolbtnSave
			// 
			this.toolbtnSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolbtnSave.Image = global::Zalvivia.Enkm2AR.Config.Properties.Resources.save16_h;
			this.toolbtnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolbtnSave.Name = "toolbtnSave";
			this.toolbtnSave.Size = new System.Drawing.Size(23, 22);
			this.toolbtnSave.Text = "Сохранить";
			this.toolbtnSave.Click += new System.EventHandler(this.toolbtnSave_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// toolbtnRead
			// 
			this.toolbtnRead.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolbtnRead.Image = global::Zalvivia.Enkm2AR.Config.Properties.Resources.modem_read;
			this.toolbtnRead.ImageTransparentColor = System.Drawing.Color.White;
			this.toolbtnRead.Name = "toolbtnRead";
			this.toolbtnRead.Size = new System.Drawing.Size(23, 22);
			this.toolbtnRead.Text = "Прочитать с модема";
			// 
			// toolbtnWrite
			// 
			this.toolbtnWrite.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolbtnWrite.Image = global::Zalvivia.Enkm2AR.Config.Properties.Resources.modem_write;
			this.toolbtnWrite.ImageTransparentColor = System.Drawing.Color.White;
			this.toolbtnWrite.Name = "toolbtnWrite";
			this.toolbtnWrite.Size = new System.Drawing.Size(23, 22);
			this.toolbtnWrite.Text = "Записать в модем";
			// 
			// toolbtnStop
			// 
			this.toolbtnStop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolbtnStop.Image = global::Zalvivia.Enkm2AR.Config.Properties.Resources.stop;
			this.toolbtnStop.ImageTransparentColor = System.Drawing.Color.White;
			this.toolbtnStop.Name = "toolbtnStop";
			this.toolbtnStop.Size = new System.Drawing.Size(23, 22);
			this.toolbtnStop.Text = "Отменить";
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
			// 
			// toolbtnTopMost
			// 
			this.toolbtnTopMost.Checked = true;
			this.toolbtnTopMost.CheckOnClick = true;
			this.toolbtnTopMost.CheckState = System.Windows.Forms.CheckState.Checked;
			this.toolbtnTopMost.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolbtnTopMost.Image = global::Zalvivia.Enkm2AR.Config.Properties.Resources.attach;
			this.toolbtnTopMost.ImageTransparentColor = System.Drawing.Color.White;
			this.toolbtnTopMost.Name = "toolbtnTopMost";
			this.toolbtnTopMost.Size = new System.Drawing.Size(23, 22);
			this.toolbtnTopMost.Text = "Поверх всех окон";
			this.toolbtnTopMost.Click += new System.EventHandler(this.toolbtnTopMost_Click);
			// 
			// gridRoutes
			// 
			this.gridRoutes.AllowUserToAddRows = false;
			this.gridRoutes.AllowUserToDeleteRows = false;
			this.gridRoutes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.gridRoutes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.gridRoutes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.colAddress,
			this.colId0,
			this.colId1,
			this.colId2,
			this.colId3});
			this.gridRoutes.Location = new System.Drawing.Point(0, 24);
			this.gridRoutes.Name = "gridRoutes";
			this.gridRoutes.ReadOnly = true;
			this.gridRoutes.Size = new System.Drawing.Size(411, 320);
			this.gridRoutes.TabIndex = 1;
			// 
			// colAddress
			// 
			this.colAddress.DataPropertyName = "address";
			this.colAddress.HeaderText = "Адрес";
			this.colAddress.Name = "colAddress";
			this.colAddress.ReadOnly = true;
			this.colAddress.Width = 70;
			// 
			// colId0
			// 
			this.colId0.DataPropertyName = "id0";
			this.colId0.HeaderText = "L0";
			this.colId0.Name = "colId0";
			this.colId0.ReadOnly = true;
			this.colId0.Width = 70;
			// 
			// colId1
			// 
			this.colId1.DataPropertyName = "id1";
			this.colId1.HeaderText = "L1";
			this.colId1.Name = "colId1";
			this.colId1.ReadOnly = true;
			this.colId1.Width = 70;
			// 
			// colId2
			// 
			this.colId2.DataPropertyName = "id2";
			this.colId2.HeaderText = "L2";
			this.colId2.Name = "colId2";
			this.colId2.ReadOnly = true;
			this.colId2.Width = 70;
			// 
			// colId3
			// 
			this.colId3.DataPropertyName = "id3";
			this.colId3.HeaderText = "L3";
			this.colId3.Name = "colId3";
			this.colId3.ReadOnly = true;
			this.colId3.Width = 70;
			// 
			// openFileDialog
			// 
			this.openFileDialog.DefaultExt = "xml";
			this.openFileDialog.Filter = "Файлы XML|*.xml";
			this.openFileDialog.Title = "Открыть";
			// 
			// saveFileDialog
			// 
			this.saveFileDialog.DefaultExt = "xml";
			this.saveFileDialog.Filter = "Файлы XML|*.xml";
			this.saveFileDialog.Title = "Сохранить";
			// 
			// statusStrip
			// 
			this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toollblAction,
			this.toolpbActionProgress,
			this.toollblState});
			this.statusStrip.Location = new System.Drawing.Point(0, 344);
			this.statusStrip.Name = "statusStrip";
			this.statusStrip.Size = new System.Drawing.Size(411, 22);
			this.statusStrip.TabIndex = 2;
			// 
			// toollblAction
			// 
			this.toollblAction.Name = "toollblAction";
			this.toollblAction.Size = new System.Drawing.Size(61, 17);
			this.toollblAction.Text = "Действие:";
			this.toollblAction.Visible = false;
			// 
			// toolpbActionProgress
			// 
			this.toolpbActionProgress.Name = "toolpbActionProgress";
			this.toolpbActionProgress.Size = new System.Drawing.Size(280, 16);
			this.toolpbActionProgress.Visible = false;
			// 
			// toollblState
			// 
			this.toollblState.Name = "toollblState";
			this.toollblState.Size = new System.Drawing.Size(17, 17);
			this.toollblState.Text = "%";
			this.toollblState.Visible = false;
			// 
			// RoutesTableView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(411, 366);
			this.Controls.Add(this.statusStrip);
			this.Controls.Add(this.gridRoutes);
			this.Controls.Add(this.toolStrip);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "RoutesTableView";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Таблица маршрутов";
			this.TopMost = true;
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.RoutesTableView_FormClosed);
			this.toolStrip.ResumeLayout(false);
			this.toolStrip.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridRoutes)).EndInit();
			this.statusStrip.ResumeLayout(false);
			this.statusStrip.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.ToolStrip toolStrip;
		private System.Windows.Forms.DataGridView gridRoutes;
		private System.Windows.Forms.ToolStripButton toolbtnOpen;
		private System.Windows.Forms.ToolStripButton toolbtnSave;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton toolbtnRead;
		private System.Windows.Forms.ToolStripButton toolbtnRefresh;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripButton toolbtnWrite;
		private System.Windows.Forms.ToolStripDropDownButton tooldropbtnRouteType;
		private System.Windows.Forms.ToolStripMenuItem miMain;
		private System.Windows.Forms.ToolStripMenuItem miReserve;
		private System.Windows.Forms.ToolStripButton toolbtnTopMost;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.DataGridViewTextBoxColumn colAddress;
		private System.Windows.Forms.DataGridViewTextBoxColumn colId0;
		private System.Windows.Forms.DataGridViewTextBoxColumn colId1;
		private System.Windows.Forms.DataGridViewTextBoxColumn colId2;
		private System.Windows.Forms.DataGridViewTextBoxColumn colId3;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private System.Windows.Forms.SaveFileDialog saveFileDialog;
		private System.Windows.Forms.StatusStrip statusStrip;
		private System.Windows.Forms.ToolStripStatusLabel toollblAction;
		private System.Windows.Forms.ToolStripProgressBar toolpbActionProgress;
		private System.Windows.Forms.ToolStripStatusLabel toollblState;
		private System.Windows.Forms.ToolStripButton toolbtnStop;
	}
}
