using System.Collections.Generic;

namespace Zalvivia.Enkm2AR.Config.Domain
{
	/// <summary>
	/// Предоставляет значения мощности передатчика.
	/// Используется, например, для отображения значения 
	/// мощности в свойствах модема при конфигурировании.
	/// </summary>
	public class TransmitterPowerTuple
	{
		/// <summary>
		/// Both lookups are filled once from All in the static constructor, so every key and every
		/// value must be unique or Add throws and the type fails to initialise.
		/// </summary>
		private static Dictionary<byte, TransmitterPowerTuple> byKey =
			new Dictionary<byte, TransmitterPowerTuple>();

		private static Dictionary<int, TransmitterPowerTuple> byValue =
			new Dictionary<int, TransmitterPowerTuple>();

		/// <summary>
		/// Добавляет кортежи в коллекции.
		/// </summary>
		/// <param name="tuples">Кортежи.</param>
		private static void addTuples(TransmitterPowerTuple[] tuples)
		{
			foreach (TransmitterPowerTuple t in tuples)
			{
				byKey.Add(t.Key, t);
				byValue.Add(t.Value, t);
			}
		}

		public readonly byte Key;

		public readonly int Value;

		/// <summary>
		/// Each entry pairs a byte code with the value shown in dBm; the codes are not
		/// ordered by power, so never derive one from the other arithmetically.
		/// </summary>
		public static readonly TransmitterPowerTuple[] All = new TransmitterPowerTuple[]
		{
			new TransmitterPowerTuple(192, 10),
			new TransmitterPowerTuple(200, 7),
			new TransmitterPowerTuple(132, 5),
			new TransmitterPowerTuple(96, 0),
			new TransmitterPowerTuple(44, -5),
			new TransmitterPowerTuple(52, -10),
			new TransmitterPowerTuple(29, -15),
			new TransmitterPowerTuple(14, -20)
		};

		static TransmitterPowerTuple()
		{
			addTuples(All);
		}

		private TransmitterPowerTuple(byte key, int value)
		{
			Key = key;
			Value = value;
		}

		/// <summary>
		/// Возвращает кортеж по ключу.
		/// </summary>
		/// <param name="key">Ключ кортежа.</param>
		/// <returns>Кортеж с заданным ключом.</returns>
		public static TransmitterPowerTuple ByKey(byte key)
		{
			// Throws KeyNotFoundException for a code not listed in All.
			return byKey[key];
		}

		/// <summary>
		/// Возвращает кортеж по значению.
		/// </summary>
		/// <param name="value">Значение кортежа.</param>
		/// <returns>Кортеж с заданным значением.</returns>
		public static TransmitterPowerTuple ByValue(int value)
		{
			// Throws KeyNotFoundException for a value not listed in All.
			return byValue[value];
		}

		public override string ToString()
		{
			return string.Format("{0} дБм", Value);
		}
	}

	/// <summary>
	/// Контейнер для хранения параметров модема ENKM-2 AR.
	/// </summary>
	public class ModemSettings
	{
		/// <summary>
		/// Возвращает значения параметров по умолчанию.
		/// </summary>
		public static readonly ModemSettings Default = new ModemSettings
		{
            #region parameter default

            

            Serial = 0,
            Address = 0,
            DeviceType = 0,
			Level = 0,
            ReadTimeout = 3000,
            RadiolinkBaudrate = 9600,
			SerialBaudrate = 9600,
            LinkChannel = 0,
			TransmitterPower = TransmitterPowerTuple.ByValue(10)
			#endregion


        };

		#region Доступные параметры

	
        /// <summary>
        /// Серийный номер.
        /// </summary>
        public uint Serial { get; set; }

        /// <summary>
        /// Версия прошивки.
        /// </summary>
        public string FirmwareVersion { get; set; }

        /// <summary>
        /// Адрес модема.
        /// </summary>
        public byte Address { get; set; }

        /// <summary>
        /// Тип устройства.
        /// </summary>
        public int DeviceType { get; set; }

		/// <summary>
		/// Код работы с каналом ENKM-2M.
		/// </summary>
		public byte Level { get; set; }

