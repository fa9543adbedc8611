using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Drawing;


namespace Zalvivia.Enkm2AR.Config.Domain
{
    /// <summary>
    /// Представляет конфигурацию программы.
    /// </summary>
    public class Enkm2ArConfig
    {
        /// <summary>
        /// Configurations live as XML files in the "bush" folder under the application's startup
        /// directory.
        /// </summary>
        private static string cfgsPath = Application.StartupPath + @"\bush";

        public int MetersPollTimeout;
        public bool ReadSerialNumbers;

        private static string cfgFilePath(string cfgName)
        {
            // For example, the name "main" maps to "<startup>\bush\main.xml".
            return string.Format(@"{0}\{1}.xml", cfgsPath, cfgName);
        }

        /// <summary>
        /// Defaults are set in field initialisers, so a file that omits an element keeps the
        /// default after deserialisation.
        /// </summary>
        public ModemSettings Settings = ModemSettings.Default;
        public SerialSettings SerialSettings = SerialSettings.Default;
        public BuildEnvironmentSettings BuildEnvironmentSettings = BuildEnvironmentSettings.Default;
        public List<Station> Stations = new List<Station>();
        public List<Route> Routes = new List<Route>();
        public List<Route> ReserveRoutes = new List<Route>();
        public BackgroundSettings Background = new BackgroundSettings();

        /// <summary>
        /// Возвращает базовую станцию.
        /// </summary>
        [XmlIgnore]
        public Station BaseStation
        {
            // Returns the first station flagged as base; later flagged stations are ignored, and
            // null means there is none.
            get
            {
                foreach (var station in Stations)
                {
                    if (station.IsBaseStation)
                    {
                        return station;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Возвращает маршрут к модему с заданным мдентификатором.
        /// </summary>
        /// <param name="stationId">Идентификатор модема.</param>
        /// <param name="reserve">True, если необходимо получить резервный маршрут, иначе false.</param>
        /// <returns>Маршрут или null, если маршрут не создан.</returns>
        public Route GetRoute(byte stationId, bool reserve)
        {
            // Either list can be null after deserialisation, which is why it is checked before the
            // loop.
            var sourceList = reserve ? ReserveRoutes : Routes;
            if (sourceList != null)
            {
                foreach (var route in sourceList)
                {
                    if (stationId == route.StationId)
                    {
                        return route;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Получает значение, указывающее, пуст ли список маршрутов.
        /// </summary>
        [XmlIgnore]
        public bool RoutesIsEmpty
        {
            get
            {
                // True only when both the primary and the backup lists are null or empty.
                return (Routes == null || Routes.Count == 0) && (ReserveRoutes == null || ReserveRoutes.Count == 0);
            }
        }

        #region Загрузка и сохранения конфигурации

        /// <summary>
        /// Десериализует конфигурацию из файла.
        /// </summary>
        /// <param name="name">Имя конфигурации.</param>
        public static Enkm2ArConfig Load(string name)
        {
            return LoadFromFile(cfgFilePath(name));
        }

        public static Enkm2ArConfig LoadFromFile(string fileName)
        {
            // Throws FileNotFoundException when the file is missing; callers can check
            // ConfigNameExists first.
            using (var fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                var loader = new XmlSerializer(typeof(Enkm2ArConfig));
                return (Enkm2ArConfig)loader.Deserialize(fs);
            }
        }

        /// <summary>
        /// Сериализует конфигурацию в файл.
        /// </summary>
        /// <param name="name">Имя конфигурации.</param>
        public static void Save(Enkm2ArConfig instance, string name)
        {
            // FileMode.Create truncates an existing file, so saving under an existing name
            // overwrites it.
            using (var fs = new FileStream(cfgFilePath(name), FileMode.Create))
            {
                var saver = new XmlSerializer(typeof(Enkm2ArConfig));
                saver.Serialize(fs, instance);
            }
        }

        public static void Rename(string oldName, string newName)
        {
            // File.Move throws if the target name already exists or the source is missing.
            File.Move(cfgFilePath(oldName), cfgFilePath(newName));
        }

        public static void Delete(string name)
        {
            // File.Delete does nothing when the file does not exist.
            File.Delete(cfgFilePath(name));
        }

        public static bool ConfigNameExists(string name)
        {
            FileInfo fi = new FileInfo(cfgFilePath(name));
            return fi.Exists;
        }

        public static string[] GetConfigNames()
        {
            DirectoryInfo di = new DirectoryInfo(cfgsPath);
            // Throws DirectoryNotFoundException if the "bush" folder has not been created.
            FileInfo[] files = di.GetFiles();
            List<string> result = new List<string>();
            for (int i = 0; i < files.Length; i++)
            {
                // Only the text after the last dot is dropped, so "a.b.xml" is listed as "a.b".
                int dot = files[i].Name.LastIndexOf('.');
                // The match is case-sensitive, so a file named "X.XML" is not listed.
                if (dot >= 0 && files[i].Extension == ".xml")
                    result.Add(files[i].Name.Substring(0, dot));
            }

            return result.ToArray();
        }

        #endregion
    }


    /// <summary>
    /// Представляет настройки подложки для карты связи модемов.
    /// </summary>
    public class BackgroundSettings
    {
        /// <summary>
        /// Возвращает или задает путь к подложке,
        /// </summary>
        public string ImagePath;
        /// <summary>
        /// Возвращает или задает местоположение левого верхнего угла подложки на карте.
        /// </summary>
        public Point Location;
        /// <summary>
        /// Возвращает или задает ишину подложки.
        /// </summary>
        public int Width;
        /// <summary>
        /// Возвращает или задает высоту подложки.
        /// </summary>
        public int Height;
        /// <summary>
        /// Возвращает или задает прямоугольник изображения, обрезающий подложку.
        /// </summary>
        public Rectangle ClipRect;
        /// <summary>
        /// Возвращает или задает яркость подложки.
        /// </summary>
        public int Brightness;

    }
}
