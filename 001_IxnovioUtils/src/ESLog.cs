/*
 * Appends text entries to a log file as "<TYPE|time|message>" lines and keeps the file under a
 * size limit by cutting its oldest part. Each write takes this instance's mutex, opens the file
 * for append, writes one line with the message escaped and closes the file. It then calls
 * CheckAndTrunc while still holding the mutex, so truncation never overlaps another write through
 * the same ESLog. When Enabled is false, calls return at once. When the mutex is not obtained
 * within WaitTimeout, the entry is dropped without error.
 */
using System;
using System.Text;
using System.IO;
using System.Threading;

namespace Ixnovio.Utils
{
	/// <summary>
	/// Класс управление файлом журнала 
	/// </summary>
	public class ESLog
	{
		private string _logFileName;
        private int _waitTimeout = 5000;
        /// <summary>
        /// Limit in kilobytes, which CheckAndTrunc multiplies by 1024.
        /// </summary>
        private int _maxSize = 1024; //kB
        /// <summary>
        /// Percentage of MaxSize dropped on truncation, and the setter rejects values above 100.
        /// </summary>
        private byte _truncLevel = 10; //%
        private bool _enabled = true;
        private Mutex _mutex = new Mutex();

		public static readonly string DateTimeFormat = "dd.MM.yyyy HH:mm:ss.fff";
		public static readonly string EscapeSymbols = "\\<>|"; 

		public bool UTCTimeMark = false;

		/**
		 * Исключение уровня работы с журналом
		 */
		public class ESLogException : Exception 
		{ 
			public ESLogException(string message) : base(message) {}
		}

		private string GetTimeMark()
		{
			if (UTCTimeMark)
			{
				return DateTime.UtcNow.ToString(ESLog.DateTimeFormat);
			}
			else
			{
				return DateTime.Now.ToString(ESLog.DateTimeFormat);
			}
		}

		private string PerformEscapes(string strMsg)
		{
			StringBuilder sb = new StringBuilder(strMsg);
			char chEscape;

			for (int i=0; i<EscapeSymbols.Length; i++)
			{
				chEscape = EscapeSymbols[i];
				// Backslash is the first symbol, so it is doubled before the other symbols get
				// their backslash prefix, and "a<b\c" becomes "a\<b\\c". An unescaped '<'
				// therefore marks only the start of an entry.
				sb.Replace(chEscape.ToString(), "\\" + chEscape);
			}

			return sb.ToString();
		}

        private void CheckAndTrunc(uint FileSize)
		{
            if (FileSize > this._maxSize * 1024)
			{
                byte[] chBuf;
                using (FileStream fsIn = new FileStream(this._logFileName, FileMode.Open, FileAccess.Read, FileShare.Read))
				{
                    // With the defaults MaxSize 1024 and TruncLevel 10, 1048576 - 1048576*10/100 =
                    // 1048576 - 104857 = 943719 bytes are kept. With TruncLevel 100, nothing is
                    // kept.
                    long dwKeepBytes = this._maxSize * 1024 - this._maxSize * 1024 * this._truncLevel/100;
					fsIn.Seek(-dwKeepBytes, System.IO.SeekOrigin.End);
					bool fFoundEntry = false;
					int i1 = fsIn.ReadByte();
					long dwSavePos = fsIn.Position;
					char ch1;
					char ch2;
					// Scans forward byte by byte for a '<' not preceded by '\', the start of the
					// next whole entry, so the kept tail does not begin in the middle of an entry.
					while (i1 >= 0 && fFoundEntry == false)
					{
						ch1 = (char)i1;
						i1 = fsIn.ReadByte();
						if (i1 >= 0)
						{
							ch2 = (char)i1;
							dwSavePos ++;
							fFoundEntry = ch2 == '<' && ch1 != '\\';
						}
					}
					// Steps back one byte so the '<' itself is kept. If no entry start is found,
					// the position is at the end, the buffer is empty and the file is emptied.
					if (fFoundEntry) 
						fsIn.Position = fsIn.Position - 1;
					chBuf = new byte[fsIn.Length - fsIn.Position];
					fsIn.Read(chBuf, 0, chBuf.Length);
					fsIn.Close();
				}
                // FileMode.Truncate empties the existing file before the kept tail is written
                // back.
                using (FileStream fsOut = new FileStream(this._logFileName, FileMode.Truncate, FileAccess.Write, FileShare.Read))
				{
					fsOut.Write(chBuf, 0, chBuf.Length);
					fsOut.Close();
				}
			}
		}

