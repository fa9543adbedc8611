using System.Collections.Generic;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Data;


namespace Zalvivia.Enkm2AR.Config.Domain
{
    /// <summary>
    /// Представляет таблицу маршрутов для модемов.
    /// </summary>
    public class RoutesTable
    {
        /// <summary>
        /// Представляет пустой маршрут.
        /// </summary>
        public static readonly byte[] EmptyRoute = new byte[] { 0, 0, 0, 0 };

        /// <summary>
        /// Keyed by modem address, so each modem has at most one route here; the value is always
        /// read as four bytes, indexes 0 to 3.
        /// </summary>
        private Dictionary<byte, byte[]> routes = new Dictionary<byte, byte[]>();

        public RoutesTable()
        {
        }

        /// <summary>
        /// Получить таблицу маршрутов из конфигурации для заданного уровня сканирования.
        /// </summary>
        /// <param name="config">Конфигурация.</param>
        /// <param name="reserve">Флаг резервного уровня.</param>
        /// <returns>Таблица маршрутов.</returns>
        public static RoutesTable GetRoutes(Enkm2ArConfig config, bool reserve)
        {
            // A fresh table is built on every call, so results never share state with an earlier
            // table.
            var table = new RoutesTable();
            table.getRoutes(config, reserve);
            return table;
        }

        /// <summary>
        /// Проверяет, содержится ли в таблице маршруг к модему с заданным адресом.
        /// </summary>
        /// <param name="address">Адрес модема.</param>
        /// <returns>True, если в таблице есть маршрут к модему с заданным адресом, иначе false.</returns>
        public bool Contains(byte address)
        {
            return routes.ContainsKey(address);
        }

        /// <summary>
        /// Возвращает или задает маршрут к модему с заданным адресом.
        /// </summary>
        /// <param name="address">Адрес модема.</param>
        public byte[] this[byte address]
        {
            // Throws KeyNotFoundException for an address with no route; call Contains first when
            // the address may be missing.
            get { return routes[address]; }
            set { routes[address] = value; }
        }

        /// <summary>
        /// Преобразует текущую таблицу маршрутов в таблицу данных.
        /// </summary>
        /// <returns>Таблица данных.</returns>
        public DataTable ToDataTable()
        {
            var table = new DataTable();
            // Добавляем колонки
            table.Columns.Add("address", typeof(byte));
            // Columns id0..id3 match the four bytes of a route; ToDataTable throws
            // IndexOutOfRangeException if a stored route is shorter than four.
            table.Columns.Add("id0", typeof(byte));
            table.Columns.Add("id1", typeof(byte));
            table.Columns.Add("id2", typeof(byte));
            table.Columns.Add("id3", typeof(byte));
            // Добавляем ключ, чтобы нельзя было добавлять два маршрута для одного модема.
            table.Constraints.Add("key", table.Columns["address"], true);
            // Заполняем таблицу, вносим информацию о маршрутах.
            foreach (var r in routes)
            {
                // Adding a duplicate address would break the primary-key constraint, but the
                // dictionary keys are already unique.
                table.Rows.Add(r.Key, r.Value[0], r.Value[1], r.Value[2], r.Value[3]);
            }
            return table;
        }

        public static RoutesTable FromDataTable(DataTable table)
        {
            var result = new RoutesTable();
            foreach (DataRow row in table.Rows)
            {
                // The casts assume the columns hold byte values; a row with a duplicate address
                // makes Dictionary.Add throw ArgumentException.
                result.routes.Add((byte)row["address"], new byte[] { (byte)row["id0"], (byte)row["id1"], (byte)row["id2"], (byte)row["id3"] });
            }
            return result;
        }

        #region Private Members

        private void getRoutes(Enkm2ArConfig config, bool reserve)
        {
            // Clearing first means a failed rebuild never leaves routes from an earlier call mixed
            // in.
            routes.Clear();
            var stations = new Dictionary<byte, Station>();
            var baseStation = config.BaseStation;

            if (baseStation == null)
            {
                // Thrown before any route is added, so the table stays empty on this failure.
                throw new Enkm2ArConfigException("В конфигурации отсутствует базовая станция.");
            }
            foreach (var station in config.Stations)
            {
                // Two stations with the same Id make Add throw ArgumentException.
                stations.Add(station.Id, station);
            }
            // The base station Id is passed so each route can be turned into the four-byte form
            // relative to it.
            addRoutes(stations, routes, reserve ? config.ReserveRoutes : config.Routes, baseStation.Id);
        }

        private static void addRoutes(Dictionary<byte, Station> stations, Dictionary<byte, byte[]> routes, List<Route> routeList, byte baseId)
        {

            // Если в списке нет ни одного маршрута, возвращаем управление.
            if (routeList == null)
            {
                return;
            }
            foreach (var route in routeList)
            {
                // A second route for the same StationId makes Add throw ArgumentException.
                routes.Add(route.StationId, route.ToEnkmRoute(baseId));
            }
        }

        #endregion
    }
}
