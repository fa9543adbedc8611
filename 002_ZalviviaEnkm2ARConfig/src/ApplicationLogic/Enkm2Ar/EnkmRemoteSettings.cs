/*
 * Serializes the remote-settings payload of an ENKM frame: RemoteSettingsData packs five single
 * bytes and a 16-bit read timeout, and RemoteWriteSettingsData sends a station route followed by
 * that payload.
 */
using System.IO;

namespace Zalvivia.Enkm2AR.Config.ApplicationLogic.Enkm2Ar
{
	public class RemoteSettingsData: EnkmFrameData
	{
		public byte TransmitterPower;
		public byte LinkChannel;
		public byte RadiolinkBaudrate;
		public byte SerialBaudrate;
		public byte StopBitsParity;
		public ushort ReadTimeout;
		
		public override byte Length {
			get {
				// Five single bytes plus the two-byte ReadTimeout: 5 + 2 = 7.
				return 7;
			}
		}
		public override void Write(Stream stream)
		{
		    stream.WriteByte(this.TransmitterPower);
			stream.WriteByte(this.LinkChannel);
			stream.WriteByte(this.RadiolinkBaudrate);
			stream.WriteByte(this.SerialBaudrate);
			stream.WriteByte(this.StopBitsParity);
			
			// BinaryWriter writes the ushort little-endian, so a timeout of 300 (0x012C) goes out
			// as 0x2C, 0x01.
			BinaryWriter bw = new BinaryWriter(stream);
			bw.Write(this.ReadTimeout);		
		}
		public override void Read(Stream stream)
		{
			this.TransmitterPower = (byte)stream.ReadByte();
			this.LinkChannel = (byte)stream.ReadByte();
			this.RadiolinkBaudrate = (byte)stream.ReadByte();
			this.SerialBaudrate = (byte)stream.ReadByte();
			this.StopBitsParity = (byte)stream.ReadByte();
			
			BinaryReader br = new BinaryReader(stream);
			this.ReadTimeout = br.ReadUInt16();			
		}
	}	
	
	/// Remote write settings
	public class RemoteWriteSettingsData: EnkmFrameData
	{
		public StationRouteData Route;
		public RemoteSettingsData Data;

		public override byte Length {
			get {
				// Sum of both parts, so Route and Data must be set before Length or Write is used;
				// the cast keeps only the low 8 bits.
				return (byte)(this.Route.Length + this.Data.Length);
			}
		}
		public override void Write(Stream stream)
		{
			this.Route.Write(stream);
		    this.Data.Write(stream);
		}
		public override void Read(Stream stream)
		{
		}
	}
}