		/// <summary>
		/// добавление извещения в журнал
		/// </summary>
		/// <param name="notification">текст извещения</param>
        public void AddNotification(string notification)
		{
            this.AddLogEntry(ESLogEntryType.Notification, notification);
        }

		/// <summary>
		/// Добавление элемента ошибки в журнал
		/// </summary>
		/// <param name="error">сообщение об ошибке</param>
        public void AddError(string error)
		{
            this.AddLogEntry(ESLogEntryType.Error, error);
        }

	    public void AddLogEntry(ESLogEntryType entryType, string entryMsg)
	    {
	        string strType = "";
	        switch (entryType)
	        {
                case ESLogEntryType.AddInfo: 
                    strType = "ADNFO";
                    break;
                case ESLogEntryType.Error: 
                    strType = "ERROR";
                    break;
                case ESLogEntryType.Notification: 
                    strType = "NOTFY";
                    break;
                case ESLogEntryType.UserChoice: 
                    strType = "USRCH";
                    break;
                case ESLogEntryType.Warning: 
                    strType = "WARNG";
                    break;
                default: 
                    // An enum value outside the five named members throws instead of writing an
                    // untagged entry.
                    throw new ESLogException(string.Format("Не известный тип сообщения: {0}.", entryType));
	        }
	        this.AddLogEntry(strType, entryMsg);
	    }

	    /// <summary>
		/// Добавление записи в журнал
		/// </summary>
		/// <param name="entryType">тип записи в журнале</param>
		/// <param name="entryMsg">сообщение записи журнала</param>
		public void AddLogEntry(string entryType, string entryMsg)
		{
            if (!this._enabled)
				return;
            // Checked after Enabled, so a disabled log needs no file name.
            if (string.IsNullOrEmpty(this._logFileName))
                throw new ESLogException("Не присвоен путь к файлу журнала.");
			uint nFileSize=0;
            if (this._mutex.WaitOne(this._waitTimeout, false) == true)
			{
				try
				{
                    using (FileStream fsOut = new FileStream(this._logFileName, FileMode.Append, FileAccess.Write, FileShare.Read))
					{
						using (StreamWriter sw = new StreamWriter(fsOut, System.Text.Encoding.Default))
						{
							// The time comes from GetTimeMark, local or UTC as UTCTimeMark
							// chooses, and escaping keeps '|' and '<' inside the message from
							// being read as separators.
							sw.WriteLine(string.Format("<{0}|{1}|{2}>", entryType, GetTimeMark(), PerformEscapes(entryMsg)));
							nFileSize = (uint)fsOut.Length;
						}
					}
					//проверка на превышение максимальоного размера файла журнала
					CheckAndTrunc(nFileSize);
				}
				finally
				{
                    this._mutex.ReleaseMutex();
				}
			}
		} // AddLogEntry

        #region Properties

        public string LogFileName
        {
            get { return _logFileName; }
            set { this._logFileName = value; }
        }

        public int WaitTimeout
        {
            get { return _waitTimeout; }
            set { this._waitTimeout = value; }
        }

        public int MaxSize
        {
            get { return _maxSize; }
            set { this._maxSize = value; }
        }

        public byte TruncLevel
        {
            get { return _truncLevel; }
            set
            {
                if (value > 100)
                    throw new ArgumentOutOfRangeException("TruncLevel", "Значение свойства TruncLevel должно быть не больше 100.");
                this._truncLevel = value;
            }
        }

        public bool Enabled
        {
            get { return _enabled; }
            set { this._enabled = value; }
        }

        #endregion
    } // ESLog

    public enum ESLogEntryType
    {
        Notification,
        Error,
        Warning,
        UserChoice,
        AddInfo, // Для рассширения в дочерних классах 
    }
}
