/*
 * Binary layouts of settings-related ENKM frames: SettingsData mirrors a device's settings block,
 * ByteData carries a one-byte reply, and RouteData and RouteAddressData carry a reserve flag, an
 * address and, for RouteData, four route bytes. Each Write emits fields in declaration order, so
 * that order is the wire format.
 */
using System;
using System.IO;

namespace Zalvivia.Enkm2AR.Config.ApplicationLogic.Enkm2Ar
{
	public class SettingsData: EnkmFrameData
	{		
		public byte Address;
		public byte DeviceType;
		public byte Level;

		public byte SerialBaudrate;
		public byte StopBits;
		public byte Parity;
		public byte ParityType;
		public byte RadiolinkBaudrate;
		public byte LinkChannel;
		public byte TransmitterPower;
		public ushort ReadTimeout;

		public uint Serial;
		public uint FirmwareVersion;
		public uint DeviceVersion;

		public override byte Length {
			get {
				// Counts what Write emits: ten single bytes plus the two-byte ReadTimeout. Read
				// consumes 24 bytes, since it also reads Serial, FirmwareVersion and
				// DeviceVersion, which Write never sends.
				return 12;
			}
		}
		public override void Write(Stream stream)
		{
			BinaryWriter bw = new BinaryWriter(stream);
			bw.Write(this.Address);
			bw.Write(this.DeviceType);
			bw.Write(this.Level);
			
			bw.Write(this.SerialBaudrate);
			bw.Write(this.StopBits);
			bw.Write(this.Parity);
			bw.Write(this.ParityType);
			bw.Write(this.RadiolinkBaudrate);

			bw.Write(this.LinkChannel);
			bw.Write(this.TransmitterPower);
			bw.Write(this.ReadTimeout);
		}		
		public override void Read(Stream stream)
		{
			BinaryReader br = new BinaryReader(stream);
			this.Address = br.ReadByte();
			this.DeviceType = br.ReadByte();
			this.Level = br.ReadByte();

			this.SerialBaudrate = br.ReadByte();
			this.StopBits = br.ReadByte();
			this.Parity = br.ReadByte();
			this.ParityType = br.ReadByte();
			this.RadiolinkBaudrate = br.ReadByte();

			this.LinkChannel = br.ReadByte();
			this.TransmitterPower = br.ReadByte();
			this.ReadTimeout = br.ReadUInt16();

			// Read-only fields: three little-endian 32-bit values that follow ReadTimeout in the
			// incoming block.
			this.Serial = br.ReadUInt32();
			this.FirmwareVersion = br.ReadUInt32();
			this.DeviceVersion = br.ReadUInt32();
		}
	}

	/// Single byte data, e.g. response to WRITE SETTINGS, WRITE ROUTE, REMOTE WRITE SETTINGS
	public class ByteData: EnkmFrameData
	{		
		public byte Value;

		public override byte Length {
			get {
				return 1;
			}
		}
		public override void Write(Stream stream)
		{
			stream.WriteByte(this.Value);
		}
		public override void Read(Stream stream)
		{
			// At end of stream ReadByte returns -1, which the cast turns into 255.
			this.Value = (byte)stream.ReadByte();
		}
	}
	
	/// Read route
	public class RouteData: EnkmFrameData
	{
		public bool Reserve;
		public byte Address;

		public byte[] Route;

		public override byte Length {
			get {
				// One flag byte, one address byte and four route bytes.
				return 6;
			}
		}
		
		public override void Write(Stream stream)
		{
		    // The flag goes out as a single byte, 1 for true and 0 for false.
		    stream.WriteByte((byte)(this.Reserve? 1 : 0));
		    stream.WriteByte(this.Address);
		    
		    // Route must hold at least four bytes; exactly the first four are sent.
		    stream.Write(this.Route, 0, 4);
		}
		public override void Read(Stream stream)
		{
		    // Only the four route bytes are read; Reserve and Address keep their previous values.
		    this.Route = new byte[4];
		    stream.Read(this.Route, 0, 4);
		}
	}
	
	public class RouteAddressData: EnkmFrameData
	{
		public bool Reserve;
		public byte Address;
		
		public override byte Length {
			get {
				return 2;
			}
		}
		
		public override void Write(Stream stream)
		{
		    stream.WriteByte((byte)(this.Reserve? 1 : 0));
		    stream.WriteByte(this.Address);
		}
		public override void Read(Stream stream)
		{
		}
	}
}
