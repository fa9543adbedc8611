namespace Zalvivia.Enkm2AR.Config.Presentation.Routing
{
    partial class TestMetersPollView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TestMetersPollView));
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.toolbtnStart = new System.Windows.Forms.ToolStripButton();
            this.toolbtnStop = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolbtnReadSerials = new System.Windows.Forms.ToolStripButton();
            this.toollblTimeout = new System.Windows.Forms.ToolStripLabel();
            this.tooltxtTimeout = new System.Windows.Forms.ToolStripTextBox();
            this.tsbtnSave = new System.Windows.Forms.ToolStripButton();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.gridMeters = new System.Windows.Forms.DataGridView();
            this.colStation = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDescr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMeterId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSerial = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colState = new System.Windows.Forms.DataGridViewImageColumn();
            this.colStateBool = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cntxTestStation = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridMeters)).BeginInit();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolbtnStart,
            this.toolbtnStop,
            this.toolStripSeparator1,
            this.toolbtnReadSerials,
            this.toollblTimeout,
            this.tooltxtTimeout,
            this.tsbtnSave});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(361, 25);
            this.toolStrip.TabIndex = 2;
            this.toolStrip.Text = "toolStrip1";
            // 
            // toolbtnStart
            // 
            this.toolbtnStart.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolbtnStart.Image = global::Zalvivia.Enkm2AR.Config.Properties.Resources.start;
            this.toolbtnStart.ImageTransparentColor = System.Drawing.Color.White;
            this.toolbtnStart.Name = "toolbtnStart";
            this.toolbtnStart.Size = new System.Drawing.Size(23, 22);
            this.toolbtnStart.Text = "Старт";
            // 
            // toolbtnStop
            // 
            this.toolbtnStop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolbtnStop.Image = global::Zalvivia.Enkm2AR.Config.Properties.Resources.stop;
            this.toolbtnStop.ImageTransparentColor = System.Drawing.Color.White;
            this.toolbtnStop.Name = "toolbtnStop";
            this.toolbtnStop.Size = new System.Drawing.Size(23, 22);
            this.toolbtnStop.Text = "Стоп";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolbtnReadSerials
            // 
            this.toolbtnReadSerials.Checked = true;
            this.toolbtnReadSerials.CheckOnClick = true;
            this.toolbtnReadSerials.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolbtnReadSerials.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolbtnReadSerials.Image = ((System.Drawing.Image)(resources.GetObject("toolbtnReadSerials.Image")));
            this.toolbtnReadSerials.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolbtnReadSerials.Name = "toolbtnReadSerials";
            this.toolbtnReadSerials.Size = new System.Drawing.Size(108, 22);
            this.toolbtnReadSerials.Text = "Считывать сер.№";
            // 
            // toollblTimeout
            // 
            this.toollblTimeout.Name = "toollblTimeout";
            this.toollblTimeout.Size = new System.Drawing.Size(82, 22);
            this.toollblTimeout.Text = "Таймаут (мс):";
            // 
            // tooltxtTimeout
            // 
            this.tooltxtTimeout.Name = "tooltxtTimeout";
            this.tooltxtTimeout.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.tooltxtTimeout.Size = new System.Drawing.Size(60, 25);
            this.tooltxtTimeout.Text = "1000";
            this.tooltxtTimeout.Validating += new System.ComponentModel.CancelEventHandler(this.tooltxtTimeout_Validating);
            this.tooltxtTimeout.Validated += new System.EventHandler(this.tooltxtTimeout_Validated);
            // 
            // tsbtnSave
            // 
            this.tsbtnSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnSave.Image = global::Zalvivia.Enkm2AR.Config.Properties.Resources.save16_h;
            this.tsbtnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnSave.Name = "tsbtnSave";
            this.tsbtnSave.Size = new System.Drawing.Size(23, 22);
            this.tsbtnSave.Text = "Сохранить";
            // 
            // statusStrip
            // 
            this.statusStrip.Location = new System.Drawing.Point(0, 317);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(361, 22);
            this.statusStrip.TabIndex = 3;
            this.statusStrip.Text = "statusStrip1";
            // 
            // gridMeters
            // 
            this.gridMeters.AllowUserToAddRows = false;
            this.gridMeters.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridMeters.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colStation,
            this.colDescr,
            this.colMeterId,
            this.colSerial,
            this.colState,
            this.colStateBool});
            this.gridMeters.ContextMenuStrip = this.contextMenuStrip;
            this.gridMeters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridMeters.Location = new System.Drawing.Point(0, 25);
            this.gridMeters.Name = "gridMeters";
            this.gridMeters.Size = new System.Drawing.Size(361, 292);
            this.gridMeters.TabIndex = 4;
            this.gridMeters.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridMeters_MouseDown);
            this.gridMeters.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.gridMeters_CellValidating);
            this.gridMeters.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridMeters_CellEndEdit);
            this.gridMeters.RowValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridMeters_RowValidated);
            // 
            // colStation
            // 
            this.colStation.DataPropertyName = "station";
            this.colStation.HeaderText = "Станция";
            this.colStation.Name = "colStation";
            this.colStation.ReadOnly = true;
            this.colStation.Width = 70;
            // 
            // colDescr
            // 
            this.colDescr.DataPropertyName = "descr";
            this.colDescr.HeaderText = "Описание";
            this.colDescr.Name = "colDescr";
            // 
            // colMeterId
            // 
            this.colMeterId.DataPropertyName = "meterId";
            this.colMeterId.HeaderText = "Счетчик";
            this.colMeterId.Name = "colMeterId";
            this.colMeterId.Width = 70;
            // 
            // colSerial
            // 
            this.colSerial.DataPropertyName = "serial";
            this.colSerial.HeaderText = "Серийный №";
            this.colSerial.Name = "colSerial";
            this.colSerial.ReadOnly = true;
            // 
            // colState
            // 
            this.colState.DataPropertyName = "stateImg";
            this.colState.HeaderText = "Тест";
            this.colState.Name = "colState";
            this.colState.ReadOnly = true;
            this.colState.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colState.Width = 40;
            // 
            // colStateBool
            // 
            this.colStateBool.DataPropertyName = "stateBool";
            this.colStateBool.HeaderText = "colStateBool";
            this.colStateBool.Name = "colStateBool";
            this.colStateBool.ReadOnly = true;
            this.colStateBool.Visible = false;
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cntxTestStation});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(99, 26);
            // 
            // cntxTestStation
            // 
            this.cntxTestStation.Name = "cntxTestStation";
            this.cntxTestStation.Size = new System.Drawing.Size(152, 22);
            this.cntxTestStation.Text = "Тест";
            // 
            // TestMetersPollView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.Controls.Add(this.gridMeters);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.toolStrip);
            this.Name = "TestMetersPollView";
            this.Size = new System.Drawing.Size(361, 339);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridMeters)).EndInit();
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.DataGridView gridMeters;
        private System.Windows.Forms.ToolStripButton toolbtnStart;
        private System.Windows.Forms.ToolStripButton toolbtnStop;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel toollblTimeout;
        private System.Windows.Forms.ToolStripTextBox tooltxtTimeout;
        private System.Windows.Forms.ToolStripButton tsbtnSave;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStation;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDescr;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMeterId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSerial;
        private System.Windows.Forms.DataGridViewImageColumn colState;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colStateBool;
        private System.Windows.Forms.ToolStripButton toolbtnReadSerials;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem cntxTestStation;
    }
}
