/*
 * About dialog that, when constructed, overwrites the designer's version label with the entry
 * assembly's version and the last write time of its file.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace Zalvivia.Enkm2AR.Config.Presentation.Help
{
    public partial class AboutView : Form
    {
        public AboutView()
        {
            InitializeComponent();

            var version = System.Reflection.Assembly.GetEntryAssembly().GetName().Version;
            FileInfo fileInfo = new FileInfo(System.Reflection.Assembly.GetEntryAssembly().Location);
            // Only major, minor and build are shown; the revision is dropped, and the write time
            // uses the current culture's default formatting.
            lblVersion.Text = string.Format("Версия {0}.{1}.{2} от {3}", version.Major, version.Minor, version.Build, fileInfo.LastWriteTime);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void lblWww_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Launches whatever text the clicked link label shows.
            System.Diagnostics.Process.Start((sender as LinkLabel).Text);
        }
    }
}
