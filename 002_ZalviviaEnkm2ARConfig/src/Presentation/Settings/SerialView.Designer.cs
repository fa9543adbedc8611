namespace Zalvivia.Enkm2AR.Config.Presentation.Settings
{
	partial class SerialView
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

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.lblBaudrate = new System.Windows.Forms.Label();
			this.comboBaudrate = new System.Windows.Forms.ComboBox();
			this.lblStopBits = new System.Windows.Forms.Label();
			this.lblParity = new System.Windows.Forms.Label();
			this.lblParityType = new System.Windows.Forms.Label();
			this.panelStopbits = new System.Windows.Forms.Panel();
			this.rbtnTwoBits = new System.Windows.Forms.RadioButton();
			this.rbtnOneBit = new System.Windows.Forms.RadioButton();
			this.panelParity = new System.Windows.Forms.Panel();
			this.rbtnNoParity = new System.Windows.Forms.RadioButton();
			this.rbtnParity = new System.Windows.Forms.RadioButton();
			this.panelParityType = new System.Windows.Forms.Panel();
			this.rbtnOdd = new System.Windows.Forms.RadioButton();
			this.rbtnEven = new System.Windows.Forms.RadioButton();
			this.lblPort = new System.Windows.Forms.Label();
			this.comboPort = new System.Windows.Forms.ComboBox();
			this.lblTimeout = new System.Windows.Forms.Label();
			this.numTimeout = new System.Windows.Forms.NumericUpDown();
			this.panelStopbits.SuspendLayout();
			this.panelParity.SuspendLayout();
			this.panelParityType.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numTimeout)).BeginInit();
			this.SuspendLayout();
			// 
			// lblBaudrate
			// 
			this.lblBaudrate.AutoSize = true;
			this.lblBaudrate.Location = new System.Drawing.Point(10, 35);
			this.lblBaudrate.Name = "lblBaudrate";
			this.lblBaudrate.Size = new System.Drawing.Size(58, 13);
			this.lblBaudrate.TabIndex = 0;
			this.lblBaudrate.Text = "Скорость:";
			// 
			// comboBaudrate
			// 
			this.comboBaudrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBaudrate.FormattingEnabled = true;
			this.comboBaudrate.Location = new System.Drawing.Point(104, 32);
			this.comboBaudrate.Name = "comboBaudrate";
			this.comboBaudrate.Size = new System.Drawing.Size(115, 21);
			this.comboBaudrate.TabIndex = 2;
			// 
			// lblStopBits
			// 
			this.lblStopBits.AutoSize = true;
			this.lblStopBits.Location = new System.Drawing.Point(10, 87);
			this.lblStopBits.Name = "lblStopBits";
			this.lblStopBits.Size = new System.Drawing.Size(79, 13);
			this.lblStopBits.TabIndex = 2;
			this.lblStopBits.Text = "Стоповых бит:";
			// 
			// lblParity
			// 
			this.lblParity.AutoSize = true;
			this.lblParity.Location = new System.Drawing.Point(10, 112);
			this.lblParity.Name = "lblParity";
			this.lblParity.Size = new System.Drawing.Size(52, 13);
			this.lblParity.TabIndex = 5;
			this.lblParity.Text = "Паритет:";
			// 
			// lblParityType
			// 
			this.lblParityType.AutoSize = true;
			this.lblParityType.Location = new System.Drawing.Point(8, 137);
			this.lblParityType.Name = "lblParityType";
			this.lblParityType.Size = new System.Drawing.Size(78, 13);
			this.lblParityType.TabIndex = 10;
			this.lblParityType.Text = "Тип паритета:";
			// 
			// panelStopbits
			// 
			this.panelStopbits.Controls.Add(this.rbtnTwoBits);
			this.panelStopbits.Controls.Add(this.rbtnOneBit);
			this.panelStopbits.Location = new System.Drawing.Point(104, 84);
			this.panelStopbits.Name = "panelStopbits";
			this.panelStopbits.Size = new System.Drawing.Size(115, 18);
			this.panelStopbits.TabIndex = 11;
			// 
			// rbtnTwoBits
			// 
			this.rbtnTwoBits.AutoSize = true;
			this.rbtnTwoBits.Location = new System.Drawing.Point(64, 1);
			this.rbtnTwoBits.Name = "rbtnTwoBits";
			this.rbtnTwoBits.Size = new System.Drawing.Size(57, 17);
			this.rbtnTwoBits.TabIndex = 5;
			this.rbtnTwoBits.Text = "2 бита";
			this.rbtnTwoBits.UseVisualStyleBackColor = true;
			// 
			// rbtnOneBit
			// 
			this.rbtnOneBit.AutoSize = true;
			this.rbtnOneBit.Checked = true;
			this.rbtnOneBit.Location = new System.Drawing.Point(7, 1);
			this.rbtnOneBit.Name = "rbtnOneBit";
			this.rbtnOneBit.Size = new System.Drawing.Size(51, 17);
			this.rbtnOneBit.TabIndex = 4;
			this.rbtnOneBit.TabStop = true;
			this.rbtnOneBit.Text = "1 бит";
			this.rbtnOneBit.UseVisualStyleBackColor = true;
			// 
			// panelParity
			// 
			this.panelParity.Controls.Add(this.rbtnNoParity);
			this.panelParity.Controls.Add(this.rbtnParity);
			this.panelParity.Location = new System.Drawing.Point(104, 109);
			this.panelParity.Name = "panelParity";
			this.panelParity.Size = new System.Drawing.Size(115, 18);
			this.panelParity.TabIndex = 14;
			// 
			// rbtnNoParity
			// 
			this.rbtnNoParity.AutoSize = true;
			this.rbtnNoParity.Checked = true;
			this.rbtnNoParity.Location = new System.Drawing.Point(64, 1);
			this.rbtnNoParity.Name = "rbtnNoParity";
			this.rbtnNoParity.Size = new System.Drawing.Size(44, 17);
			this.rbtnNoParity.TabIndex = 7;
			this.rbtnNoParity.TabStop = true;
			this.rbtnNoParity.Text = "Нет";
			this.rbtnNoParity.UseVisualStyleBackColor = true;
			// 
			// rbtnParity
			// 
			this.rbtnParity.AutoSize = true;
			this.rbtnParity.Location = new System.Drawing.Point(7, 1);
			this.rbtnParity.Name = "rbtnParity";
			this.rbtnParity.Size = new System.Drawing.Size(40, 17);
			this.rbtnParity.TabIndex = 6;
			this.rbtnParity.Text = "Да";
			this.rbtnParity.UseVisualStyleBackColor = true;
			// 
			// panelParityType
			// 
			this.panelParityType.Controls.Add(this.rbtnOdd);
			this.panelParityType.Controls.Add(this.rbtnEven);
			this.panelParityType.Location = new System.Drawing.Point(104, 134);
			this.panelParityType.Name = "panelParityType";
			this.panelParityType.Size = new System.Drawing.Size(115, 18);
			this.panelParityType.TabIndex = 12;
			// 
			// rbtnOdd
			// 
			this.rbtnOdd.AutoSize = true;
			this.rbtnOdd.Location = new System.Drawing.Point(64, 1);
			this.rbtnOdd.Name = "rbtnOdd";
			this.rbtnOdd.Size = new System.Drawing.Size(45, 17);
			this.rbtnOdd.TabIndex = 9;
			this.rbtnOdd.Text = "Odd";
			this.rbtnOdd.UseVisualStyleBackColor = true;
			// 
			// rbtnEven
			// 
			this.rbtnEven.AutoSize = true;
			this.rbtnEven.Location = new System.Drawing.Point(7, 1);
			this.rbtnEven.Name = "rbtnEven";
			this.rbtnEven.Size = new System.Drawing.Size(50, 17);
			this.rbtnEven.TabIndex = 8;
			this.rbtnEven.Text = "Even";
			this.rbtnEven.UseVisualStyleBackColor = true;
			// 
			// lblPort
			// 
			this.lblPort.AutoSize = true;
			this.lblPort.Location = new System.Drawing.Point(10, 9);
			this.lblPort.Name = "lblPort";
			this.lblPort.Size = new System.Drawing.Size(35, 13);
			this.lblPort.TabIndex = 15;
			this.lblPort.Text = "Порт:";
			// 
			// comboPort
			// 
			this.comboPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboPort.FormattingEnabled = true;
			this.comboPort.Location = new System.Drawing.Point(104, 6);
			this.comboPort.Name = "comboPort";
			this.comboPort.Size = new System.Drawing.Size(115, 21);
			this.comboPort.TabIndex = 1;
			// 
			// lblTimeout
			// 
			this.lblTimeout.AutoSize = true;
			this.lblTimeout.Location = new System.Drawing.Point(8, 61);
			this.lblTimeout.Name = "lblTimeout";
			this.lblTimeout.Size = new System.Drawing.Size(53, 13);
			this.lblTimeout.TabIndex = 17;
			this.lblTimeout.Text = "Таймаут:";
			// 
			// numTimeout
			// 
			this.numTimeout.Location = new System.Drawing.Point(104, 59);
			this.numTimeout.Maximum = new decimal(new int[] {
			1410065408,
			2,
			0,
			0});
			this.numTimeout.Minimum = new decimal(new int[] {
			10,
			0,
			0,
			0});
			this.numTimeout.Name = "numTimeout";
			this.numTimeout.Size = new System.Drawing.Size(115, 20);
			this.numTimeout.TabIndex = 3;
			this.numTimeout.Value = new decimal(new int[] {
			10,
			0,
			0,
			0});
			// 
			// SerialView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(this.numTimeout);
			this.Controls.Add(this.lblTimeout);
			this.Controls.Add(this.comboPort);
			this.Controls.Add(this.lblPort);
			this.Controls.Add(this.panelParityType);
			this.Controls.Add(this.panelParity);
			this.Controls.Add(this.panelStopbits);
			this.Controls.Add(this.lblParityType);
			this.Controls.Add(this.lblParity);
			this.Controls.Add(this.lblStopBits);
			this.Controls.Add(this.comboBaudrate);
			this.Controls.Add(this.lblBaudrate);
			this.Name = "SerialView";
			this.Size = new System.Drawing.Size(229, 160);
			this.panelStopbits.ResumeLayout(false);
			this.panelStopbits.PerformLayout();
			this.panelParity.ResumeLayout(false);
			this.panelParity.PerformLayout();
			this.panelParityType.ResumeLayout(false);
			this.panelParityType.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numTimeout)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Label lblBaudrate;
		private System.Windows.Forms.Label lblStopBits;
		private System.Windows.Forms.Label lblParity;
		private System.Windows.Forms.Label lblParityType;
		internal System.Windows.Forms.ComboBox comboBaudrate;
		private System.Windows.Forms.Panel panelStopbits;
		internal System.Windows.Forms.RadioButton rbtnTwoBits;
		internal System.Windows.Forms.RadioButton rbtnOneBit;
		private System.Windows.Forms.Panel panelParity;
		private System.Windows.Forms.Panel panelParityType;
		internal System.Windows.Forms.RadioButton rbtnNoParity;
		internal System.Windows.Forms.RadioButton rbtnParity;
		internal System.Windows.Forms.RadioButton rbtnOdd;
		internal System.Windows.Forms.RadioButton rbtnEven;
		private System.Windows.Forms.Label lblPort;
		internal System.Windows.Forms.ComboBox comboPort;
		private System.Windows.Forms.Label lblTimeout;
		internal System.Windows.Forms.NumericUpDown numTimeout;
	}
}
