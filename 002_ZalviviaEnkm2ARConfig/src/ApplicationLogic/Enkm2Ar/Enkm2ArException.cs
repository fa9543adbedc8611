using System;

namespace Zalvivia.Enkm2AR.Config.ApplicationLogic.Enkm2Ar
{
	/// <summary>
	/// Ошибка протокола обмена с модемом.
	/// </summary>
	public class Enkm2ArException : Exception
	{
		public Enkm2ArException(string message)
			: base(message)
		{
		}
	}

	/// <summary>
	/// Принят поврежденный кадр; performRequest повторяет запрос.
	/// </summary>
	public class Enkm2ArBadPacketException : Enkm2ArException
	{
		public Enkm2ArBadPacketException(string message)
			: base(message)
		{
		}
	}

	/// <summary>
	/// Модем ответил кадром ошибки с кодом Code.
	/// </summary>
	public class Enkm2ArErrorResponseException : Enkm2ArException
	{
		public Enkm2ArErrorResponseException(byte code)
			: base(string.Format("Модем вернул ошибку с кодом {0}.", code))
		{
			Code = code;
		}

		public byte Code { get; private set; }
	}
}
