/*
 * Presents one station of a configuration as read-only text properties, grouped and labelled by
 * DisplayName and Category attributes that a property grid reads. Each getter builds its text on
 * demand from the station, its modem settings and the configuration's routes, and falls back to
 * "-" when data is missing. Setters accept and discard values, so editing leaves the station
 * unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;
using System.Reflection;

namespace Zalvivia.Enkm2AR.Config.Domain
{
	/// <summary>
	/// Свойства станции
	/// </summary>
	public class StationProperties
	{
		private Enkm2ArConfig config;
		private Station station;
		/// <summary>
		/// Taken from config.BaseStation once in the constructor, so a later change of base station
		/// does not show up in route strings.
		/// </summary>
		private Station baseStation;

		public StationProperties(Enkm2ArConfig config, Station station)
		{
			this.config = config;
			this.station = station;
			this.baseStation = config.BaseStation;
		}

		private const string strCommon = "Базовые";
		private const string strIdentifier = "Идентификатор";
		private const string strDescr = "Описание";
		private const string strBaseStation = "Базовая станция";
		private const string strMeter = "Счетчик";
		private const string strModemSettings = "Настройки модема";
		private const string strRoutes = "Маршруты";

		private string boolToString(bool b)
		{
			return b ? "Да" : "Нет";
		}

		[DisplayName(strIdentifier), Category(strCommon)]
		public string Id
		{
			get { return station.Id.ToString(); }
			set { }
		}

		[DisplayName(strDescr), Category(strCommon)]
		public string Description
		{
			get { return station.Description; }
			set { }
		}

		[DisplayName(strBaseStation), Category(strCommon)]
		public string IsBaseStation
		{
			get { return boolToString(station.IsBaseStation); }
			set { }
		}

		[DisplayName("Адрес"), Category(strMeter)]
		public string MeterId
		{
			get
			{
				// Only the first meter's address is shown; a null or empty meter list gives "-".
				if (station.Meters == null || station.Meters.Count <= 0)
					return "-";
				return station.Meters[0].Address.ToString();
			}
			set { }
		}

		private string routeToString(Route r)
		{
			if (r == null)
				return "-";

			// Builds the full path: the base station id when one is set, then the intermediate
			// hops, then the target station, followed by the cost in brackets. For base 1, Road
			// [5, 7], StationId 9 and Cost 3 the result is "1-5-7-9 (3)"; without a base station
			// it is "5-7-9 (3)".
			List<byte> road = new List<byte>();
			if (baseStation != null)
				road.Add(baseStation.Id);
			road.AddRange(r.Road);
			road.Add(r.StationId);
			StringBuilder sb = new StringBuilder();
			if (road.Count > 0)
				sb.Append(road[0]);
			for (int i = 1; i < road.Count; i++)
				sb.Append('-').Append(road[i]);
			sb.Append(" (").Append(r.Cost).Append(')');
			return sb.ToString();
		}

		[DisplayName("Основной"), Category(strRoutes)]
		public string MainRoute
		{
			get { return routeToString(config.GetRoute(station.Id, false)); }
			set { }
		}

		[DisplayName("Резервный"), Category(strRoutes)]
		public string ReserveRoute
		{
			get { return routeToString(config.GetRoute(station.Id, true)); }
			set { }
		}

		private string settingToString(string name)
		{
			if (station.Settings == null)
				return "-";
			// Looks the property up by name through reflection, so the name must match a public
			// property of ModemSettings exactly.
			PropertyInfo pi = typeof(ModemSettings).GetProperty(name);
			object val = pi.GetValue(station.Settings, null);
			if (val == null)
				return "-";
			return val.ToString();
		}

		[DisplayName("Серийный номер"), Category(strModemSettings)]
		public string SerialNumber
		{
			get
			{
				// A value of 0 is treated as unset and shown as "-".
				if (settingToString("Serial") == "0")
					return "-";
				return settingToString("Serial");
			}
			set { }
		}

		[DisplayName("Версия прошивки"), Category(strModemSettings)]
		public string FirmwareVersion
		{
			get { return settingToString("FirmwareVersion"); }
			set { }
		}

		[DisplayName("Адрес"), Category(strModemSettings)]
		public string Address
		{
			get
			{
				if (settingToString("Address") == "0")
					return "-";
				return settingToString("Address");
			}
			set { }
		}

		[DisplayName("Скорость RS-485"), Category(strModemSettings)]
		public string SerialBaudrate
		{
			get { return settingToString("SerialBaudrate"); }
			set { }
		}

		[DisplayName("Скорость радиоканала"), Category(strModemSettings)]
		public string RadiolinkBaudrate
		{
			get { return settingToString("RadiolinkBaudrate"); }
			set { }
		}

		[DisplayName("Канал связи"), Category(strModemSettings)]
		public string LinkChannel
		{
			get { return settingToString("LinkChannel"); }
			set { }
		}

		[DisplayName("Мощность передатчика"), Category(strModemSettings)]
		public string TransmitterPower
		{
			get { return settingToString("TransmitterPower"); }
			set { }
		}

		[DisplayName("Ожидание ответа"), Category(strModemSettings)]
		public string ReadTimeout
		{
			get
			{
				string s = settingToString("ReadTimeout");
				if (s == "-")
					return "-";
				// A ReadTimeout of 1000 gives "1000 мс"; the unit is not appended to "-".
				return s + " мс";
			}
			set { }
		}
	}
}
