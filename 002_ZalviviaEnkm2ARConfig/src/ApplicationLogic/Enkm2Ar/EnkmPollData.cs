using System.IO;

namespace Zalvivia.Enkm2AR.Config.ApplicationLogic.Enkm2Ar
{
	/// <summary>
	/// Данные кадра опроса счетчика: тело передается с двухбайтовой контрольной суммой CRC-16.
	/// </summary>
	public abstract class EnkmPollData : EnkmFrameData
	{
		protected abstract byte getLength();

		protected abstract void write(Stream stream);

		protected abstract void read(Stream stream);

		/// <summary>
		/// Длина тела вместе с CRC.
		/// </summary>
		public override byte Length
		{
			get { return (byte)(getLength() + 2); }
		}

		public override void Write(Stream stream)
		{
			byte[] body;
			using (MemoryStream mstream = new MemoryStream())
			{
				write(mstream);
				body = mstream.ToArray();
			}
			stream.Write(body, 0, body.Length);
			stream.Write(GetCRC(body), 0, 2);
		}

		public override void Read(Stream stream)
		{
			read(stream);
		}

		/// <summary>
		/// CRC-16 (полином 0xA001, начальное значение 0xFFFF), младший байт первым.
		/// </summary>
		public static byte[] GetCRC(byte[] data)
		{
			ushort crc = 0xFFFF;
			foreach (byte b in data)
			{
				crc ^= b;
				for (int i = 0; i < 8; i++)
				{
					crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ 0xA001) : (ushort)(crc >> 1);
				}
			}
			return new byte[] { (byte)(crc & 0xFF), (byte)(crc >> 8) };
		}
	}
}
