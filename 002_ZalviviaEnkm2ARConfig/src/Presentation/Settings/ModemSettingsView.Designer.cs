namespace Zalvivia.Enkm2AR.Config.Presentation.Settings
{
    partial class ModemSettingsView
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
            this.lblSerial = new System.Windows.Forms.Label();
            this.textSerial = new System.Windows.Forms.TextBox();
            this.lblBaudrate = new System.Windows.Forms.Label();
            this.comboBaudrate = new System.Windows.Forms.ComboBox();
            this.lblLinkChannel = new System.Windows.Forms.Label();
            this.numLinkChannel = new System.Windows.Forms.NumericUpDown();
            this.lblTransmitterPower = new System.Windows.Forms.Label();
            this.comboPower = new System.Windows.Forms.ComboBox();
            this.lblAddress = new System.Windows.Forms.Label();
            this.lblDeviceType = new System.Windows.Forms.Label();
            this.comboDeviceType = new System.Windows.Forms.ComboBox();
            this.lblReadTimeout = new System.Windows.Forms.Label();
            this.numReadTimeout = new System.Windows.Forms.NumericUpDown();
            this.numAddress = new System.Windows.Forms.NumericUpDown();
            this.lblSerialBaudrate = new System.Windows.Forms.Label();
            this.comboSerialBaudrate = new System.Windows.Forms.ComboBox();
            this.textFirmwareVersion = new System.Windows.Forms.TextBox();
            this.lblFirmwareVersion = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numLinkChannel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numReadTimeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAddress)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSerial
            // 
            this.lblSerial.AutoSize = true;
            this.lblSerial.Location = new System.Drawing.Point(12, 6);
            this.lblSerial.Name = "lblSerial";
            this.lblSerial.Size = new System.Drawing.Size(96, 13);
            this.lblSerial.TabIndex = 0;
            this.lblSerial.Text = "Серийный номер:";
            // 
            // textSerial
            // 
            this.textSerial.BackColor = System.Drawing.SystemColors.Control;
            this.textSerial.Location = new System.Drawing.Point(150, 3);
            this.textSerial.Name = "textSerial";
            this.textSerial.ReadOnly = true;
            this.textSerial.Size = new System.Drawing.Size(120, 20);
            this.textSerial.TabIndex = 0;
            this.textSerial.TabStop = false;
            this.textSerial.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblBaudrate
            // 
            this.lblBaudrate.AutoSize = true;
            this.lblBaudrate.Location = new System.Drawing.Point(12, 127);
            this.lblBaudrate.Name = "lblBaudrate";
            this.lblBaudrate.Size = new System.Drawing.Size(127, 13);
            this.lblBaudrate.TabIndex = 2;
            this.lblBaudrate.Text = "Скорость радиоканала:";
            // 
            // comboBaudrate
            // 
            this.comboBaudrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBaudrate.FormattingEnabled = true;
            this.comboBaudrate.Location = new System.Drawing.Point(150, 124);
            this.comboBaudrate.Name = "comboBaudrate";
            this.comboBaudrate.Size = new System.Drawing.Size(121, 21);
            this.comboBaudrate.TabIndex = 4;
            // 
            // lblLinkChannel
            // 
            this.lblLinkChannel.AutoSize = true;
            this.lblLinkChannel.Location = new System.Drawing.Point(12, 152);
            this.lblLinkChannel.Name = "lblLinkChannel";
            this.lblLinkChannel.Size = new System.Drawing.Size(74, 13);
            this.lblLinkChannel.TabIndex = 4;
            this.lblLinkChannel.Text = "Канал связи:";
            // 
            // numLinkChannel
            // 
            this.numLinkChannel.Location = new System.Drawing.Point(150, 150);
            this.numLinkChannel.Maximum = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.numLinkChannel.Name = "numLinkChannel";
            this.numLinkChannel.Size = new System.Drawing.Size(120, 20);
            this.numLinkChannel.TabIndex = 5;
            // 
            // lblTransmitterPower
            // 
            this.lblTransmitterPower.AutoSize = true;
            this.lblTransmitterPower.Location = new System.Drawing.Point(12, 177);
            this.lblTransmitterPower.Name = "lblTransmitterPower";
            this.lblTransmitterPower.Size = new System.Drawing.Size(130, 13);
            this.lblTransmitterPower.TabIndex = 6;
            this.lblTransmitterPower.Text = "Мощность передатчика:";
            // 
            // comboPower
            // 
            this.comboPower.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPower.FormattingEnabled = true;
            this.comboPower.Location = new System.Drawing.Point(150, 174);
            this.comboPower.Name = "comboPower";
            this.comboPower.Size = new System.Drawing.Size(121, 21);
            this.comboPower.TabIndex = 6;
            // 
            // lblAddress
            // 
            this.lblAddress.AutoSize = true;
            this.lblAddress.Location = new System.Drawing.Point(12, 52);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(41, 13);
            this.lblAddress.TabIndex = 8;
            this.lblAddress.Text = "Адрес:";
            // 
            // lblDeviceType
            // 
            this.lblDeviceType.AutoSize = true;
            this.lblDeviceType.Location = new System.Drawing.Point(12, 77);
            this.lblDeviceType.Name = "lblDeviceType";
            this.lblDeviceType.Size = new System.Drawing.Size(89, 13);
            this.lblDeviceType.TabIndex = 9;
            this.lblDeviceType.Text = "Тип устройства:";
            // 
            // comboDeviceType
            // 
            this.comboDeviceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboDeviceType.FormattingEnabled = true;
            this.comboDeviceType.Items.AddRange(new object[] {
            "Базовая станция",
            "Конечное устройство"});
            this.comboDeviceType.Location = new System.Drawing.Point(150, 74);
            this.comboDeviceType.Name = "comboDeviceType";
            this.comboDeviceType.Size = new System.Drawing.Size(121, 21);
            this.comboDeviceType.TabIndex = 2;
            // 
            // lblReadTimeout
            // 
            this.lblReadTimeout.AutoSize = true;
            this.lblReadTimeout.Location = new System.Drawing.Point(12, 202);
            this.lblReadTimeout.Name = "lblReadTimeout";
            this.lblReadTimeout.Size = new System.Drawing.Size(122, 13);
            this.lblReadTimeout.TabIndex = 14;
            this.lblReadTimeout.Text = "Ожидание ответа (мс):";
            // 
            // numReadTimeout
            // 
            this.numReadTimeout.Location = new System.Drawing.Point(150, 200);
            this.numReadTimeout.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numReadTimeout.Name = "numReadTimeout";
            this.numReadTimeout.Size = new System.Drawing.Size(120, 20);
            this.numReadTimeout.TabIndex = 7;
            // 
            // numAddress
            // 
            this.numAddress.Location = new System.Drawing.Point(150, 50);
            this.numAddress.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numAddress.Name = "numAddress";
            this.numAddress.Size = new System.Drawing.Size(120, 20);
            this.numAddress.TabIndex = 1;
            // 
            // lblSerialBaudrate
            // 
            this.lblSerialBaudrate.AutoSize = true;
            this.lblSerialBaudrate.Location = new System.Drawing.Point(12, 102);
            this.lblSerialBaudrate.Name = "lblSerialBaudrate";
            this.lblSerialBaudrate.Size = new System.Drawing.Size(97, 13);
            this.lblSerialBaudrate.TabIndex = 16;
            this.lblSerialBaudrate.Text = "Скорость RS-485:";
            // 
            // comboSerialBaudrate
            // 
            this.comboSerialBaudrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboSerialBaudrate.FormattingEnabled = true;
            this.comboSerialBaudrate.Location = new System.Drawing.Point(150, 99);
            this.comboSerialBaudrate.Name = "comboSerialBaudrate";
            this.comboSerialBaudrate.Size = new System.Drawing.Size(121, 21);
            this.comboSerialBaudrate.TabIndex = 3;
            // 
            // textFirmwareVersion
            // 
            this.textFirmwareVersion.Location = new System.Drawing.Point(150, 26);
            this.textFirmwareVersion.Name = "textFirmwareVersion";
            this.textFirmwareVersion.ReadOnly = true;
            this.textFirmwareVersion.Size = new System.Drawing.Size(120, 20);
            this.textFirmwareVersion.TabIndex = 19;
            this.textFirmwareVersion.TabStop = false;
            this.textFirmwareVersion.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblFirmwareVersion
            // 
            this.lblFirmwareVersion.AutoSize = true;
            this.lblFirmwareVersion.Location = new System.Drawing.Point(12, 29);
            this.lblFirmwareVersion.Name = "lblFirmwareVersion";
            this.lblFirmwareVersion.Size = new System.Drawing.Size(100, 13);
            this.lblFirmwareVersion.TabIndex = 18;
            this.lblFirmwareVersion.Text = "Версия прошивки:";
            // 
            // ModemSettingsView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.textFirmwareVersion);
            this.Controls.Add(this.lblFirmwareVersion);
            this.Controls.Add(this.comboSerialBaudrate);
            this.Controls.Add(this.lblSerialBaudrate);
            this.Controls.Add(this.numAddress);
            this.Controls.Add(this.numReadTimeout);
            this.Controls.Add(this.lblReadTimeout);
            this.Controls.Add(this.comboDeviceType);
            this.Controls.Add(this.lblDeviceType);
            this.Controls.Add(this.lblAddress);
            this.Controls.Add(this.comboPower);
            this.Controls.Add(this.lblTransmitterPower);
            this.Controls.Add(this.numLinkChannel);
            this.Controls.Add(this.lblLinkChannel);
            this.Controls.Add(this.comboBaudrate);
            this.Controls.Add(this.lblBaudrate);
            this.Controls.Add(this.textSerial);
            this.Controls.Add(this.lblSerial);
            this.Name = "ModemSettingsView";
            this.Size = new System.Drawing.Size(284, 221);
            ((System.ComponentModel.ISupportInitialize)(this.numLinkChannel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numReadTimeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAddress)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblSerial;
        private System.Windows.Forms.Label lblBaudrate;
        private System.Windows.Forms.Label lblLinkChannel;
        private System.Windows.Forms.Label lblTransmitterPower;
        internal System.Windows.Forms.TextBox textSerial;
        internal System.Windows.Forms.ComboBox comboBaudrate;
        internal System.Windows.Forms.NumericUpDown numLinkChannel;
        internal System.Windows.Forms.ComboBox comboPower;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.Label lblDeviceType;
        private System.Windows.Forms.Label lblReadTimeout;
        internal System.Windows.Forms.ComboBox comboDeviceType;
        internal System.Windows.Forms.NumericUpDown numReadTimeout;
        internal System.Windows.Forms.NumericUpDown numAddress;
        private System.Windows.Forms.Label lblSerialBaudrate;
        internal System.Windows.Forms.ComboBox comboSerialBaudrate;
        internal System.Windows.Forms.TextBox textFirmwareVersion;
        private System.Windows.Forms.Label lblFirmwareVersion;
    }
}
