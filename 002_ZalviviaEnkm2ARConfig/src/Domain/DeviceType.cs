namespace Zalvivia.Enkm2AR.Config.Domain
{
    /// <summary>
    /// Тип устройства модема (индексы списка ModemSettingsView.comboDeviceType).
    /// </summary>
    public static class DeviceType
    {
        /// <summary>
        /// Базовая станция.
        /// </summary>
        public const int Concentrator = 0;

        /// <summary>
        /// Конечное устройство.
        /// </summary>
        public const int Sputnik = 1;
    }
}
