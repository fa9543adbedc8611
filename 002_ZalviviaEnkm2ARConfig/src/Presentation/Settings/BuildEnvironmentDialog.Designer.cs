namespace Zalvivia.Enkm2AR.Config.Presentation.Settings
{
    partial class BuildEnvironmentDialog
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
            this.btnStartScan = new System.Windows.Forms.Button();
            this.buildEnvironmentView = new BuildEnvironmentView();
            this.SuspendLayout();
            // 
            // btnStartScan
            // 
            this.btnStartScan.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnStartScan.Location = new System.Drawing.Point(129, 225);
            this.btnStartScan.Name = "btnStartScan";
            this.btnStartScan.Size = new System.Drawing.Size(147, 23);
            this.btnStartScan.TabIndex = 5;
            this.btnStartScan.Text = "Начать сканирование";
            this.btnStartScan.UseVisualStyleBackColor = true;
            this.btnStartScan.Click += new System.EventHandler(this.btnStartScan_Click);
            // 
            // buildEnvironmentView
            // 
            this.buildEnvironmentView.Location = new System.Drawing.Point(15, 7);
            this.buildEnvironmentView.Name = "buildEnvironmentView";
            this.buildEnvironmentView.Size = new System.Drawing.Size(265, 216);
            this.buildEnvironmentView.TabIndex = 6;
            // 
            // BuildEnvironmentDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(294, 263);
            this.Controls.Add(this.buildEnvironmentView);
            this.Controls.Add(this.btnStartScan);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BuildEnvironmentDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Построение окружения модема";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnStartScan;
        internal BuildEnvironmentView buildEnvironmentView;
    }
}
