/*
 * Wraps a SerialPort as a readable and writable Stream that reads through a 4096-byte ring buffer.
 * Bytes reach the ring from the port's DataReceived event and from polling inside Read, both under
 * a lock on readBuf, and receiveEvent signals that new bytes arrived. Read blocks until every
 * requested byte is copied or Timeout milliseconds pass with no data. Write goes straight to the
 * port, and seeking, length and position are not supported.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Threading;

namespace Ixnovio.Utils {
    public class SerialPortStream : Stream {
        private static readonly int bufSize = 4096;

        private SerialPort port;

        private byte[] readBuf;
        /// <summary>
        /// Ring indexes: start is the next byte to read and end is the next free slot, so start ==
        /// end means empty.
        /// </summary>
        private int start, end;
        private ManualResetEvent receiveEvent = new ManualResetEvent(false);
        

        public SerialPortStream(SerialPort port) {
            this.port = port;
            Init();
        }

        private void Init() {
            start = 0;
            end = 0;
            readBuf = new byte[bufSize];

            port.DataReceived += new SerialDataReceivedEventHandler(port_DataReceived);
        }


        /// <summary>
        /// Milliseconds Read waits for each missing byte. At 0, the default, Read polls the port
        /// once and throws TimeoutException if nothing is there.
        /// </summary>
        public int Timeout { get; set; }

        private void port_DataReceived(object sender, SerialDataReceivedEventArgs e) {
            lock (readBuf) {
                takeAvailable();
            }
        }

        /// <summary>
        /// Moves what the port already holds into the ring; called under the lock on readBuf,
        /// from DataReceived and from Read (Mono never raises DataReceived).
        /// </summary>
        private void takeAvailable() {
            int size = port.IsOpen ? port.BytesToRead : 0;
            if (size == 0) {
                return;
            }
            byte[] buf = new byte[size];
            size = port.Read(buf, 0, size);

            // критическая секция
            for (int i = 0; i < size; ++i) {
                // One slot is always left free so a full ring is not mistaken for an empty one. At
                // most 4095 bytes are held, and bytes that do not fit are read from the port and
                // dropped.
                if ((end + 1) % readBuf.Length == start) {
                    break;
                }
                readBuf[end++] = buf[i];
                if (end >= readBuf.Length) {
                    end = 0;
                }
            }
            receiveEvent.Set();
        }

        public override int Read(byte[] buffer, int offset, int count) {
            for (int i = 0; i < count; ++i) {
                bool wait = false;

                // смотрим, нет ли данных
                lock (readBuf) {
                    wait = (start == end);
                    if (wait) {
                        // Reset happens under the same lock as the Set in takeAvailable, so bytes
                        // arriving between the emptiness check and the reset are not missed.
                        receiveEvent.Reset();
                    }
                }

                // ждём новых данных, спрашивая и сам порт
                DateTime deadline = DateTime.Now.AddMilliseconds(Timeout);
                while (wait) {
                    int left = (int)(deadline - DateTime.Now).TotalMilliseconds;
                    // Waits in slices of at most 10 ms so the port can be polled between them, and
                    // a signal means new bytes were stored, which ends the wait.
                    if (receiveEvent.WaitOne(Math.Max(0, Math.Min(left, 10)))) {
                        break;
                    }
                    lock (readBuf) {
                        takeAvailable();
                        wait = (start == end);
                    }
                    if (wait && DateTime.Now >= deadline) {
                        throw new TimeoutException();
                    }
                }

                // всё, читаем данные
                lock (readBuf) {
                    buffer[offset + i] = readBuf[start++];
                    if (start >= readBuf.Length) {
                        start = 0;
                    }
                }
            }
            // Always returns count, because Read either fills every requested byte or throws.
            // Bytes copied before a timeout stay in buffer.
            return count;
        }

        public override void Write(byte[] buffer, int offset, int count) {
            port.Write(buffer, offset, count);
        }


        public override void Flush() {

        }

        protected override void Dispose(bool disposing) {
            if (disposing) {
                // Removing a new delegate for the same method and instance detaches the handler
                // added in Init. The port itself is not closed.
                port.DataReceived -= new SerialDataReceivedEventHandler(port_DataReceived);
                receiveEvent.Close();
            }
            base.Dispose(disposing);
        }

        public override long Length {
            get { throw new NotImplementedException(); }
        }

        public override long Position {
            get {
                throw new NotImplementedException();
            }
            set {
                throw new NotImplementedException();
            }
        }

        public override bool CanRead {
            get {
                return true;
            }
        }

        public override bool CanSeek {
            get {
                return false;
            }
        }

        public override bool CanWrite {
            get {
                return true;
            }
        }

        public override long Seek(long offset, SeekOrigin origin) {
            throw new NotImplementedException();
        }

        public override void SetLength(long value) {
            throw new NotImplementedException();
        }
    }
}
