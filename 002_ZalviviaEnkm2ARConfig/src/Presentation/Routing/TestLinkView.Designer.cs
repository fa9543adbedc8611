namespace Zalvivia.Enkm2AR.Config.Presentation.Routing
{
    partial class TestLinkView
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
            this.lblStation = new System.Windows.Forms.Label();
            this.groupConnection = new System.Windows.Forms.GroupBox();
            this.rbtnRs485 = new System.Windows.Forms.RadioButton();
            this.rbtnTcpIp = new System.Windows.Forms.RadioButton();
            this.lblAddress = new System.Windows.Forms.Label();
            this.textAddress = new System.Windows.Forms.TextBox();
            this.lblPort = new System.Windows.Forms.Label();
            this.numPort = new System.Windows.Forms.NumericUpDown();
            this.btnTest = new System.Windows.Forms.Button();
            this.lblResult = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.groupConnection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPort)).BeginInit();
            this.SuspendLayout();
            // 
            // lblStation
            // 
            this.lblStation.AutoSize = true;
            this.lblStation.Location = new System.Drawing.Point(12, 9);
            this.lblStation.Name = "lblStation";
            this.lblStation.Size = new System.Drawing.Size(52, 13);
            this.lblStation.TabIndex = 0;
            this.lblStation.Text = "Станция:";
            // 
            // groupConnection
            // 
            this.groupConnection.Controls.Add(this.rbtnRs485);
            this.groupConnection.Controls.Add(this.rbtnTcpIp);
            this.groupConnection.Controls.Add(this.lblAddress);
            this.groupConnection.Controls.Add(this.textAddress);
            this.groupConnection.Controls.Add(this.lblPort);
            this.groupConnection.Controls.Add(this.numPort);
            this.groupConnection.Location = new System.Drawing.Point(12, 30);
            this.groupConnection.Name = "groupConnection";
            this.groupConnection.Size = new System.Drawing.Size(300, 100);
            this.groupConnection.TabIndex = 1;
            this.groupConnection.TabStop = false;
            this.groupConnection.Text = "Подключение";
            // 
            // rbtnRs485
            // 
            this.rbtnRs485.AutoSize = true;
            this.rbtnRs485.Checked = true;
            this.rbtnRs485.Location = new System.Drawing.Point(10, 19);
            this.rbtnRs485.Name = "rbtnRs485";
            this.rbtnRs485.Size = new System.Drawing.Size(62, 17);
            this.rbtnRs485.TabIndex = 0;
            this.rbtnRs485.TabStop = true;
            this.rbtnRs485.Text = "RS-485";
            this.rbtnRs485.UseVisualStyleBackColor = true;
            // 
            // rbtnTcpIp
            // 
            this.rbtnTcpIp.AutoSize = true;
            this.rbtnTcpIp.Location = new System.Drawing.Point(10, 42);
            this.rbtnTcpIp.Name = "rbtnTcpIp";
            this.rbtnTcpIp.Size = new System.Drawing.Size(61, 17);
            this.rbtnTcpIp.TabIndex = 1;
            this.rbtnTcpIp.Text = "TCP/IP";
            this.rbtnTcpIp.UseVisualStyleBackColor = true;
            this.rbtnTcpIp.CheckedChanged += new System.EventHandler(this.rbtnTcpIp_CheckedChanged);
            // 
            // lblAddress
            // 
            this.lblAddress.AutoSize = true;
            this.lblAddress.Location = new System.Drawing.Point(27, 70);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(41, 13);
            this.lblAddress.TabIndex = 2;
            this.lblAddress.Text = "Адрес:";
            // 
            // textAddress
            // 
            this.textAddress.Enabled = false;
            this.textAddress.Location = new System.Drawing.Point(74, 67);
            this.textAddress.Name = "textAddress";
            this.textAddress.Size = new System.Drawing.Size(110, 20);
            this.textAddress.TabIndex = 3;
            // 
            // lblPort
            // 
            this.lblPort.AutoSize = true;
            this.lblPort.Location = new System.Drawing.Point(190, 70);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(35, 13);
            this.lblPort.TabIndex = 4;
            this.lblPort.Text = "Порт:";
            // 
            // numPort
            // 
            this.numPort.Enabled = false;
            this.numPort.Location = new System.Drawing.Point(231, 67);
            this.numPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numPort.Name = "numPort";
            this.numPort.Size = new System.Drawing.Size(60, 20);
            this.numPort.TabIndex = 5;
            // 
            // btnTest
            // 
            this.btnTest.Location = new System.Drawing.Point(12, 140);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(100, 23);
            this.btnTest.TabIndex = 2;
            this.btnTest.Text = "Тестировать";
            this.btnTest.UseVisualStyleBackColor = true;
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // lblResult
            // 
            this.lblResult.Location = new System.Drawing.Point(12, 172);
            this.lblResult.Name = "lblResult";
            this.lblResult.Size = new System.Drawing.Size(300, 60);
            this.lblResult.TabIndex = 3;
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(237, 240);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "Закрыть";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // TestLinkView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(324, 275);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblResult);
            this.Controls.Add(this.btnTest);
            this.Controls.Add(this.groupConnection);
            this.Controls.Add(this.lblStation);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TestLinkView";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Тест связи";
            this.groupConnection.ResumeLayout(false);
            this.groupConnection.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPort)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblStation;
        private System.Windows.Forms.GroupBox groupConnection;
        private System.Windows.Forms.RadioButton rbtnRs485;
        private System.Windows.Forms.RadioButton rbtnTcpIp;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.TextBox textAddress;
        private System.Windows.Forms.Label lblPort;
        private System.Windows.Forms.NumericUpDown numPort;
        private System.Windows.Forms.Button btnTest;
        private System.Windows.Forms.Label lblResult;
        private System.Windows.Forms.Button btnClose;
    }
}
