/*
 * Tests a modem over its serial connection by switching it to a temporary concentrator setup at
 * 115200 baud, filling both route tables with a known pattern and reading them back. doWork runs
 * these steps in order and reports each one through setExecState; if reading the initial settings
 * succeeded, it writes them back at the end. Cancel may run while doWork is active, and both share
 * the enkm field, so Cancel closes whichever connection is current, including the restore one.
 * Communication and validation exceptions become an error message, while InvalidOperationException
 * ends the run through cancelImmediate.
 */
using System;
using System.Threading;
using Zalvivia.Enkm2AR.Config.Domain;

namespace Zalvivia.Enkm2AR.Config.ApplicationLogic.Enkm2Ar
{
	public class ModemTester : ProlongedActionExecutorBase
	{
		private Enkm2ArConfig config;
		private Enkm2ArSerial enkm;

		public ModemTester()
			: base("Тестирование модема...", false)
		{ }

		protected override void doWork(object parameter)
		{
			config = (Enkm2ArConfig)parameter;
			try
			{
				ModemSettings initialSettings = null;
				bool speedChanged = false;
				enkm = new Enkm2ArSerial(config.SerialSettings);
				try
				{
					setExecState("Чтение настроек...");
					initialSettings = enkm.ReadSettings();
					// The clone leaves initialSettings untouched so the finally block can restore
					// it.
					ModemSettings newSettings = initialSettings.Clone();
					newSettings.SerialBaudrate = 115200;
					newSettings.DeviceType = DeviceType.Concentrator;
					setExecState("Запись настроек...");
					enkm.WriteSettings(newSettings);
					// Set only after the write returns, so the restore below knows whether the
					// modem has already moved to the new speed.
					speedChanged = true;
					setExecState("Ожидание модема...");
					// Pauses three seconds before the connection switches to 115200 to match the
					// settings just written.
					Thread.Sleep(3 * 1000);
					enkm.BaudRate = 115200;
					setExecState("Запись таблицы маршрутов...");
					writeRoutes(false); // обычные маршруты
					writeRoutes(true); // резервные маршруты
					setExecState("Чтение таблицы маршрутов...");
					readRoutes(false); // обычные маршруты
					readRoutes(true); // резервные маршруты
					setExecState("Тестирование модема успешно завершено!");
				}
				finally
				{
					enkm.Close();
					// восстановить первоначальные настройки модема
					if (initialSettings != null)
					{
						enkm = new Enkm2ArSerial(config.SerialSettings);
						try
						{
							// Once the new settings were written, the modem is at 115200, so the
							// restore connection must talk at that speed.
							if (speedChanged)
								enkm.BaudRate = 115200;
							enkm.WriteSettings(initialSettings);
						}
						finally
						{
							enkm.Close();
						}
					}
				}
			}
			catch (System.IO.IOException ex) // Ошибка на COM порте
			{
				setExecState(ex.Message);
				setError(ex.Message);
			}
			catch (TimeoutException ex) // Время ожидания истекло
			{
				setExecState(ex.Message);
				setError(ex.Message);
			}
			catch (UnauthorizedAccessException ex) // Доступ к порту запрещен
			{
				setExecState(ex.Message);
				setError(ex.Message);
			}
			catch (Enkm2ArErrorResponseException ex)
			{
				setExecState(ex.Message);
				setError(ex.Message);
			}
			catch (Enkm2ArConfigException ex)
			{
				setExecState(ex.Message);
				setError(ex.Message);
			}
			catch (InvalidOperationException)
			{
				cancelImmediate();
			}
		}

		private void writeRoutes(bool reserve)
		{
			// Covers addresses 1 through 255, so each table gets 255 entries and a full test does
			// 510 writes and 510 reads.
			for (int i = 1; i < 256; i++)
				enkm.WriteRoute((byte)i, new byte[] { 0xAA, 0xAA, 0xAA, 0xAA }, reserve);
		}

		private void readRoutes(bool reserve)
		{
			for (int i = 1; i < 256; i++)
			{
				// Each read must return exactly the four 0xAA bytes written; a shorter, longer or
				// changed entry stops the test with Enkm2ArConfigException.
				byte[] route = enkm.ReadRoute((byte)i, reserve);
				if (route.Length != 4)
					throw new Enkm2ArConfigException("Неверная таблица маршрутов!");
				for (int j = 0; j < 4; j++)
					if (route[j] != 0xAA)
						throw new Enkm2ArConfigException("Неверная таблица маршрутов!");
			}
		}

		public override void Cancel()
		{
			base.Cancel();
			if (enkm != null)
			{
				enkm.Close();
			}
		}
	}
}
