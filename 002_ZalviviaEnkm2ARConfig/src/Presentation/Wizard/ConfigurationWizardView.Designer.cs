namespace Zalvivia.Enkm2AR.Config.Presentation.Wizard
{
    partial class ConfigurationWizardView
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
            this.nameSerialSettingsView = new Zalvivia.Enkm2AR.Config.Presentation.Wizard.NameSerialSettingsView();
            this.modemSettingsView = new Zalvivia.Enkm2AR.Config.Presentation.Settings.ModemSettingsView();
            this.buildEnvironmentView = new Zalvivia.Enkm2AR.Config.Presentation.Settings.BuildEnvironmentView();
            this.panel = new System.Windows.Forms.Panel();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnFinish = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // nameSerialSettingsView
            // 
            this.nameSerialSettingsView.Controller = null;
            this.nameSerialSettingsView.InitialName = null;
            this.nameSerialSettingsView.Location = new System.Drawing.Point(12, 12);
            this.nameSerialSettingsView.Name = "nameSerialSettingsView";
            this.nameSerialSettingsView.Size = new System.Drawing.Size(306, 233);
            this.nameSerialSettingsView.TabIndex = 0;
            // 
            // modemSettingsView
            // 
            this.modemSettingsView.Controller = null;
            this.modemSettingsView.Location = new System.Drawing.Point(12, 12);
            this.modemSettingsView.Name = "modemSettingsView";
            this.modemSettingsView.Size = new System.Drawing.Size(376, 260);
            this.modemSettingsView.TabIndex = 1;
            this.modemSettingsView.Visible = false;
            // 
            // buildEnvironmentView
            // 
            this.buildEnvironmentView.Controller = null;
            this.buildEnvironmentView.Location = new System.Drawing.Point(12, 12);
            this.buildEnvironmentView.Name = "buildEnvironmentView";
            this.buildEnvironmentView.Size = new System.Drawing.Size(376, 260);
            this.buildEnvironmentView.TabIndex = 2;
            this.buildEnvironmentView.Visible = false;
            // 
            // panel
            // 
            this.panel.Controls.Add(this.btnBack);
            this.panel.Controls.Add(this.btnNext);
            this.panel.Controls.Add(this.btnFinish);
            this.panel.Controls.Add(this.btnCancel);
            this.panel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel.Location = new System.Drawing.Point(0, 280);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(400, 39);
            this.panel.TabIndex = 3;
            // 
            // btnBack
            // 
            this.btnBack.CausesValidation = false;
            this.btnBack.Location = new System.Drawing.Point(82, 8);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(72, 23);
            this.btnBack.TabIndex = 0;
            this.btnBack.Text = "< Назад";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(160, 8);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(72, 23);
            this.btnNext.TabIndex = 1;
            this.btnNext.Text = "Далее >";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnFinish
            // 
            this.btnFinish.Location = new System.Drawing.Point(238, 8);
            this.btnFinish.Name = "btnFinish";
            this.btnFinish.Size = new System.Drawing.Size(72, 23);
            this.btnFinish.TabIndex = 2;
            this.btnFinish.Text = "Готово";
            this.btnFinish.UseVisualStyleBackColor = true;
            this.btnFinish.Click += new System.EventHandler(this.btnFinish_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.CausesValidation = false;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(316, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(72, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Отмена";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // ConfigurationWizardView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(400, 319);
            this.Controls.Add(this.nameSerialSettingsView);
            this.Controls.Add(this.modemSettingsView);
            this.Controls.Add(this.buildEnvironmentView);
            this.Controls.Add(this.panel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfigurationWizardView";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Мастер настройки конфигурации";
            this.panel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private Zalvivia.Enkm2AR.Config.Presentation.Wizard.NameSerialSettingsView nameSerialSettingsView;
        private Zalvivia.Enkm2AR.Config.Presentation.Settings.ModemSettingsView modemSettingsView;
        private Zalvivia.Enkm2AR.Config.Presentation.Settings.BuildEnvironmentView buildEnvironmentView;
        private System.Windows.Forms.Panel panel;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnFinish;
        private System.Windows.Forms.Button btnCancel;
    }
}
