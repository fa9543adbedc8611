using System.IO;

namespace Zalvivia.Enkm2AR.Config.ApplicationLogic.Enkm2Ar
{
	// кадр комм. протокола enkm2(r)
	public class EnkmFrame
	{	
		// заголовок протокола
		private EnkmFrameHeader myheader;
		private EnkmFrameData mydata;

		// заголовок протокола
		public EnkmFrameHeader Header
		{
			get { return myheader; }
			set { myheader = value; }
		}

		// данные протокола
		public EnkmFrameData Data
		{
			get { return mydata; }
			set { mydata = value; }
		}

		public void Write(Stream stream)
		{
			// The CRC goes in the header, so it must be computed before the header is written.
			calculateCrc();
			myheader.Write(stream);
			mydata.Write(stream);
		}

		public void Read(Stream stream)
		{
			if(stream.ReadByte() != 0)
				throw new InvalidDataException("Зарезервированный байт неравен 0");
			byte compSequence = (byte) stream.ReadByte();
			if(compSequence == FrameConstants.COMMAND_SEQ)
				myheader = new CommandFrameHeader();
			else if(compSequence == FrameConstants.POLL_SEQ)
				myheader = new PollFrameHeader();
			else
				throw new InvalidDataException("Недопустимая последовательность");

			// Commands with no known payload keep NullData, so no data bytes are read for them.
			mydata = new NullData();
			myheader.Read(stream);
			if(compSequence == FrameConstants.POLL_SEQ)
			{
				switch((EnkmPollCommand) (((PollFrameHeader) Header).Command))
				{
					case EnkmPollCommand.OpenLinkChannel:
						mydata = new OpenLinkChannelResponse();
						break;
					case EnkmPollCommand.ReadParameters:
						mydata = new EnkmPollResponse();
						break;
				}
			}
			else
			{
				switch((EnkmCommand) (((CommandFrameHeader) Header).Command))
				{
					case EnkmCommand.Test:
						mydata = new StationRouteData();
						break;
					case EnkmCommand.ReadSettings:
						mydata = new SettingsData();
						break;
					case EnkmCommand.WriteRoute:
						mydata = new RouteData();
						break;
					case EnkmCommand.ReadRoute:
						mydata = new RouteData();
						break;
					case EnkmCommand.RemoteReadSettings:
						mydata = new RemoteSettingsData();
						break;
				}
			}
			// Validation rewrites the parsed data to recompute the CRC; any field a data class
			// does not read or write is left out of the check.
			mydata.Read(stream);
			validateCrc();
		}

		/// <summary>
		/// With a payload, the CRC covers the serialized data; otherwise it covers the header
		/// alone.
		/// </summary>
		private void calculateCrc()
		{
            if (mydata.Length != 0)
            {
                MemoryStream temp = new MemoryStream();
                mydata.Write(temp);
                temp.Position = 0;
                myheader.CalculateAndAppendCrcRaw(temp);
            }
            else
            {
                myheader.CalculateCrc();
            }
		}

		private void validateCrc()
		{
            if (mydata.Length != 0)
            {
                MemoryStream temp = new MemoryStream();
                mydata.Write(temp);
                temp.Position = 0;
                myheader.ValidateCrcRaw(temp);
            }
            else
            {
                myheader.ValidateCrc();
            }
		}

	}
}