        /// <summary>
        /// Скорость радиоканала.
        /// </summary>
        public int RadiolinkBaudrate { get; set; }

        /// <summary>
        /// Скорость последовательного порта.
        /// </summary>
        public int SerialBaudrate { get; set; }

        /// <summary>
        /// Канал.
        /// </summary>
        public byte LinkChannel { get; set; }

		/// <summary>
		/// Мощность передатчика. Чтобы получить или задать значение,
		/// необходимо инициализировать свойство TransmitterPowerKey.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public TransmitterPowerTuple TransmitterPower { get; set; }

		/// <summary>
		/// Мощность передатчика. Выбранному значению соответствует определенный
		/// код. Чтобы получить код или задать значение, необходимо
		/// инициализировать свойство TransmitterPower.
		/// </summary>
		public byte TransmitterPowerKey
		{
			get
			{
				// With no power selected the key reads as 0, and 0 is not a listed code, so
				// reading it back through the setter would throw.
				if (TransmitterPower != null)
				{
					return TransmitterPower.Key;
				}
				return 0;
			}
			// The XML serializer stores power through this key, since TransmitterPower itself is
			// ignored; an unknown code in a file throws here.
			set { TransmitterPower = TransmitterPowerTuple.ByKey(value); }
		}

        public ushort ReadTimeout { get; set; }

		/// <summary>
		/// Возвращает копию объекта.
		/// </summary>
		/// <returns></returns>
		public ModemSettings Clone()
		{
			ModemSettings result = new ModemSettings();

            #region parameter clone



            result.Serial = Serial;
            result.FirmwareVersion = FirmwareVersion;
            result.Address = Address;
            result.DeviceType = DeviceType;
			result.Level = Level;
            result.RadiolinkBaudrate = RadiolinkBaudrate;
			result.SerialBaudrate = SerialBaudrate;
            result.LinkChannel = LinkChannel;
			// The tuple is shared rather than copied; it is immutable, so sharing is harmless.
			result.TransmitterPower = TransmitterPower;
            result.ReadTimeout = ReadTimeout;

			#endregion

			return result;
		}

		#endregion
	}

    /// <summary>
    /// Параметры построения схемы
    /// </summary>
    public class BuildEnvironmentSettings
    {
        /// <summary>
        /// Стандартные параметры построения
        /// </summary>
        public static readonly BuildEnvironmentSettings Default;
        /// <summary>
        /// список адресов,
        /// которые необходимо просканировать
        /// </summary>
        public List<byte> AddressList = new List<byte>();
        private int maxAttemptsCount = 3;
        /// <summary>
        /// Необходимое число попыток обнаружения
        /// </summary>
        public int MaxAttemptsCount
        {
            get { return maxAttemptsCount; }
            set
            {
                // Zero and negative values are ignored and the previous count is kept.
                if (value > 0) maxAttemptsCount = value;
            }
        }

        /// <summary>
        /// Начальный уровень сканирования
        /// </summary>
        public byte ScanLevel { get; set; }

        /// <summary>
        /// таймаут ожидания ответа
        /// </summary>
        public int ReadTimeout { get; set; }

        /// <summary>
        /// режим расстановки устройств
        /// </summary>
        public ArrangementModeEnum ArrangementMode { get; set; }
        /// <summary>
        /// Признак необходимости рассчета маршрутов. 
        /// Расчет маршрутов может быть отменен, 
        /// если требуется быстрое сканирование устройств,
        /// не требующее эффективной работы.
        /// </summary>
        public bool CalculateRoutes { get; set; }

        static BuildEnvironmentSettings()
        {
            Default = new BuildEnvironmentSettings();
            Default.ArrangementMode = ArrangementModeEnum.Radial;
            Default.CalculateRoutes = true;
            Default.ReadTimeout = 1000;
            Default.MaxAttemptsCount = 3;
            Default.ScanLevel = 3;

            // By default every address from 0 to 255 is scanned.
            for (int i = 0; i < 256; i++)
            {
                Default.AddressList.Add((byte)i);
            }
        }

    }
}
