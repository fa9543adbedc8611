/*
 * Meter poll test view: binds and clears a DataTable, shows errors, validates input, and exposes
 * the poll timeout and whether serial numbers are read.
 */
using System.Data;

namespace Zalvivia.Enkm2AR.Config.ApplicationLogic.Routing
{
	public interface ITestMetersPollView
	{
		void Bind(DataTable source);
		void ClearBinding();
		TestMetersPollController Controller { get; set; }
		void ShowError(string text);
		bool Validate();
		int PollTimeout { get; set; }
		bool ReadSerialNumbers { get; set; }
	}
}
