namespace Zalvivia.Enkm2AR.Config.Presentation
{
    partial class StationView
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
            this.components = new System.ComponentModel.Container();
            this.chbBaseStation = new System.Windows.Forms.CheckBox();
            this.textModemComment = new System.Windows.Forms.TextBox();
            this.lblModemComment = new System.Windows.Forms.Label();
            this.textModemId = new System.Windows.Forms.TextBox();
            this.lblModemId = new System.Windows.Forms.Label();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // chbBaseStation
            // 
            this.chbBaseStation.AutoCheck = false;
            this.chbBaseStation.AutoSize = true;
            this.chbBaseStation.Location = new System.Drawing.Point(140, 3);
            this.chbBaseStation.Name = "chbBaseStation";
            this.chbBaseStation.Size = new System.Drawing.Size(113, 17);
            this.chbBaseStation.TabIndex = 2;
            this.chbBaseStation.Text = "Базовая станция";
            this.chbBaseStation.UseVisualStyleBackColor = true;
            this.chbBaseStation.Click += new System.EventHandler(this.chbBaseStation_Click);
            // 
            // textModemComment
            // 
            this.textModemComment.Location = new System.Drawing.Point(90, 26);
            this.textModemComment.Name = "textModemComment";
            this.textModemComment.Size = new System.Drawing.Size(157, 20);
            this.textModemComment.TabIndex = 3;
            // 
            // lblModemComment
            // 
            this.lblModemComment.AutoSize = true;
            this.lblModemComment.Location = new System.Drawing.Point(-1, 29);
            this.lblModemComment.Name = "lblModemComment";
            this.lblModemComment.Size = new System.Drawing.Size(80, 13);
            this.lblModemComment.TabIndex = 8;
            this.lblModemComment.Text = "Комментарий:";
            // 
            // textModemId
            // 
            this.textModemId.Location = new System.Drawing.Point(90, 1);
            this.textModemId.Name = "textModemId";
            this.textModemId.Size = new System.Drawing.Size(32, 20);
            this.textModemId.TabIndex = 1;
            this.textModemId.Validated += new System.EventHandler(this.textModemId_Validated);
            this.textModemId.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textModemId_KeyUp);
            this.textModemId.Validating += new System.ComponentModel.CancelEventHandler(this.textModemId_Validating);
            // 
            // lblModemId
            // 
            this.lblModemId.AutoSize = true;
            this.lblModemId.Location = new System.Drawing.Point(-1, 4);
            this.lblModemId.Name = "lblModemId";
            this.lblModemId.Size = new System.Drawing.Size(90, 13);
            this.lblModemId.TabIndex = 6;
            this.lblModemId.Text = "Идентификатор:";
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // StationView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chbBaseStation);
            this.Controls.Add(this.textModemComment);
            this.Controls.Add(this.lblModemComment);
            this.Controls.Add(this.textModemId);
            this.Controls.Add(this.lblModemId);
            this.Name = "StationView";
            this.Size = new System.Drawing.Size(254, 49);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblModemComment;
        private System.Windows.Forms.Label lblModemId;
        private System.Windows.Forms.CheckBox chbBaseStation;
        private System.Windows.Forms.TextBox textModemComment;
        private System.Windows.Forms.TextBox textModemId;
        private System.Windows.Forms.ErrorProvider errorProvider;
    }
}
