using System.IO;

namespace Zalvivia.Enkm2AR.Config.ApplicationLogic.Enkm2Ar
{
	// базовый класс для данных трансмитт-кадра
	public abstract class EnkmFrameData
	{	
		// размер данных в байтах
		public abstract byte Length { get;}

		public abstract void Write(Stream stream);

		public abstract void Read(Stream stream);
	}

	public class NullData : EnkmFrameData
	{
		public override byte Length
		{
			get { return 0; }
		}

		public override void Write(Stream stream)
		{
		}

		public override void Read(Stream stream)
		{
		}
	}

	// данные для команд работы с маршрутами и тестирования
	public class StationRouteData : EnkmFrameData
	{	
		/// <summary>
		/// Write always sends exactly 4 bytes, so Route must hold at least 4 entries.
		/// </summary>
		public byte[] Route;
		public byte LinkCost;

		public override byte Length
		{
			get { return 4; }
		}

		public override void Write(Stream stream)
		{
			stream.Write(Route, 0, 4);
		}

		/// <summary>
		/// The reply carries only the link cost byte, not the route.
		/// </summary>
		public override void Read(Stream stream)
		{
			LinkCost = (byte) stream.ReadByte();
		}
	}

}
