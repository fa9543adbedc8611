namespace Zalvivia.Enkm2AR.Config.Domain
{
    /// <summary>
    /// Представляет прибор учета, подключенный к модему.
    /// </summary>
    public class Meter
    {
        /// <summary>
        /// Получает или задает серьный номер прибора учета.
        /// </summary>
        public int Serial
        {
            // Serial number of the meter, used together with the modem address below.
            get;
            set;
        }

        /// <summary>
        /// Получает или задает сетевой адрес модема, к которому подключен прибор учета.
        /// </summary>
        public byte Address
        {
            get;
            set;
        }
    }
}
