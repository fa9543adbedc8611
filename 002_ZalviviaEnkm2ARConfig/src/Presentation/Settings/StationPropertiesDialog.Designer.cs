namespace Zalvivia.Enkm2AR.Config.Presentation.Settings
{
    partial class StationPropertiesDialog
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
            this.stationPropertiesView = new Zalvivia.Enkm2AR.Config.Presentation.Settings.StationPropertiesView();
            this.SuspendLayout();
            // 
            // stationPropertiesView
            // 
            this.stationPropertiesView.Controller = null;
            this.stationPropertiesView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stationPropertiesView.Location = new System.Drawing.Point(0, 0);
            this.stationPropertiesView.Name = "stationPropertiesView";
            this.stationPropertiesView.Size = new System.Drawing.Size(313, 393);
            this.stationPropertiesView.TabIndex = 0;
            // 
            // StationPropertiesDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(313, 393);
            this.Controls.Add(this.stationPropertiesView);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StationPropertiesDialog";
            this.ShowInTaskbar = false;
            this.Text = "Свойства модема";
            this.ResumeLayout(false);
        }

        #endregion

        private Zalvivia.Enkm2AR.Config.Presentation.Settings.StationPropertiesView stationPropertiesView;
    }
}
