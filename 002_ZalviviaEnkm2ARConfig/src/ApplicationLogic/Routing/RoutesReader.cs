/*
 * Reads the main and reserve route tables from the modem as a background job, reporting progress
 * and turning connection and device errors into job state. doWork fills the RoutesTables object it
 * is given. complete raises Completed only after a run with no error and no cancellation.
 */
using System;
using System.ComponentModel;

using Zalvivia.Enkm2AR.Config.Domain;
using Zalvivia.Enkm2AR.Config.ApplicationLogic.Enkm2Ar;

namespace Zalvivia.Enkm2AR.Config.ApplicationLogic.Routing
{
	public class RoutesReader : RoutingExecutor
	{
		private SerialSettings serialSettings;

		public RoutesReader(SerialSettings serialSettings)
			: base("Чтение маршрутов из модема", true)
		{
			this.serialSettings = serialSettings;
		}

		protected override void doWork(object parameter)
		{
			RoutesTables rtables = (RoutesTables) parameter;

			// I/O errors, timeouts, port access failures and device error replies set both the
			// status text and the error; config exceptions set only the error.
			try
			{
				// подключение
				enkm = new Enkm2ArSerial(serialSettings);
				try
				{
					rtables.Main = readRoutes(false);
					rtables.Reserve = readRoutes(true);
					setExecState("Маршруты прочитаны.");
				}
				finally
				{
					enkm.Close();
				}
			}
			catch(System.IO.IOException exc)
			{
				setExecState(exc.Message);
				setError(exc.Message);
			}
			catch(TimeoutException exc)
			{
				setExecState(exc.Message);
				setError(exc.Message);
			}
			catch(UnauthorizedAccessException exc)
			{
				setExecState(exc.Message);
				setError(exc.Message);
			}
			catch(Enkm2ArErrorResponseException exc)
			{
				setExecState(exc.Message);
				setError(exc.Message);
			}
			catch(Enkm2ArConfigException exc)
			{
				setError(exc.Message);
			}
		}

		private RoutesTable readRoutes(bool reserve)
		{
			RoutesTable result = new RoutesTable();

			// Every address from 1 to 255 is read, and only routes with a non-zero byte among the
			// first four are kept.
			for(int i = 1; i < 256; i++)
			{
				byte addr = (byte) i;
				byte[] route = readRoute(addr, reserve);
				if((route[0] | route[1] | route[2] | route[3]) != 0)
					result[addr] = route;
			}
			
			return result;
		}

		private byte[] readRoute(byte addr, bool reserve)
		{
			int current			= addr + 1 + (reserve ? 256 : 0);
			// Progress spans both passes of 256 addresses. Main address 1 gives 2 * 100 / 512 =
			// 0%, and reserve address 255 gives 512 * 100 / 512 = 100%.
			int percentComplete = current * 100 / 512;
			try
			{
				// Cancellation is checked before each address is read.
				if(cancellationPending)
					cancelImmediate();
				byte[] result = enkm.ReadRoute(addr, reserve);
				setExecState(string.Format("{0}%", percentComplete));
				reportProgress(percentComplete);
				return result;
			}
			catch(InvalidOperationException)
			{
				cancelImmediate();
				return null;
			}
		}

		#region complete additional

		protected override void complete(RunWorkerCompletedEventArgs e)
		{
			if(error == null && e.Error == null && !e.Cancelled)
			{
				// успешное выполнение
				if(Completed != null)
					Completed(this, EventArgs.Empty);
			}
			base.complete(e);
		}


		public event EventHandler Completed;

		#endregion
	}

}
