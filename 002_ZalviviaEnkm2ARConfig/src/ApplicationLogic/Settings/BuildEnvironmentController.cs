/*
 * Binds build-environment settings to the settings view and converts the address list between text
 * and a sorted byte list. Text such as "1-3, 5" is parsed into distinct ascending addresses. The
 * getter writes runs of consecutive addresses back as ranges. The Validating handler rejects text
 * that does not parse, and BaudrateControlManager fills a combo box with the standard speeds in a
 * range.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Zalvivia.Enkm2AR.Config.Domain;

namespace Zalvivia.Enkm2AR.Config.ApplicationLogic.Settings
{
	public class BuildEnvironmentController
	{
		private Presentation.Settings.BuildEnvironmentView view;
		private BuildEnvironmentSettings settings;

		public BuildEnvironmentController(Presentation.Settings.BuildEnvironmentView view)
		{
			this.view = view;
			initialize();
		}

		private void initialize()
		{
			view.textAddressList.Validating += new System.ComponentModel.CancelEventHandler(textAddressList_Validating);
		}

		private void textAddressList_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// The parsed list is discarded here; the value is stored through the AddressList
			// binding.
			try
			{
				parseAddressList(view.textAddressList.Text);
			}
			catch(FormatException)
			{
				e.Cancel = true;
				Presentation.ValidationErrorTip.Show(view.textAddressList, "Введенное значение не является числом.");
			}
			catch(OverflowException)
			{
				// A number above 255 overflows byte.Parse.
				e.Cancel = true;
				Presentation.ValidationErrorTip.Show(view.textAddressList, "Адрес должен быть от 0 до 255.");
			}
		}

		public BuildEnvironmentSettings Settings
		{
			get { return settings; }
			set
			{
				settings = value;
				createBindings();
			}
		}

		private List<byte> parseAddressList(string value)
		{
			List<byte> result = new List<byte>();
			// Spaces and tabs are removed and empty parts dropped, so "5, 1-3,,2" yields [1, 2, 3,
			// 5].
			string replaceValue = value.Replace(" ", string.Empty).Replace("\t", string.Empty);
			string[] parts = replaceValue.Split(new char[] {','}, StringSplitOptions.RemoveEmptyEntries);
			foreach(string s in parts)
			{
				int pos = s.IndexOf('-');
				if(pos < 0)
				{
					addIfNotExists(result, byte.Parse(s));
				}
				else
				{
					byte from	= byte.Parse(s.Substring(0, pos));
					byte to		= byte.Parse(s.Substring(pos + 1));
					// i is an int, so a range ending at 255 still stops. A range whose start
					// exceeds its end adds nothing.
					for(int i = from; i <= to; i++)
						addIfNotExists(result, (byte) i);
				}
			}

			result.Sort();

			return result;
		}

		public string AddressList
		{
			get
			{
				// Expects an ascending list without duplicates, as parseAddressList produces; [1,
				// 2, 3, 5, 7, 8] becomes "1-3,5,7-8".
				List<byte> addr = settings.AddressList;
				StringBuilder sb = new StringBuilder(string.Empty);
				if(addr.Count > 0)
				{
					byte from = addr[0], old = from;
					sb.Append(from);
					for(int i = 1; i < addr.Count; i++)
					{
						if(addr[i] == old + 1)
						{
							old++;
							continue;
						}
						else
						{
							if(from != old)
								sb.Append('-').Append(old);
							sb.Append(',').Append(addr[i]);
							from = old = addr[i];
						}
					}
					if(from != old)
						sb.Append('-').Append(old);
				}
				return sb.ToString();
			}
			set
			{
				settings.AddressList = parseAddressList(value);
			}
		}

		private static void addIfNotExists(List<byte> list, byte item)
		{
			if(!list.Contains(item))
				list.Add(item);
		}

		public int ArrangementMode
		{
			get { return (int) settings.ArrangementMode; }
			set { settings.ArrangementMode = (ArrangementModeEnum) value; }
		}

		public bool CalculateRoutes
		{
			get { return settings.CalculateRoutes; }
			set { settings.CalculateRoutes = value; }
		}

		public int MaxAttemptsCount
		{
			// A stored zero shows as 3.
			get { return settings.MaxAttemptsCount != 0 ? settings.MaxAttemptsCount : 3; }
			set { settings.MaxAttemptsCount = value; }
		}

		public byte ScanLevel
		{
			get { return settings.ScanLevel; }
			set { settings.ScanLevel = value; }
		}

		private void createBindings()
		{
			view.textAddressList.DataBindings.Add("Text", this, "AddressList");
			view.numMaxAttemptsCount.DataBindings.Add("Value", this, "MaxAttemptsCount");
			view.numScanLevel.DataBindings.Add("Value", this, "ScanLevel");
			// ReadTimeout binds straight to the settings object. The others go through this
			// controller's properties and their conversions.
			view.numReadTimeout.DataBindings.Add("Value", settings, "ReadTimeout");
			view.comboArrangementMode.DataBindings.Add("SelectedIndex", this, "ArrangementMode");
			view.chbCalculateRoutes.DataBindings.Add("Checked", this, "CalculateRoutes");
		}
	}

	public class BaudrateControlManager
	{
		/// <summary>
		/// These are the speeds behind the modem's codes 0..6; the range bounds are inclusive.
		/// </summary>
		private static int[] baudrates = new int[] { 2400, 4800, 9600, 19200, 38400, 57600, 115200 };
		public BaudrateControlManager(System.Windows.Forms.ComboBox control, int brFrom, int brTo)
		{
			foreach(int br in baudrates)
			{
				if(br >= brFrom && br <= brTo)
					control.Items.Add(br);
			}
		}
	}

}
