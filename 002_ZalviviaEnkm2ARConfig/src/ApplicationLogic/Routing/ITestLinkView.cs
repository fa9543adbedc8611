/*
 * Link test view: shows a station's information and connection settings given as an RS-485 flag,
 * serial settings, an address and a port.
 */
using Zalvivia.Enkm2AR.Config.Domain;

namespace Zalvivia.Enkm2AR.Config.ApplicationLogic.Routing
{
	public interface ITestLinkView
	{
		TestLinkController Controller { get; set; }
		void SetStationInfo(Station station);
		void SetSettings(bool rs485, SerialSettings serialSettings, string address, ushort port);
	}
}
