namespace Zalvivia.Enkm2AR.Config.ApplicationLogic.Enkm2Ar
{
	/// <summary>
	/// Command codes of the modem protocol; the Error flag 0x80 is set in a response packet to mark
	/// an error.
	/// </summary>
	public enum EnkmCommand
	{
		/// <summary>
		/// Тестовый запрос
		/// </summary>
		Test						= 0x01,
		/// <summary>
		/// Чтение параметров устройства
		/// </summary>
		ReadSettings		= 0x02,
		/// <summary>
		/// Запись параметров устройства
		/// </summary>
		WriteSettings		= 0x03,
		/// <summary>
		/// Чтение маршрута
		/// </summary>
		ReadRoute				= 0x04,
		/// <summary>
		/// Запись маршрута
		/// </summary>
		WriteRoute			= 0x05,
		/// <summary>
		/// Чтение настроек удаленного модема
		/// </summary>
		RemoteReadSettings	= 0x06,
		/// <summary>
		/// Запись настроек удаленного модема
		/// </summary>
		RemoteWriteSettings	= 0x07,
		/// <summary>
		/// Флаг ошибки в пакете ответа
		/// </summary>
		Error = 0x80,
	}
}
