/*
 * Writes per-meter poll test results to a text file as a padded table: a line with the config name
 * and timestamp, a blank line, a column header, an underscore rule, then one row per record.
 * getColSizes works out the column widths from all records first, and formatTableRow pads every
 * cell, header included, to those same widths. Records must be set before Save is called.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Zalvivia.Enkm2AR.Config.ApplicationLogic.Routing
{
	public class TestMetersPollReport
	{
		public class Record
		{
			public byte StationId;
			public string Description;
			public string MeterId;
			public string SerialNumber;
			public bool Ok;
			public bool Tested;
		}

		public string ConfigName;
		public DateTime TimeStamp;
		public List<Record> Records;

		public void Save(string fileName)
		{
			// Passing false overwrites any existing file, and Encoding.Default writes with the
			// system's ANSI code page, so the Cyrillic headers depend on that setting.
			using (var writer = new StreamWriter(fileName, false, Encoding.Default))
			{
				writer.WriteLine("{0} {1}", ConfigName, TimeStamp);
				writer.WriteLine();

				var colWidths = getColSizes();
				writer.WriteLine(formatTableRow(colWidths, "Станция", "Описание", "Счетчик", "Серийный №", "Тест"));
				// The rule's length is the sum of all five widths, so it spans the full row.
				writer.WriteLine(new string('_', colWidths[0] + colWidths[1] + colWidths[2] + colWidths[3] + colWidths[4]));

				// The status cell is "OK" when Ok is set, otherwise "FAIL" if Tested, otherwise
				// empty, so Ok takes priority over Tested.
				foreach (var record in Records)
					writer.WriteLine(formatTableRow(colWidths, record.StationId.ToString(), record.Description,
						record.MeterId, record.SerialNumber, record.Ok ? "OK" : (record.Tested ? "FAIL" : string.Empty)));
				writer.Flush();
			}
		}

		private string formatTableRow(int[] colWidths, params string[] cols)
		{
			var row = new StringBuilder();

			for (int i = 0; i < cols.Length; i++)
			{
				// A null cell becomes empty; PadRight only adds trailing spaces up to the width
				// and leaves longer text unchanged.
				row.Append((cols[i] ?? string.Empty).PadRight(colWidths[i]));
			}

			return row.ToString();
		}

		private int stringLength(string str)
		{
			return str == null ? 0 : str.Length;
		}

		private int[] getColSizes()
		{
			// The Description and serial widths start at 18 and 13 and grow to the longest value,
			// then get 2 spaces of separation: a longest description of 25 chars gives 27, while
			// anything at or under 18 gives 20.
			int desc = 18;
			int ser = 13;

			foreach (var rec in Records)
			{
				if (stringLength(rec.Description) > desc)
					desc = stringLength(rec.Description);
				if (stringLength(rec.SerialNumber) > ser)
					ser = stringLength(rec.SerialNumber);
			}

			desc += 2;
			ser += 2;

			// The width order must match the argument order passed to formatTableRow.
			return new[] { 10, desc, 10, ser, 4 };
		}
	}
}
