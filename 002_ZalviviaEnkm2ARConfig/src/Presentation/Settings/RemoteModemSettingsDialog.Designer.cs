namespace Zalvivia.Enkm2AR.Config.Presentation.Settings
{
    partial class RemoteModemSettingsDialog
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnSet = new System.Windows.Forms.Button();
            this.comboSerialBaudrate = new System.Windows.Forms.ComboBox();
            this.lblSerialBaudrate = new System.Windows.Forms.Label();
            this.comboPower = new System.Windows.Forms.ComboBox();
            this.lblTransmitterPower = new System.Windows.Forms.Label();
            this.numLinkChannel = new System.Windows.Forms.NumericUpDown();
            this.lblLinkChannel = new System.Windows.Forms.Label();
            this.comboBaudrate = new System.Windows.Forms.ComboBox();
            this.lblBaudrate = new System.Windows.Forms.Label();
            this.lblReadTimeout = new System.Windows.Forms.Label();
            this.numReadTimeout = new System.Windows.Forms.NumericUpDown();
            this.btnUpdate = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numLinkChannel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numReadTimeout)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSet
            // 
            this.btnSet.Location = new System.Drawing.Point(184, 145);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(87, 23);
            this.btnSet.TabIndex = 24;
            this.btnSet.Text = "Установить";
            this.btnSet.UseVisualStyleBackColor = true;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // comboSerialBaudrate
            // 
            this.comboSerialBaudrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboSerialBaudrate.FormattingEnabled = true;
            this.comboSerialBaudrate.Location = new System.Drawing.Point(151, 12);
            this.comboSerialBaudrate.Name = "comboSerialBaudrate";
            this.comboSerialBaudrate.Size = new System.Drawing.Size(121, 21);
            this.comboSerialBaudrate.TabIndex = 18;
            this.comboSerialBaudrate.Tag = "SerialBaudrate";
            this.comboSerialBaudrate.SelectedIndexChanged += new System.EventHandler(this.combo_SelectedIndexChanged);
            // 
            // lblSerialBaudrate
            // 
            this.lblSerialBaudrate.AutoSize = true;
            this.lblSerialBaudrate.Location = new System.Drawing.Point(13, 15);
            this.lblSerialBaudrate.Name = "lblSerialBaudrate";
            this.lblSerialBaudrate.Size = new System.Drawing.Size(97, 13);
            this.lblSerialBaudrate.TabIndex = 24;
            this.lblSerialBaudrate.Text = "Скорость RS-485:";
            // 
            // comboPower
            // 
            this.comboPower.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPower.FormattingEnabled = true;
            this.comboPower.Location = new System.Drawing.Point(151, 87);
            this.comboPower.Name = "comboPower";
            this.comboPower.Size = new System.Drawing.Size(121, 21);
            this.comboPower.TabIndex = 23;
            this.comboPower.Tag = "TransmitterPower";
            this.comboPower.SelectedIndexChanged += new System.EventHandler(this.combo_SelectedIndexChanged);
            // 
            // lblTransmitterPower
            // 
            this.lblTransmitterPower.AutoSize = true;
            this.lblTransmitterPower.Location = new System.Drawing.Point(13, 90);
            this.lblTransmitterPower.Name = "lblTransmitterPower";
            this.lblTransmitterPower.Size = new System.Drawing.Size(130, 13);
            this.lblTransmitterPower.TabIndex = 22;
            this.lblTransmitterPower.Text = "Мощность передатчика:";
            // 
            // numLinkChannel
            // 
            this.numLinkChannel.Location = new System.Drawing.Point(151, 63);
            this.numLinkChannel.Maximum = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.numLinkChannel.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numLinkChannel.Name = "numLinkChannel";
            this.numLinkChannel.Size = new System.Drawing.Size(120, 20);
            this.numLinkChannel.TabIndex = 21;
            this.numLinkChannel.Tag = "LinkChannel";
            this.numLinkChannel.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblLinkChannel
            // 
            this.lblLinkChannel.AutoSize = true;
            this.lblLinkChannel.Location = new System.Drawing.Point(13, 65);
            this.lblLinkChannel.Name = "lblLinkChannel";
            this.lblLinkChannel.Size = new System.Drawing.Size(74, 13);
            this.lblLinkChannel.TabIndex = 20;
            this.lblLinkChannel.Text = "Канал связи:";
            // 
            // comboBaudrate
            // 
            this.comboBaudrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBaudrate.FormattingEnabled = true;
            this.comboBaudrate.Location = new System.Drawing.Point(151, 37);
            this.comboBaudrate.Name = "comboBaudrate";
            this.comboBaudrate.Size = new System.Drawing.Size(121, 21);
            this.comboBaudrate.TabIndex = 19;
            this.comboBaudrate.Tag = "RadiolinkBaudrate";
            this.comboBaudrate.SelectedIndexChanged += new System.EventHandler(this.combo_SelectedIndexChanged);
            // 
            // lblBaudrate
            // 
            this.lblBaudrate.AutoSize = true;
            this.lblBaudrate.Location = new System.Drawing.Point(13, 40);
            this.lblBaudrate.Name = "lblBaudrate";
            this.lblBaudrate.Size = new System.Drawing.Size(127, 13);
            this.lblBaudrate.TabIndex = 17;
            this.lblBaudrate.Text = "Скорость радиоканала:";
            // 
            // lblReadTimeout
            // 
            this.lblReadTimeout.AutoSize = true;
            this.lblReadTimeout.Location = new System.Drawing.Point(13, 115);
            this.lblReadTimeout.Name = "lblReadTimeout";
            this.lblReadTimeout.Size = new System.Drawing.Size(122, 13);
            this.lblReadTimeout.TabIndex = 26;
            this.lblReadTimeout.Text = "Ожидание ответа (мс):";
            // 
            // numReadTimeout
            // 
            this.numReadTimeout.Location = new System.Drawing.Point(151, 113);
            this.numReadTimeout.Maximum = new decimal(new int[] {
            1410065407,
            2,
            0,
            0});
            this.numReadTimeout.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numReadTimeout.Name = "numReadTimeout";
            this.numReadTimeout.Size = new System.Drawing.Size(120, 20);
            this.numReadTimeout.TabIndex = 27;
            this.numReadTimeout.Tag = "ReadTimeout";
            this.numReadTimeout.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // btnUpdate
            // 
            this.btnUpdate.Location = new System.Drawing.Point(88, 145);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(90, 23);
            this.btnUpdate.TabIndex = 28;
            this.btnUpdate.Text = "Обновить";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // RemoteModemSettingsDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.ClientSize = new System.Drawing.Size(285, 178);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.numReadTimeout);
            this.Controls.Add(this.lblReadTimeout);
            this.Controls.Add(this.comboSerialBaudrate);
            this.Controls.Add(this.lblSerialBaudrate);
            this.Controls.Add(this.comboPower);
            this.Controls.Add(this.lblTransmitterPower);
            this.Controls.Add(this.numLinkChannel);
            this.Controls.Add(this.lblLinkChannel);
            this.Controls.Add(this.comboBaudrate);
            this.Controls.Add(this.lblBaudrate);
            this.Controls.Add(this.btnSet);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RemoteModemSettingsDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Установка настроек модема";
            this.Shown += new System.EventHandler(this.RemoteModemSettingsDialog_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.numLinkChannel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numReadTimeout)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnSet;
        internal System.Windows.Forms.ComboBox comboSerialBaudrate;
        private System.Windows.Forms.Label lblSerialBaudrate;
        internal System.Windows.Forms.ComboBox comboPower;
        private System.Windows.Forms.Label lblTransmitterPower;
        internal System.Windows.Forms.NumericUpDown numLinkChannel;
        private System.Windows.Forms.Label lblLinkChannel;
        internal System.Windows.Forms.ComboBox comboBaudrate;
        private System.Windows.Forms.Label lblBaudrate;
        private System.Windows.Forms.Label lblReadTimeout;
        private System.Windows.Forms.NumericUpDown numReadTimeout;
        private System.Windows.Forms.Button btnUpdate;
    }
}
