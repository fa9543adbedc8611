/*
 * Dialog that tests the link to one station, over RS-485 or over a TCP/IP gateway, and shows the
 * outcome. SetStationInfo and SetSettings fill the label and fields before a test. The test button
 * hands the chosen connection to the controller, then reads signal level, attempts and route back
 * from it.
 */
using System;
using System.Windows.Forms;
using Zalvivia.Enkm2AR.Config.ApplicationLogic.Routing;
using Zalvivia.Enkm2AR.Config.Domain;

namespace Zalvivia.Enkm2AR.Config.Presentation.Routing
{
    /// <summary>
    /// Проверка связи со станцией через RS-485 или через шлюз TCP/IP.
    /// </summary>
    public partial class TestLinkView : Form, ITestLinkView
    {
        public TestLinkView()
        {
            InitializeComponent();
        }

        public TestLinkController Controller { get; set; }

        public void SetStationInfo(Station station)
        {
            lblStation.Text = string.Format("Станция: {0} \"{1}\"", station.Id, station.Description);
        }

        public void SetSettings(bool rs485, SerialSettings serialSettings, string address, ushort port)
        {
            rbtnRs485.Text = string.Format("RS-485 ({0})", serialSettings.Port);
            // Setting both buttons fires rbtnTcpIp_CheckedChanged when the state changes, which
            // enables or disables the address and port to match.
            rbtnRs485.Checked = rs485;
            rbtnTcpIp.Checked = !rs485;
            textAddress.Text = address;
            // numPort allows 0 to 65535, so every ushort port fits without clamping.
            numPort.Value = port;
        }

        private void rbtnTcpIp_CheckedChanged(object sender, EventArgs e)
        {
            textAddress.Enabled = rbtnTcpIp.Checked;
            numPort.Enabled = rbtnTcpIp.Checked;
        }

        private void btnTest_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                // Controller must be assigned before the button is clicked.
                if (rbtnRs485.Checked)
                    Controller.TestRS485();
                else
                    Controller.TestTcpIp(textAddress.Text, (ushort)numPort.Value);
                // Reached only when the test does not throw. Route ids are joined with dashes, for
                // example 1-4-7.
                lblResult.Text = string.Format(
                    "Связь есть.\r\nУровень сигнала: {0}\r\nПопыток: {1}\r\nМаршрут: {2}",
                    Controller.LinkCost, Controller.AttemptsMade,
                    string.Join("-", Controller.Route.ConvertAll(id => id.ToString()).ToArray()));
            }
            catch (Enkm2ArConfigException ex)
            {
                // Only Enkm2ArConfigException is shown as a missing link. Other exceptions
                // propagate, and finally still restores the cursor.
                lblResult.Text = "Связь отсутствует: " + ex.Message;
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }
    }
}
