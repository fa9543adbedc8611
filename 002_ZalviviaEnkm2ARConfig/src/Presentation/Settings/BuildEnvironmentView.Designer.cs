using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zalvivia.Enkm2AR.Config.ApplicationLogic;
using Zalvivia.Enkm2AR.Config.Domain;
using Zalvivia.Enkm2AR.Config.Properties;

namespace Zalvivia.Enkm2AR.Config.Presentation.Settings
{
    public class BuildEnvironmentView : UserControl, IView
    {
        private IContainer components;
        internal NumericUpDown numReadTimeout;
        private Label lblReadTimeout;
        internal ComboBox comboArrangementMode;
        private Label lblArrangementMode;
        internal CheckBox chbCalculateRoutes;
        internal NumericUpDown numScanLevel;
        private Label lblScanLevel;
        private Label lblAddressList;
        private Label lblAddressListInfo;
        internal TextBox textAddressList;
        private Label lblMaxAttemptsCount;
        internal NumericUpDown numMaxAttemptsCount;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.numReadTimeout = new System.Windows.Forms.NumericUpDown();
            this.lblReadTimeout = new System.Windows.Forms.Label();
            this.comboArrangementMode = new System.Windows.Forms.ComboBox();
            this.lblArrangementMode = new System.Windows.Forms.Label();
            this.chbCalculateRoutes = new System.Windows.Forms.CheckBox();
            this.numScanLevel = new System.Windows.Forms.NumericUpDown();
            this.lblScanLevel = new System.Windows.Forms.Label();
            this.lblAddressList = new System.Windows.Forms.Label();
            this.lblAddressListInfo = new System.Windows.Forms.Label();
            this.textAddressList = new System.Windows.Forms.TextBox();
            this.lblMaxAttemptsCount = new System.Windows.Forms.Label();
            this.numMaxAttemptsCount = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.numReadTimeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numScanLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxAttemptsCount)).BeginInit();
            this.SuspendLayout();
            // 
            // numReadTimeout
            // 
            this.numReadTimeout.Location = new System.Drawing.Point(153, 132);
            this.numReadTimeout.Maximum = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
            this.numReadTimeout.Name = "numReadTimeout";
            this.numReadTimeout.Size = new System.Drawing.Size(109, 20);
            this.numReadTimeout.TabIndex = 13;
            this.numReadTimeout.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            // 
            // lblReadTimeout
            // 
            this.lblReadTimeout.AutoSize = true;
            this.lblReadTimeout.Location = new System.Drawing.Point(-3, 134);
            this.lblReadTimeout.Name = "lblReadTimeout";
            this.lblReadTimeout.Size = new System.Drawing.Size(156, 13);
            this.lblReadTimeout.TabIndex = 20;
            this.lblReadTimeout.Text = "Время ожидания ответа (мс):";
            // 
            // comboArrangementMode
            // 
            this.comboArrangementMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboArrangementMode.FormattingEnabled = true;
            this.comboArrangementMode.Items.AddRange(new object[] {
            "Дерево",
            "Радиально"});
            this.comboArrangementMode.Location = new System.Drawing.Point(153, 156);
            this.comboArrangementMode.Name = "comboArrangementMode";
            this.comboArrangementMode.Size = new System.Drawing.Size(108, 21);
            this.comboArrangementMode.TabIndex = 15;
            // 
            // lblArrangementMode
            // 
            this.lblArrangementMode.AutoSize = true;
            this.lblArrangementMode.Location = new System.Drawing.Point(-3, 159);
            this.lblArrangementMode.Name = "lblArrangementMode";
            this.lblArrangementMode.Size = new System.Drawing.Size(155, 13);
            this.lblArrangementMode.TabIndex = 19;
            this.lblArrangementMode.Text = "Располагать новые модемы:";
            // 
            // chbCalculateRoutes
            // 
            this.chbCalculateRoutes.Checked = true;
            this.chbCalculateRoutes.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbCalculateRoutes.Location = new System.Drawing.Point(0, 184);
            this.chbCalculateRoutes.Name = "chbCalculateRoutes";
            this.chbCalculateRoutes.Size = new System.Drawing.Size(278, 41);
            this.chbCalculateRoutes.TabIndex = 17;
            this.chbCalculateRoutes.Text = "Выполнить расчет маршрутов после окончания сканирования";
            this.chbCalculateRoutes.UseVisualStyleBackColor = true;
            // 
            // numScanLevel
            // 
            this.numScanLevel.Location = new System.Drawing.Point(204, 108);
            this.numScanLevel.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numScanLevel.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numScanLevel.Name = "numScanLevel";
            this.numScanLevel.Size = new System.Drawing.Size(57, 20);
            this.numScanLevel.TabIndex = 12;
            this.numScanLevel.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblScanLevel
            // 
            this.lblScanLevel.AutoSize = true;
            this.lblScanLevel.Location = new System.Drawing.Point(-3, 110);
            this.lblScanLevel.Name = "lblScanLevel";
            this.lblScanLevel.Size = new System.Drawing.Size(201, 13);
            this.lblScanLevel.TabIndex = 18;
            this.lblScanLevel.Text = "Продолжить сканирование до уровня:";
            // 
            // lblAddressList
            // 
            this.lblAddressList.AutoSize = true;
            this.lblAddressList.Location = new System.Drawing.Point(-3, 63);
            this.lblAddressList.Name = "lblAddressList";
            this.lblAddressList.Size = new System.Drawing.Size(47, 13);
            this.lblAddressList.TabIndex = 16;
            this.lblAddressList.Text = "Адреса:";
            // 
            // lblAddressListInfo
            // 
            this.lblAddressListInfo.Location = new System.Drawing.Point(-3, 0);
            this.lblAddressListInfo.Name = "lblAddressListInfo";
            this.lblAddressListInfo.Size = new System.Drawing.Size(265, 58);
            this.lblAddressListInfo.TabIndex = 14;
            this.lblAddressListInfo.Text = "Введите адреса или их диапазоны, разделенные запятыми (пробелы не имеют значения)" +
                ". Например 1,2,4-7. Введенный список будет использоваться при сканировании сети" +
                " модемов.";
            // 
            // textAddressList
            // 
            this.textAddressList.Location = new System.Drawing.Point(62, 60);
            this.textAddressList.Name = "textAddressList";
            this.textAddressList.Size = new System.Drawing.Size(200, 20);
            this.textAddressList.TabIndex = 11;
            this.textAddressList.Text = "0-255";
            this.textAddressList.Validated += new System.EventHandler(this.textAddressList_Validated);
            // 
            // lblMaxAttemptsCount
            // 
            this.lblMaxAttemptsCount.AutoSize = true;
            this.lblMaxAttemptsCount.Location = new System.Drawing.Point(-3, 86);
            this.lblMaxAttemptsCount.Name = "lblMaxAttemptsCount";
            this.lblMaxAttemptsCount.Size = new System.Drawing.Size(165, 13);
            this.lblMaxAttemptsCount.TabIndex = 21;
            this.lblMaxAttemptsCount.Text = "Максимальное число попыток:";
            // 
            // numMaxAttemptsCount
            // 
            this.numMaxAttemptsCount.Location = new System.Drawing.Point(204, 84);
            this.numMaxAttemptsCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numMaxAttemptsCount.Name = "numMaxAttemptsCount";
            this.numMaxAttemptsCount.Size = new System.Drawing.Size(57, 20);
            this.numMaxAttemptsCount.TabIndex = 22;
            this.numMaxAttemptsCount.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // BuildEnvironmentView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.numMaxAttemptsCount);
            this.Controls.Add(this.lblMaxAttemptsCount);
            this.Controls.Add(this.numReadTimeout);
            this.Controls.Add(this.lblReadTimeout);
            this.Controls.Add(this.comboArrangementMode);
            this.Controls.Add(this.lblArrangementMode);
            this.Controls.Add(this.chbCalculateRoutes);
            this.Controls.Add(this.numScanLevel);
            this.Controls.Add(this.lblScanLevel);
            this.Controls.Add(this.lblAddressList);
            this.Controls.Add(this.lblAddressListInfo);
            this.Controls.Add(this.textAddressList);
            this.Name = "BuildEnvironmentView";
            this.Size = new System.Drawing.Size(265, 218);
            ((System.ComponentModel.ISupportInitialize)(this.numReadTimeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numScanLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxAttemptsCount)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public BuildEnvironmentView()
        {
            this.InitializeComponent();
        }

        private void textAddressList_Validated(object sender, EventArgs e)
        {
            ValidationErrorTip.Show(textAddressList, string.Empty);
        }

        #region IView Members
        public void Bind(object source, string name)
        {
        }

        public void ClearBindings()
        {
        }

        public ControllerBase Controller
        {
            get;
            set;
        }

        protected virtual void OnValidate(ValidateEventArgs e)
        {
            if (Validate != null)
            {
                Validate(this, e);
            }
        }

        public event ValidateEventHandler Validate;

        #endregion
    }
}
