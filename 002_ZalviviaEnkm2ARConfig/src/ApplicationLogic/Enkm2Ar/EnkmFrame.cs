/*
 * Builds and parses the frames exchanged with the modem. On the wire a frame is a length byte sent
 * twice, then a three-byte header, then a data block. The header subclass built from the received
 * bytes decides which data class parses the rest. Command headers put the command in byte 1. Poll
 * headers put a station id in byte 0 and leave byte 1 zero. An error header turns the reply into
 * an exception.
 */
using System.IO;

namespace Zalvivia.Enkm2AR.Config.ApplicationLogic.Enkm2Ar
{
	public class EnkmFrame
	{
	    public EnkmFrameHeader Header;
	    public EnkmFrameData Data;
        public void Write(Stream stream)
        {
        	// header
        	stream.WriteByte((byte)(EnkmFrameHeader.Length + this.Data.Length));
            stream.WriteByte((byte)(EnkmFrameHeader.Length + this.Data.Length));
            
            // command
            stream.Write(this.Header.HeaderBytes, 0, EnkmFrameHeader.Length);
            
            // data
            this.Data.Write(stream);
        }

        public void Read(Stream stream)
        {
            // Left undisposed: disposing a BinaryReader also closes the stream it wraps, and the
            // caller keeps using that stream.
            BinaryReader reader = new BinaryReader(stream);
            
            // get length from two first bytes
            byte l = reader.ReadByte();
            
            // check length
            if (l < EnkmFrameHeader.Length)
                throw new Enkm2ArBadPacketException("Invalid packet length.");
                
            // The length byte is only checked against the header size and its copy. How many data
            // bytes follow is decided by the data class's own Read.
            if (l != reader.ReadByte())
                throw new Enkm2ArBadPacketException("Packet lengths are not equal.");
            
            // read response header and process it
            byte[] headerBytes = new byte[EnkmFrameHeader.Length];
            reader.Read(headerBytes, 0, headerBytes.Length);
            this.Header = createHeader(headerBytes);
            
            // An error reply carries one more byte, the device's error code, and that code travels
            // in the exception. performRequest does not retry this exception.
            if (this.Header is ErrorResponseHeader)
            {
                // read error code
                throw new Enkm2ArErrorResponseException(reader.ReadByte());
            }
            
            // read rest of frame with command-specific read method
            this.Data = this.Header.CreateFrameData();
			this.Data.Read(stream);
        }
        
        /// <summary>
        /// Byte 1 selects the kind of header: 0 means a poll reply addressed by byte 0, and the
        /// Error value means an error reply. Any other value is cast to a command unchecked; an
        /// undefined command only fails later, in CreateFrameData.
        /// </summary>
        private static EnkmFrameHeader createHeader(byte[] headerBytes)
        {
            if (headerBytes.Length != EnkmFrameHeader.Length)
                throw new Enkm2ArBadPacketException("Invalid header length");
           
            // check if packet is response to poll
            if(headerBytes[1] == 0)
                return new PollFrameHeader(headerBytes[0]);

            // check if packet contains error code
            if (headerBytes[1] == (byte)EnkmCommand.Error)
            {
                return new ErrorResponseHeader();
            }

            // normal command
            return new CommandFrameHeader((EnkmCommand)headerBytes[1]);
        }
	}

	public abstract class EnkmFrameHeader
	{
		/// <summary>
		/// Every header is three bytes on the wire, whatever its subclass.
		/// </summary>
		public static readonly int Length = 3;
		public abstract EnkmFrameData CreateFrameData();

		public abstract byte[] HeaderBytes
		{
			get;
		}
	}

	public class CommandFrameHeader: EnkmFrameHeader
	{
	    public CommandFrameHeader(EnkmCommand command)
	        : base()
	    {
	        this.Command = command;
	    }
	    
	    /// <summary>
	    /// Picks the parser for the reply to this command. A command with no case here throws, so a
	    /// new command also needs a data class.
	    /// </summary>
	    public override EnkmFrameData CreateFrameData()
        {
            // test scan command has special packet format
            if (this.Command == EnkmCommand.Test) 
                return new StationRouteData();                

            // resolve other commands
            switch (this.Command)
            {
                // read settings
                case EnkmCommand.ReadSettings:
                    return new SettingsData();
                    
                // write settings in various modes
                case EnkmCommand.WriteSettings:
                case EnkmCommand.WriteRoute:
                    return new ByteData();
                    
                case EnkmCommand.ReadRoute:
                	return new RouteData();
                
                case EnkmCommand.RemoteReadSettings:
                	return new RemoteSettingsData();
                
                case EnkmCommand.RemoteWriteSettings:
                	return new ByteData();
            }

            throw new Enkm2ArException("Unknown command.");
        }

        public EnkmCommand Command
        {
            get;
            set;
        }

       	public override byte[] HeaderBytes
       	{
       		get
       		{
       			// Bytes 0 and 2 stay zero.
       			byte[] bytes = new byte[EnkmFrameHeader.Length];      		
       			bytes[1] = (byte)this.Command;
       			return bytes;
       		}
       	}
	}
	
	public class PollFrameHeader: EnkmFrameHeader
	{
	    public PollFrameHeader(byte id): base()
        {
         	this.Id = id;
        }
	   
	    public override EnkmFrameData CreateFrameData()
        {
            return new EnkmPollResponse();
        }

	    public byte Id
	    {
	    	get;
	    	set;
		}
	    

       	public override byte[] HeaderBytes
       	{
       		get
       		{
       			// Byte 1 stays zero, which is how createHeader tells a poll reply from a command
       			// reply.
       			byte[] bytes = new byte[EnkmFrameHeader.Length];
       			bytes[0] = this.Id;
       			return bytes;
       		}
       	}
	}
	
	public class ErrorResponseHeader: EnkmFrameHeader
	{
	    /// <summary>
	    /// Null is returned because EnkmFrame.Read throws on an error header before it asks for
	    /// data.
	    /// </summary>
	    public override EnkmFrameData CreateFrameData()
	    {
	        return null;
	    }

	    public override byte[] HeaderBytes
	    {
	    	get
	    	{
	    		byte[] bytes = new byte[EnkmFrameHeader.Length];
	    		bytes[1] = (byte)EnkmCommand.Error;
	    		return bytes;
			}
	    }
	}
}
