/*
 * Writes both route tables to the modem over a serial port from a background worker. doWork opens
 * the connection, then writeRoutes sends all 256 addresses of the main table and after that all
 * 256 of the reserve table. writeRoute checks for cancellation before each write and reports
 * progress over the combined 512 writes.
 */
using System;

using Zalvivia.Enkm2AR.Config.ApplicationLogic.Enkm2Ar;
using Zalvivia.Enkm2AR.Config.Domain;

namespace Zalvivia.Enkm2AR.Config.ApplicationLogic.Routing
{
	/// <summary>
	/// Обеспечивает процесс записи маршрутов в одно или более 
	/// устройств сети.
	/// </summary>
	public class RoutesWriter : RoutingExecutor
	{
		#region Конструктор

		/// <summary>
		/// Инициализирует новый экземпляр класса.
		/// </summary>
		/// <param name="serialSettings">Параметры последовательного порта.</param>
		public RoutesWriter(
			SerialSettings serialSettings) :
			base("Запись маршрутов в модем", true)
		{
			this.serialSettings = serialSettings;
		}

		#endregion

		private SerialSettings serialSettings;

		#region Ответ потоку выполнения

		protected override void doWork(object parameter)
		{
			// The parameter must be a RoutesTables; any other type throws InvalidCastException
			// here, before the try.
			RoutesTables tables = (RoutesTables)parameter;
			try
			{
				enkm = new Enkm2ArSerial(serialSettings);
				try
				{
					// Main is written first, so progress covers 0–50% for it and 50–100% for the
					// reserve table; an exception in the main table skips the reserve table.
					writeRoutes(tables.Main, false);
					writeRoutes(tables.Reserve, true);

					setExecState("Маршруты успешно записаны.");
				}
				finally
				{
					// Closing in finally releases the port even when a write throws.
					enkm.Close();
				}
			}
			catch (System.IO.IOException ex)
			{
				setExecState(ex.Message);
				setError(ex.Message);
			}
			catch (TimeoutException ex)
			{
				setExecState(ex.Message);
				setError(ex.Message);
			}
			catch (UnauthorizedAccessException ex)
			{
				// Не хватает прав доступа при открытии последовательного порта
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
				// Configuration errors set only the error and leave the state text unchanged.
				setError(ex.Message);
			}
		}

		#endregion

		private void writeRoutes(RoutesTable routes, bool reserve)
		{
			// Each address 0–255 is written, with EmptyRoute where the table holds no entry.
			for (int i = 0; i < 256; i++)
			{
				byte addr = (byte)i;
				if (routes.Contains(addr))
				{
					writeRoute(addr, routes[addr], reserve);
				}
				else
				{
					writeRoute(addr, RoutesTable.EmptyRoute, reserve);
				}
			}
		}

		private void writeRoute(byte addr, byte[] r, bool reserve)
		{
			// Main address 255 gives 256*100/512 = 50; reserve address 0 gives 257*100/512 = 50 by
			// integer division; reserve address 255 gives 100.
			int reportedValue = ((addr + 1) + (reserve ? 256 : 0));
			int percent = reportedValue * 100 / 512;
			try
			{
				// Cancellation is checked before each write, so a stop request takes effect
				// between addresses.
				if (cancellationPending)
				{
					cancelImmediate();
				}
				enkm.WriteRoute(addr, r, reserve);
				setExecState(string.Format("{0}%", percent));
			}
			catch (InvalidOperationException)
			{
				cancelImmediate();
			}

			reportProgress(percent);
		}
	}
}
