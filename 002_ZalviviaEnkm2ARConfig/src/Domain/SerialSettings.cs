using Ixnovio.InterfacesBase;

namespace Zalvivia.Enkm2AR.Config.Domain
{
    /// <summary>
    /// Настройки последовательного порта (RS-485), через который подключен модем.
    /// </summary>
    public class SerialSettings
    {
        public string Port { get; set; }

        public int Baudrate { get; set; }

        /// <summary>
        /// Число стоп-битов: 1 или 2.
        /// </summary>
        public int StopBits { get; set; }

        public bool Parity { get; set; }

        public ParityTypeEnum ParityType { get; set; }

        /// <summary>
        /// Время ожидания ответа, мс.
        /// </summary>
        public int Timeout { get; set; }

        /// <summary>
        /// Новый экземпляр настроек по умолчанию при каждом обращении.
        /// </summary>
        public static SerialSettings Default
        {
            get
            {
                return new SerialSettings
                {
                    Port = SerialPortIntf.DEFAULT_PORT_NAME,
                    Baudrate = SerialPortIntf.DEFAULT_BAUD_RATE,
                    StopBits = 1,
                    Parity = false,
                    ParityType = ParityTypeEnum.Even,
                    Timeout = 1000
                };
            }
        }

        public SerialSettings Clone()
        {
            return (SerialSettings)MemberwiseClone();
        }
    }
}
