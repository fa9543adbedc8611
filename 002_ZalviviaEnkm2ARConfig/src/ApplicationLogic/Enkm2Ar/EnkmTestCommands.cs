/*
 * Builds test requests for ENKM polling and parses the serial-number reply. OpenLinkChannel and
 * ReadSerialNumber only write a payload that starts with the target address, and EnkmPollResponse
 * replaces the whole Read to decode a variable-length answer and verify its CRC.
 */
using System;
using Ixnovio.Utils;
using System.Collections.Generic;

using System.IO;

namespace Zalvivia.Enkm2AR.Config.ApplicationLogic.Enkm2Ar
{
	public class OpenLinkChannel: EnkmPollData
	{
	    public OpenLinkChannel(byte address)
	        : base()
	    {
	        this.Address = address;
	    }
	    
	    public byte Address
	    {
			get;
			set;
		}

	    protected override byte getLength()
	    {
	        return 9;
	    }
	    protected override void write(Stream stream)
	    {
	        // Address followed by eight bytes of 1, matching the length of 9.
	        stream.Write(new byte[] {
                        this.Address, 1, 1, 1, 1, 1, 1, 1, 1
                    }, 0, 9);
	    }
	    protected override void read(Stream stream)
	    {
	        throw new NotSupportedException();
	    }
	}
	
	public class ReadSerialNumber: EnkmPollData
	{
	    public ReadSerialNumber(byte address)
	        : base()
	    {
	        this.Address = address;
	    }
	    
	    public byte Address
	    {
	        get;
			set;
		}
	    
	    protected override byte getLength()
	    {
	        return 3;
	    }
	    protected override void write(Stream stream)
	    {
	        // Address, then the bytes 0x08 and 0x00, matching the length of 3.
	        stream.Write(new byte[] {
                        this.Address, 0x8, 0x0
                    }, 0, 3);
	    }
	    protected override void read(Stream stream)
	    {
	        throw new NotSupportedException();
	    }
	}
	
	/// EnkmPollResponse is also its own data
	public class EnkmPollResponse: EnkmPollData
	{
	    protected override byte getLength()
	    {
            throw new NotSupportedException();
        }
        protected override void write(Stream stream)
        {
            throw new NotSupportedException();
        }
        protected override void read(Stream stream)
        {
            throw new NotSupportedException();
        }        
        /// <summary>
        /// Overrides the public Read itself, so the protected hooks above, which all throw, are not
        /// used while parsing.
        /// </summary>
        public override void Read(Stream stream)
		{
            byte[] packet = new byte[2];
            stream.Read(packet, 0, 2);
            
            // A zero second byte means a short reply of two bytes plus CRC, and SerialNumber keeps
            // its previous value.
            if(packet[1] != 0)
            {
                // 6 data bytes follow
                byte[] sn = new byte[6];
                stream.Read(sn, 0, 6);
                
                // Each byte adds two decimal places: packet[1]=12 and sn = 34, 56, 78 give
                // 12000000 + 340000 + 5600 + 78 = 12345678. The last three data bytes only enter
                // the CRC.
                this.SerialNumber = packet[1] * 1000000;
                this.SerialNumber += sn[0] * 10000;
                this.SerialNumber += sn[1] * 100;
                this.SerialNumber += sn[2];
                
                // join bytes into one buffer before computing CRC
                byte[] tmp = new byte[8];
                packet.CopyTo(tmp, 0);
                sn.CopyTo(tmp, 2);
                // The CRC covers the two header bytes and, when present, the six data bytes.
                packet = tmp;
			}

			// read packet CRC
			byte[] crc = new byte[2];
			stream.Read(crc, 0, 2);
			
			// check CRC
			byte[] packetCrc = EnkmPollData.GetCRC(packet);
			// Both CRC bytes must match; any mismatch raises Enkm2ArBadPacketException.
			if(packetCrc[0] != crc[0] || packetCrc[1] != crc[1]) {
			    throw new Enkm2ArBadPacketException("CRC check error.");
			}
		}

	    public int SerialNumber
        {
	        get;
			set;
		}
	}
}
