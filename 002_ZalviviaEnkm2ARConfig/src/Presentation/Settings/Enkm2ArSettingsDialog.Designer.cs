namespace Zalvivia.Enkm2AR.Config.Presentation.Settings
{
    partial class Enkm2ArSettingsDialog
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
            this.panel = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnWrite = new System.Windows.Forms.Button();
            this.btnRead = new System.Windows.Forms.Button();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageSerialSettings = new System.Windows.Forms.TabPage();
            this.serialView = new SerialView();
            this.tabPageModemSettings = new System.Windows.Forms.TabPage();
            this.modemSettingsView = new ModemSettingsView();
            this.panel.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabPageSerialSettings.SuspendLayout();
            this.tabPageModemSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.btnClose);
            this.panel.Controls.Add(this.btnWrite);
            this.panel.Controls.Add(this.btnRead);
            this.panel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel.Location = new System.Drawing.Point(0, 259);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(281, 39);
            this.panel.TabIndex = 0;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(194, 6);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "Закрыть";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnWrite
            // 
            this.btnWrite.Location = new System.Drawing.Point(93, 6);
            this.btnWrite.Name = "btnWrite";
            this.btnWrite.Size = new System.Drawing.Size(75, 23);
            this.btnWrite.TabIndex = 2;
            this.btnWrite.Text = "Записать";
            this.btnWrite.UseVisualStyleBackColor = true;
            this.btnWrite.Click += new System.EventHandler(this.btnWrite_Click);
            // 
            // btnRead
            // 
            this.btnRead.Location = new System.Drawing.Point(12, 6);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(75, 23);
            this.btnRead.TabIndex = 1;
            this.btnRead.Text = "Прочитать";
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPageSerialSettings);
            this.tabControl.Controls.Add(this.tabPageModemSettings);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(281, 259);
            this.tabControl.TabIndex = 0;
            // 
            // tabPageSerialSettings
            // 
            this.tabPageSerialSettings.Controls.Add(this.serialView);
            this.tabPageSerialSettings.Location = new System.Drawing.Point(4, 22);
            this.tabPageSerialSettings.Name = "tabPageSerialSettings";
            this.tabPageSerialSettings.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSerialSettings.Size = new System.Drawing.Size(273, 233);
            this.tabPageSerialSettings.TabIndex = 1;
            this.tabPageSerialSettings.Text = "Настройки RS-485";
            this.tabPageSerialSettings.UseVisualStyleBackColor = true;
            // 
            // serialView
            // 
            this.serialView.Location = new System.Drawing.Point(23, 32);
            this.serialView.Name = "serialView";
            this.serialView.Size = new System.Drawing.Size(238, 167);
            this.serialView.TabIndex = 0;
            // 
            // tabPageModemSettings
            // 
            this.tabPageModemSettings.Controls.Add(this.modemSettingsView);
            this.tabPageModemSettings.Location = new System.Drawing.Point(4, 22);
            this.tabPageModemSettings.Name = "tabPageModemSettings";
            this.tabPageModemSettings.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageModemSettings.Size = new System.Drawing.Size(273, 233);
            this.tabPageModemSettings.TabIndex = 0;
            this.tabPageModemSettings.Text = "Настройки модема";
            this.tabPageModemSettings.UseVisualStyleBackColor = true;
            // 
            // modemSettingsView
            // 
            this.modemSettingsView.Controller = null;
            this.modemSettingsView.Location = new System.Drawing.Point(-5, 6);
            this.modemSettingsView.Name = "modemSettingsView";
            this.modemSettingsView.Size = new System.Drawing.Size(284, 220);
            this.modemSettingsView.TabIndex = 0;
            // 
            // Enkm2ArSettingsDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(281, 298);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.panel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Enkm2ArSettingsDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Настройки ЭНКМ-2-AR";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Enkm2ArSettingsDialog_FormClosing);
            this.panel.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.tabPageSerialSettings.ResumeLayout(false);
            this.tabPageModemSettings.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panel;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPageModemSettings;
        private System.Windows.Forms.TabPage tabPageSerialSettings;
        private System.Windows.Forms.Button btnWrite;
        private System.Windows.Forms.Button btnRead;
        private ModemSettingsView modemSettingsView;
        private SerialView serialView;
        private System.Windows.Forms.Button btnClose;
    }
}
