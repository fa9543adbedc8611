using System;

namespace Zalvivia.Enkm2AR.Config.Domain
{
	/// <summary>
	/// Общая ошибка,связанная с работой логики приложения.
	/// Если эта ошибка появляется - это ненормальная работа программы.
	/// Где-то совершенно точно ошибка.
	/// </summary>
	public class Enkm2ArConfigException : Exception
	{
		/// <summary>
		/// Создает новый экземпляр класса Enkm2ArConfigException
		/// </summary>
		/// <param name="message">Сообщение об ошибке</param>
		public Enkm2ArConfigException(string message)
			: base(message)
		{ }

		/// <summary>
		/// Создает новый экземпляр класса Enkm2ArConfigException
		/// </summary>
		/// <param name="message">Сообщение об ошибке</param>
		/// <param name="innerException">Исключение, ставшее причиной ошибки</param>
		public Enkm2ArConfigException(string message, Exception innerException)
			: base(message, innerException)
		{ }
	}
}
