/*
 * Wraps a serial port with fixed default settings and lets callers change name, speed, framing and
 * read timeout through properties before or after opening it. Open and Close guard the port's open
 * state, while Read and Write pass bytes straight through the port's base stream. A one-byte
 * server address is only stored here, alongside the port, for derived classes and callers.
 */
using System;
using System.IO.Ports;

namespace Ixnovio.InterfacesBase
{
    /// <summary>
    /// 串口接口协议类
    /// </summary>
    public class SerialPortIntf
    {
        //默认值
        public static readonly byte DEFAULT_SERVER_ADDRESS = 0x01;
        public static readonly int DEFAULT_TIMEOUT = 3000;
        public static readonly string DEFAULT_PORT_NAME = "COM1";
        public static readonly int DEFAULT_BAUD_RATE = 9600;
        public static readonly Parity DEFAULT_PARITY = Parity.None;
        public static readonly int DEFAULT_DATA_BITS = 8;
        public static readonly StopBits DEFAULT_STOP_BITS = StopBits.One;

        public static readonly string MSG_ALREADY_CONNECTED = "Already connected.";

        /// <summary>
        /// Owned by this object; created once in the constructor and reopened in place rather than
        /// replaced.
        /// </summary>
        protected SerialPort serialPort;

        protected byte serverAddress;//目标地址

        public SerialPortIntf()
        {
            serverAddress = DEFAULT_SERVER_ADDRESS;//默认

            serialPort = new SerialPort();
            serialPort.PortName = DEFAULT_PORT_NAME;
            serialPort.BaudRate = DEFAULT_BAUD_RATE;
            serialPort.Parity = DEFAULT_PARITY;
            serialPort.DataBits = DEFAULT_DATA_BITS;
            serialPort.StopBits = DEFAULT_STOP_BITS;
            // Field initializers run before the constructor body, so this gives the port the 1000
            // ms set on the timeout field below.
            serialPort.ReadTimeout = timeout;
        }

        /// <summary>
        /// Opening twice throws rather than being ignored, unlike Close.
        /// </summary>
        public virtual void Open()
        {
            if (Connected)
            {
                throw new InvalidOperationException(MSG_ALREADY_CONNECTED);
            }

            serialPort.Open();
        }

        /// <summary>
        /// Closing an already closed port does nothing.
        /// </summary>
        public virtual void Close()
        {
            if (Connected)
            {
                serialPort.Close();
            }
        }

        /// <summary>
        /// 是否已经建立连接
        /// </summary>
        public virtual bool Connected
        {
            get
            {
                return serialPort.IsOpen;
            }
        }

        /// <summary>
        /// 端口名称
        /// </summary>
        public string PortName
        {
            get
            {
                return serialPort.PortName;
            }

            set
            {
                // The serial port class rejects a name change while the port is open, so this
                // should be set before Open.
                serialPort.PortName = value;
            }
        }

        /// <summary>
        /// 波特率
        /// </summary>
        public int BaudRate
        {
            get
            {
                return serialPort.BaudRate;
            }

            set
            {
                // Assigning the current rate does nothing; otherwise an open port is closed,
                // changed and reopened, so callers must not hold a read or write across this
                // setter.
                if (serialPort.BaudRate != value)
                {
                    if (serialPort.IsOpen)
                    {
                        serialPort.Close();
                        serialPort.BaudRate = value;
                        serialPort.Open();
                    }
                    else
                    {
                        serialPort.BaudRate = value;
                    }
                }
            }
        }

        /// <summary>
        /// 超时时间
        /// </summary>
        protected int timeout = 1000;//默认
        public virtual int Timeout
        {
            get
            {
                return timeout;
            }

            set
            {
                // The constructor gives the port the default read timeout; this setter copies a
                // new value to it.
                serialPort.ReadTimeout = value;
                timeout = value;
            }
        }

        /// <summary>
        /// 下位机地址
        /// </summary>
        public virtual byte ServerAddress
        {
            get
            {
                return serverAddress;
            }

            set
            {
                // No range check: any byte value, including zero, is accepted.
                serverAddress = value;
            }
        }

        public StopBits StopBits
        {
            get
            {
                return serialPort.StopBits;
            }

            set
            {
                serialPort.StopBits = value;
            }
        }

        public Parity Parity
        {
            get
            {
                return serialPort.Parity;
            }

            set
            {
                serialPort.Parity = value;
            }
        }


        public virtual void Read(byte[] buffer, int offset, int count)
        {
            // Relies on the port being open and configured by Open before any read or write.
            // The base stream returns what has arrived, so it is read until count bytes are in.
            for (int done = 0; done < count; )
            {
                // For example, with count 10, if the first call returns 4 the next asks for 6
                // bytes at offset+4. If nothing arrives within the read timeout the stream throws
                // TimeoutException, leaving the loop with the buffer partly filled.
                done += serialPort.BaseStream.Read(buffer, offset + done, count - done);
            }
        }

        public virtual void Write(byte[] buffer, int offset, int count)
        {
            // Writes all count bytes in one call, with no framing or address added.
            serialPort.BaseStream.Write(buffer, offset, count);
        }
    }
}
