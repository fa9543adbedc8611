/*
 * Talks to a radio modem over a serial port or a TCP gateway, turning settings, route, scan and
 * poll operations into frame exchanges. Each operation builds an EnkmFrame with a command or poll
 * header and a data block, then hands it to performRequest. performRequest writes a start sequence
 * and the frame to the shared stream, waits for the device's own start sequence and parses the
 * reply. Timeouts and malformed replies are retried up to MaxAttemptsCount times. The static
 * overloads open a connection for a single call and close it in finally.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Ixnovio.Utils;

using Zalvivia.Enkm2AR.Config.Domain;
using Zalvivia.Enkm2AR.Config.ApplicationLogic.Enkm2Ar;
using Ixnovio.InterfacesBase;
using System.IO.Ports;
using System.Net.Sockets;
using System.Threading;

namespace Zalvivia.Enkm2AR.Config.ApplicationLogic
{
	public class Enkm2ArSerial : SerialPortIntf
	{
		private SerialPortStream spStream;
		private TcpClient gateway;
		/// <summary>
		/// The stream requests go through: spStream, or the gateway connection.
		/// </summary>
		private Stream stream;
		/// <summary>
		/// This is the number of full send-and-wait rounds per request; zero makes every request
		/// fail at once with a timeout.
		/// </summary>
		private int maxAttemptsCount;

		public Enkm2ArSerial(SerialSettings settings)
		{
			maxAttemptsCount = 3;
			// Both fields refer to the same serial stream, so Timeout can reach the port while
			// requests go through stream.
			stream = spStream = new SerialPortStream(serialPort);
			PortName = settings.Port;
			BaudRate = settings.Baudrate;
			StopBits = settings.StopBits == 1 ? StopBits.One : StopBits.Two;
			// Without the Parity flag, parity is not assigned here.
			if(settings.Parity)
				Parity = settings.ParityType == ParityTypeEnum.Even ? Parity.Even : Parity.Odd;
			ServerAddress = 0;
			// Set after spStream exists, so the setter passes the value to it.
			Timeout = settings.Timeout;
			// The port is opened only after all line settings are applied.
			Open();
		}

		/// <summary>
		/// Reaches the modem through an RS-485-to-Ethernet gateway at address:port, which carries
		/// the same bytes as the serial line.
		/// </summary>
		public Enkm2ArSerial(string address, int port, int timeout)
		{
			maxAttemptsCount = 3;
			gateway = new TcpClient();
			try
			{
				gateway.Connect(address, port);
			}
			catch(SocketException ex)
			{
				// The client is closed before rethrowing, and the socket error becomes an
				// IOException, which RoutesReader already reports.
				gateway.Close();
				throw new IOException(string.Format("Нет подключения к {0}:{1}.", address, port), ex);
			}
			stream = new GatewayStream(gateway.GetStream());
			ServerAddress = 0;
			// gateway is assigned first, so this also sets the socket's receive timeout.
			Timeout = timeout;
		}

		public override void Close()
		{
			if(gateway != null)
				gateway.Close();
			base.Close();
		}

		/// <summary>
		/// The gateway connection read as the serial stream is: Read fills count bytes, and no
		/// answer in time is a TimeoutException.
		/// </summary>
		private class GatewayStream : Stream
		{
			private NetworkStream net;

			public GatewayStream(NetworkStream net)
			{
				this.net = net;
			}

			public override int Read(byte[] buffer, int offset, int count)
			{
				// A network read may return fewer bytes than asked, so this loops; for count 4,
				// reads of 1 then 3 bytes give done 1 then 4. A receive timeout arrives as an
				// IOException wrapping a SocketException and becomes a TimeoutException, which
				// performRequest retries. A zero-byte read means the peer closed, and that
				// IOException is not retried.
				for(int done = 0; done < count; )
				{
					int n;
					try
					{
						n = net.Read(buffer, offset + done, count - done);
					}
					catch(IOException ex) when (ex.InnerException is SocketException)
					{
						throw new TimeoutException(ex.Message, ex);
					}
					if(n == 0)
						throw new IOException("Соединение закрыто.");
					done += n;
				}
				return count;
			}

			public override void Write(byte[] buffer, int offset, int count)
			{
				net.Write(buffer, offset, count);
			}

			/// <summary>
			/// Nothing to do here; Write hands bytes straight to the network stream.
			/// </summary>
			public override void Flush()
			{
			}

			public override bool CanRead { get { return true; } }

			public override bool CanSeek { get { return false; } }

			public override bool CanWrite { get { return true; } }

			public override long Length { get { throw new NotSupportedException(); } }

			public override long Position
			{
				get { throw new NotSupportedException(); }
				set { throw new NotSupportedException(); }
			}

			public override long Seek(long offset, SeekOrigin origin)
			{
				throw new NotSupportedException();
			}

			public override void SetLength(long value)
			{
				throw new NotSupportedException();
			}
		}

		public int MaxAttemptsCount
		{
			get { return maxAttemptsCount; }
			set { maxAttemptsCount = value; }
		}

		public override int Timeout
		{
			get
			{
				return timeout;
			}
			set
			{
				timeout = value;
				// Only one transport exists per instance, so only one of these branches applies.
				if(spStream != null)
					spStream.Timeout = value;
				if(gateway != null)
					gateway.ReceiveTimeout = value;
			}
		}

		// выполняет запрос к КМ
		private void performRequest(EnkmFrame request, out EnkmFrame response)
		{
			// отправка стартовой последовательности
			response = null;
			// Each attempt resends the whole request, start bytes included.
			for(int trynum = 0; trynum < maxAttemptsCount; trynum++)
			{
				try
				{
					// 5 then 249 is the start sequence; waitForStartSequence looks for the same
					// pair before the reply.
					stream.WriteByte(5);
					stream.WriteByte(249);

					request.Write(stream);
					// ожидание стартовой последовательности от КМ
					waitForStartSequence();
					response = new EnkmFrame();
					response.Read(stream);

					Thread.Sleep(10);
				}
				catch(TimeoutException)
				{
					// Timeouts and bad packets start another attempt. Error replies and I/O errors
					// leave at once.
					continue;
				}
				catch(Enkm2ArBadPacketException)
				{
					continue;
				}
				return;
			}
			// Reached only when all attempts timed out or got bad packets.
			throw new TimeoutException("Устройство не отвечает");
		}


		/// <summary>
		/// Skips any bytes until 5 is followed directly by 249.
		/// </summary>
		private void waitForStartSequence()
		{
			// prev starts at 0, so a lone leading 249 cannot match. For bytes 3, 5, 5, 249 the
			// loop stops at the fourth byte.
			byte prev, b = 0;
			do
			{
				prev = b;
				b = (byte) stream.ReadByte();
			}
			while(!(prev == 5 && b == 249));
		}

		/// <summary>
		/// Maps the device's speed code 0..6 to 2400..115200 baud; any other code reads as 9600.
		/// </summary>
		private static int baudrateFromEnkm(ushort val)
		{
			switch(val)
			{
				case 0:
					return 2400;
				case 1:
					return 4800;
				case 2:
					return 9600;
				case 3:
					return 19200;
				case 4:
					return 38400;
				case 5:
					return 57600;
				case 6:
					return 115200;
				default:
					return 9600;
			}
		}

		/// <summary>
		/// Reverses baudrateFromEnkm. A speed not in the table becomes code 2, so 14400 is written
		/// as 9600.
		/// </summary>
		private static byte baudrateToEnkm(int val)
		{
			switch(val)
			{
				case 2400:
					return 0;
				case 4800:
					return 1;
				case 9600:
					return 2;
				case 19200:
					return 3;
				case 38400:
					return 4;
				case 57600:
					return 5;
				case 115200:
					return 6;
				default:
					return 2;
			}
		}

		// ==========================================================================================
		#region настройки

		public ModemSettings ReadSettings()
		{	
			// формирование запроса
			EnkmFrame request = new EnkmFrame();
			request.Header = new CommandFrameHeader(EnkmCommand.ReadSettings);
			// With an empty data block the length byte is 3.
			request.Data = new NullData();

			// отправка
			EnkmFrame response;
			performRequest(request, out response);

			// анализ
			SettingsData respData	= (SettingsData) response.Data;
			ModemSettings result	= new ModemSettings();

			result.Address = respData.Address;
			result.DeviceType = respData.DeviceType;
			result.Level = respData.Level;
			result.RadiolinkBaudrate = baudrateFromEnkm(respData.RadiolinkBaudrate);
			// The serial speed comes from the open port, not from the reply.
			result.SerialBaudrate = BaudRate;
			result.LinkChannel = respData.LinkChannel;
			result.TransmitterPowerKey = respData.TransmitterPower;
			result.ReadTimeout = respData.ReadTimeout;
			result.Serial = respData.Serial;
			result.FirmwareVersion = formatVersion(respData.FirmwareVersion);

			return result;
		}

		public static ModemSettings ReadSettings(SerialSettings serialSettings)
		{
			Enkm2ArSerial enkm = new Enkm2ArSerial(serialSettings);
			try
			{
				return enkm.ReadSettings();
			}
			finally
			{
				enkm.Close();
			}
		}

		private static string formatVersion(uint ver)
		{
			byte[] vArray;
			using(MemoryStream mstream = new MemoryStream())
			{
				BinaryWriter writer = new BinaryWriter(mstream);
				writer.Write(ver);
				mstream.Position = 0;
				vArray = new byte[mstream.Length];
				mstream.Read(vArray, 0, Convert.ToInt32(mstream.Length));
			}
			return string.Concat(vArray[0].ToString(), ".",
								 vArray[1].ToString(), ".",
								 vArray[2].ToString(), ".",
								 vArray[3].ToString());
		}

		public void WriteSettings(ModemSettings settings)
		{
			EnkmFrame request = new EnkmFrame();
			request.Header = new CommandFrameHeader(EnkmCommand.WriteSettings);

			SettingsData sdata = new SettingsData();
			// формирование запроса
			sdata.Address			= settings.Address;
			sdata.DeviceType		= (byte) settings.DeviceType;
			sdata.Level				= settings.Level;
			sdata.SerialBaudrate	= baudrateToEnkm(settings.SerialBaudrate);
			// Stop bits and parity come from this instance's port, not from settings. Parity type
			// is 0 for even, 1 for odd, and 0 when parity is off.
			sdata.StopBits			= StopBits == StopBits.One ? (byte) 0 : (byte) 1;
			sdata.Parity			= Parity == Parity.None ? (byte) 0 : (byte) 1;
			sdata.ParityType		= sdata.Parity == 1 ? (byte) (Parity == Parity.Even ? 0 : 1) : (byte) 0;
			sdata.RadiolinkBaudrate	= baudrateToEnkm(settings.RadiolinkBaudrate);
			sdata.LinkChannel		= settings.LinkChannel;
			sdata.TransmitterPower	= settings.TransmitterPowerKey;
			sdata.ReadTimeout		= settings.ReadTimeout;

			request.Data			= sdata;

			// отправка
			EnkmFrame response;
			// The reply only confirms the write; its data is not read.
			performRequest(request, out response);
		}

		public static void WriteSettings(SerialSettings serialSettings, ModemSettings settings)
		{
			Enkm2ArSerial enkm = new Enkm2ArSerial(serialSettings);
			try
			{
				enkm.WriteSettings(settings);
			}
			finally
			{
				enkm.Close();
			}
		}
		#endregion
		// ==========================================================================================
		#region сканирование

		public bool ScanFor(byte id, List<byte> route, out int linkCost)
		{
			linkCost = 0;
			EnkmFrame request = new EnkmFrame();
			request.Header = new CommandFrameHeader(EnkmCommand.Test);
			StationRouteData requestData = new StationRouteData();
			requestData.Route = new byte[4];
			// route holds the hops before the target, and the target goes in the next slot of the
			// four-byte route. Route [7, 12] with id 20 gives 7, 12, 20, 0. With more than three
			// hops the index throws.
			int i;
			for(i = 0; i < route.Count; i++)
			{
				requestData.Route[i] = route[i];
			}
			requestData.Route[route.Count] = id;
			for(i = route.Count + 1; i < 4; i++)
				requestData.Route[i] = 0;

			request.Data = requestData;

			EnkmFrame response;
			try
			{
				performRequest(request, out response);
			}
			catch(TimeoutException)
			{
				// A timeout after all attempts means the station did not answer and is reported as
				// false; other failures propagate.
				return false;
			}
			// The Test reply carries only the link cost byte.
			linkCost = ((StationRouteData) response.Data).LinkCost;
			return true;
		}

		public static bool ScanFor(SerialSettings serialSettings, byte id, List<byte> route, out int linkCost)
		{
			Enkm2ArSerial enkm = new Enkm2ArSerial(serialSettings);
			try
			{
				return enkm.ScanFor(id, route, out linkCost);
			}
			finally
			{
				enkm.Close();
			}
		}
		#endregion
		// ==========================================================================================
		#region маршруты

		public void WriteRoute(byte addr, byte[] r, bool reserve)
		{
			EnkmFrame request = new EnkmFrame();
			request.Header = new CommandFrameHeader(EnkmCommand.WriteRoute);

			RouteData data	= new RouteData();
			data.Reserve	= reserve;
			data.Address	= addr;
			data.Route		= r;

			request.Data	= data;

			EnkmFrame response;
			performRequest(request, out response);
		}

		public byte[] ReadRoute(byte addr, bool reserve)
		{
			EnkmFrame request = new EnkmFrame();
			request.Header = new CommandFrameHeader(EnkmCommand.ReadRoute);

			RouteAddressData data	= new RouteAddressData();
			data.Address			= addr;
			data.Reserve			= reserve;

			request.Data = data;

			EnkmFrame response;
			performRequest(request, out response);

			// CommandFrameHeader parses ReadRoute replies as RouteData.
			return (response.Data as RouteData).Route;
		}

		#endregion
		// ==========================================================================================
		#region удаленные настройки

		public ModemSettings RemoteReadSettings(byte address, byte[] route)
		{
			EnkmFrame request = new EnkmFrame();
			request.Header = new CommandFrameHeader(EnkmCommand.RemoteReadSettings);
			
			StationRouteData data = new StationRouteData();
			// Exactly four route bytes are written, so the route needs at least four.
			data.Route = route;

			request.Data = data;

			EnkmFrame response;
			performRequest(request, out response);

			RemoteSettingsData rsData = (RemoteSettingsData) response.Data;
			// Fields the reply does not carry keep their default values. Unlike ReadSettings, the
			// serial speed here comes from the device.
			ModemSettings settings = ModemSettings.Default.Clone();
			settings.TransmitterPowerKey	= rsData.TransmitterPower;
			settings.LinkChannel			= rsData.LinkChannel;
			settings.RadiolinkBaudrate		= baudrateFromEnkm(rsData.RadiolinkBaudrate);
			settings.SerialBaudrate			= baudrateFromEnkm(rsData.SerialBaudrate);
			settings.ReadTimeout			= rsData.ReadTimeout;

			return settings;
		}

		public static ModemSettings RemoteReadSettings(SerialSettings serialSettings, byte address, byte[] route)
		{
			Enkm2ArSerial enkm = new Enkm2ArSerial(serialSettings);
			try
			{
				return enkm.RemoteReadSettings(address, route);
			}
			finally
			{
				enkm.Close();
			}
		}

		public void RemoteWriteSettings(byte address, byte[] route, ModemSettings settings)
		{
			EnkmFrame request = new EnkmFrame();
			request.Header = new CommandFrameHeader(EnkmCommand.RemoteWriteSettings);

			StationRouteData srData = new StationRouteData();
			srData.Route = route;

			RemoteSettingsData rsData = new RemoteSettingsData();

			rsData.TransmitterPower		= settings.TransmitterPowerKey;
			rsData.LinkChannel			= settings.LinkChannel;
			rsData.RadiolinkBaudrate	= baudrateToEnkm(settings.RadiolinkBaudrate);
			rsData.SerialBaudrate		= baudrateToEnkm(settings.SerialBaudrate);
			rsData.StopBitsParity		= 0;	// не используется
			rsData.ReadTimeout			= settings.ReadTimeout;

			// The route and the new values are joined into one data block.
			RemoteWriteSettingsData rwsData = new RemoteWriteSettingsData();
			rwsData.Route	= srData;
			rwsData.Data	= rsData;

			request.Data = rwsData;

			EnkmFrame response;
			performRequest(request, out response);
		}

		public static void RemoteWriteSettings(SerialSettings serialSettings, byte address, byte[] route, ModemSettings settings)
		{
			Enkm2ArSerial enkm = new Enkm2ArSerial(serialSettings);
			try
			{
				enkm.RemoteWriteSettings(address, route, settings);
			}
			finally
			{
				enkm.Close();
			}
		}


		#endregion
		// ==========================================================================================
		#region базовый интерфейс опроса

		public bool OpenLinkChannel(byte stationId, byte meterId)
		{
			EnkmFrame request = new EnkmFrame();
			// A poll frame carries the station id in its header instead of a command.
			request.Header = new PollFrameHeader(stationId);
			request.Data = new OpenLinkChannel(meterId);

			EnkmFrame response;
			try
			{
				performRequest(request, out response);
			}
			catch(TimeoutException)
			{
				return false;
			}
			// Any reply counts as success; only a timeout after all attempts gives false.
			return true;
		}

		public int ReadSerialNumber(byte stationId, byte meterId)
		{
			EnkmFrame request = new EnkmFrame();
			request.Header = new PollFrameHeader(stationId);
			request.Data = new ReadSerialNumber(meterId);

			EnkmFrame response;
			performRequest(request, out response);
			// Poll replies parse as EnkmPollResponse because their header byte 1 is zero.
			return ((EnkmPollResponse) response.Data).SerialNumber;
		}

		#endregion
	}
}
