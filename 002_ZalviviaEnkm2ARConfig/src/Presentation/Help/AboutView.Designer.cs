namespace Zalvivia.Enkm2AR.Config.Presentation.Help
{
    partial class AboutView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panelButtons;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Panel panelAboutText;
        private System.Windows.Forms.Label lblCopyright;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Label lblProgramName;
        private System.Windows.Forms.LinkLabel lblWww;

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
            this.panelButtons = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.panelAboutText = new System.Windows.Forms.Panel();
            this.lblCopyright = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.lblProgramName = new System.Windows.Forms.Label();
            this.lblWww = new System.Windows.Forms.LinkLabel();
            this.panelButtons.SuspendLayout();
            this.panelAboutText.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.btnClose);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Location = new System.Drawing.Point(0, 112);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(287, 42);
            this.panelButtons.TabIndex = 5;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(200, 9);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "ОК";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // panelAboutText
            // 
            this.panelAboutText.Controls.Add(this.lblWww);
            this.panelAboutText.Controls.Add(this.lblCopyright);
            this.panelAboutText.Controls.Add(this.lblVersion);
            this.panelAboutText.Controls.Add(this.lblProgramName);
            this.panelAboutText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelAboutText.Location = new System.Drawing.Point(0, 0);
            this.panelAboutText.Name = "panelAboutText";
            this.panelAboutText.Size = new System.Drawing.Size(287, 154);
            this.panelAboutText.TabIndex = 4;
            // 
            // lblCopyright
            // 
            this.lblCopyright.AutoSize = true;
            this.lblCopyright.Location = new System.Drawing.Point(12, 96);
            this.lblCopyright.Name = "lblCopyright";
            this.lblCopyright.Size = new System.Drawing.Size(265, 13);
            this.lblCopyright.TabIndex = 3;
            this.lblCopyright.Text = "©  ЗАО \"Компания-пример\", 2010";
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new System.Drawing.Point(10, 36);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(142, 13);
            this.lblVersion.TabIndex = 2;
            this.lblVersion.Text = "Версия 2.0.0 от 18.06.2008";
            // 
            // lblProgramName
            // 
            this.lblProgramName.AutoSize = true;
            this.lblProgramName.Location = new System.Drawing.Point(10, 18);
            this.lblProgramName.Name = "lblProgramName";
            this.lblProgramName.Size = new System.Drawing.Size(151, 13);
            this.lblProgramName.TabIndex = 1;
            this.lblProgramName.Text = "Конфигуратор ЭНКМ-2-AR ®";
            // 
            // lblWww
            // 
            this.lblWww.AutoSize = true;
            this.lblWww.Location = new System.Drawing.Point(12, 59);
            this.lblWww.Name = "lblWww";
            this.lblWww.Size = new System.Drawing.Size(72, 13);
            this.lblWww.TabIndex = 4;
            this.lblWww.TabStop = true;
            this.lblWww.Text = "www.vendor.example";
            this.lblWww.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblWww_LinkClicked);
            // 
            // AboutView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(287, 154);
            this.Controls.Add(this.panelButtons);
            this.Controls.Add(this.panelAboutText);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutView";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "О программе...";
            this.panelButtons.ResumeLayout(false);
            this.panelAboutText.ResumeLayout(false);
            this.panelAboutText.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
