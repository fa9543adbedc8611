/*
 * User control holding the designer-built serial port fields, with a way to report errors in a
 * message box.
 */
using System.Windows.Forms;
using System.IO.Ports;
using Zalvivia.Enkm2AR.Config.Domain;

namespace Zalvivia.Enkm2AR.Config.Presentation.Settings
{
	/// <summary>
	/// Представление для одного SerialPort
	/// </summary>
	public partial class SerialView : UserControl
	{
		public SerialView()
		{
			InitializeComponent();
		}

		public void ShowError(string text)
		{
			// The message box caption comes from the form hosting the control.
			MessageBox.Show(text, FindForm().Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
	}
}
