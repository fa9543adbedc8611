namespace Zalvivia.Enkm2AR.Config.Presentation.Wizard
{
    partial class NameSerialSettingsView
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
            this.lblConfigurationView = new System.Windows.Forms.Label();
            this.textConfigurationName = new System.Windows.Forms.TextBox();
            this.groupSerialSettings = new System.Windows.Forms.GroupBox();
            this.serialView = new Zalvivia.Enkm2AR.Config.Presentation.Settings.SerialView();
            this.groupSerialSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblConfigurationView
            // 
            this.lblConfigurationView.AutoSize = true;
            this.lblConfigurationView.Location = new System.Drawing.Point(23, 13);
            this.lblConfigurationView.Name = "lblConfigurationView";
            this.lblConfigurationView.Size = new System.Drawing.Size(83, 13);
            this.lblConfigurationView.TabIndex = 0;
            this.lblConfigurationView.Text = "Конфигурация:";
            // 
            // textConfigurationName
            // 
            this.textConfigurationName.Location = new System.Drawing.Point(112, 10);
            this.textConfigurationName.Name = "textConfigurationName";
            this.textConfigurationName.Size = new System.Drawing.Size(170, 20);
            this.textConfigurationName.TabIndex = 1;
            this.textConfigurationName.Validated += new System.EventHandler(this.textConfigurationName_Validated);
            this.textConfigurationName.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textConfigurationName_KeyUp);
            this.textConfigurationName.Validating += new System.ComponentModel.CancelEventHandler(this.textConfigurationName_Validating);
            // 
            // groupSerialSettings
            // 
            this.groupSerialSettings.Controls.Add(this.serialView);
            this.groupSerialSettings.Location = new System.Drawing.Point(26, 42);
            this.groupSerialSettings.Name = "groupSerialSettings";
            this.groupSerialSettings.Size = new System.Drawing.Size(256, 178);
            this.groupSerialSettings.TabIndex = 2;
            this.groupSerialSettings.TabStop = false;
            this.groupSerialSettings.Text = "Настройки RS-485";
            // 
            // serialView
            // 
            this.serialView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.serialView.Location = new System.Drawing.Point(3, 16);
            this.serialView.Name = "serialView";
            this.serialView.Size = new System.Drawing.Size(250, 159);
            this.serialView.TabIndex = 0;
            // 
            // NameSerialSettingsView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupSerialSettings);
            this.Controls.Add(this.textConfigurationName);
            this.Controls.Add(this.lblConfigurationView);
            this.Name = "NameSerialSettingsView";
            this.Size = new System.Drawing.Size(306, 233);
            this.groupSerialSettings.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblConfigurationView;
        private System.Windows.Forms.TextBox textConfigurationName;
        private System.Windows.Forms.GroupBox groupSerialSettings;
        private Presentation.Settings.SerialView serialView;
    }
}
