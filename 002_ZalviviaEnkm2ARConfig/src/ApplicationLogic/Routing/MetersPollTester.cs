/*
 * Polls each meter station over a serial connection in ascending station id order, checking
 * whether a link channel opens and, if asked, reading the station's serial number. Each outcome
 * goes through reportProgress as a TestReport. handleProgressChanged passes those reports to
 * ReportTest, which requires the view to be an ITestMetersPollActionView. IO, timeout, access and
 * error-response exceptions end the run and record the message with both setExecState and
 * setError.
 */
using System;
using System.Collections.Generic;
using Zalvivia.Enkm2AR.Config.ApplicationLogic.Enkm2Ar;

namespace Zalvivia.Enkm2AR.Config.ApplicationLogic.Routing
{
	public class MetersPollTester : RoutingExecutor
	{
		public MetersPollTester() : base (string.Empty, false) { }

		protected override void doWork(object parameter)
		{
			MetersPollTestData testData = (MetersPollTestData)parameter;
			try
			{
				this.enkm = new Enkm2ArSerial(testData.SerialSettings);
				List<byte> stations = new List<byte>(testData.Meters.Keys);
				// Sorting sets the poll order: keys 5, 2, 9 are polled as 2, 5, 9.
				stations.Sort();
				try
				{
					foreach (byte station in stations)
					{
						try
						{
							bool success = this.enkm.OpenLinkChannel(station, testData.Meters[station]);
							string serialNumber = string.Empty;
							if (success && testData.ReadSerialNumbers)
							{
								// A timeout while reading the serial number is swallowed, so the
								// station is still reported as successful but with an empty serial
								// number.
								try
								{
									serialNumber = this.enkm.ReadSerialNumber(station, testData.Meters[station]).ToString();
								}
								catch (TimeoutException) { }
							}
							this.reportProgress(0, new TestReport(station, success, serialNumber));
						}
						catch (InvalidOperationException)
						{
							// If testing a station throws InvalidOperationException, that station
							// gets no report and cancelImmediate is called instead.
							this.cancelImmediate();
						}
					}
				}
				finally
				{
					// Close also runs when the loop exits with an exception.
					this.enkm.Close();
				}
			}
			catch (System.IO.IOException ex)
			{
				this.setExecState(ex.Message);
				this.setError(ex.Message);
			}
			catch (TimeoutException ex)
			{
				this.setExecState(ex.Message);
				this.setError(ex.Message);
			}
			catch (UnauthorizedAccessException ex)
			{
				this.setExecState(ex.Message);
				this.setError(ex.Message);
			}
			catch (Enkm2ArErrorResponseException ex)
			{
				this.setExecState(ex.Message);
				this.setError(ex.Message);
			}
			catch (Domain.Enkm2ArConfigException ex)
			{
				// Configuration errors set only the error text and leave the execution state
				// unchanged.
				this.setError(ex.Message);
			}
		}

		class TestReport
		{
			public byte StationId;
			public bool Success;
			public string SerialNumber;
			public TestReport(byte stationId, bool success, string serialNumber)
			{
				this.StationId = stationId;
				this.Success = success;
				this.SerialNumber = serialNumber;
			}
		}

		protected override void handleProgressChanged(object userState)
		{
			if (userState is TestReport)
			{
				TestReport t = (TestReport)userState;
				((ITestMetersPollActionView)this.view).ReportTest(t.StationId, t.Success, t.SerialNumber);
			}
			else
			{
				// Progress states other than a TestReport go to the base handler.
				base.handleProgressChanged(userState);
			}
		}
	}
}
