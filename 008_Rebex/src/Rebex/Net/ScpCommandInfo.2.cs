/*
 * Immutable description of one SCP message: a status code, a file or directory header, a directory
 * end, or a time header. Each constructor accepts only the command kinds it can fill and throws
 * ArgumentException otherwise, so fields that do not apply to a kind stay null or zero. ToString
 * gives the text form that ScpChannel sends through GetBytes, which appends "\n", and writes to
 * logs.
 */
using System;
using System.Globalization;
using System.Text;

using Rebex;

namespace Rebex.Net
{
	/// <summary>
	/// Describes SCP response from the server.
	/// </summary>
	internal class ScpCommandInfo
	{
		private readonly ScpCommand command;
		private readonly string filemode;
		private readonly long                   length;
		private readonly string                          filename;
		private readonly long                       m_atime;
		private readonly long                       m_mtime;
		private readonly string msg;

		/// <summary>
		/// Only for OK and FinishDirectory, which carry no data.
		/// </summary>
		public ScpCommandInfo(ScpCommand cmd)
		{
			if (cmd != ScpCommand.OK && cmd != ScpCommand.FinishDirectory)
				throw new ArgumentException("Expected value is ScpCommand.SetSuccess or ScpCommand.FinishDirectory", "command");
			this.command = cmd;
		}

		/// <summary>
		/// The text must be non-null; only warning and fatal error codes are accepted.
		/// </summary>
		public ScpCommandInfo(ScpCommand cmd, string msg)
		{
			if (cmd != ScpCommand.SetWarning && cmd != ScpCommand.SetFatalError)
				throw new ArgumentException("Expected value is ScpCommand.SetWarning or ScpCommand.SetFatalError", "command");
			if (msg == null)
				throw new ArgumentNullException("message");

			this.command = cmd;
			this.msg = msg;
		}

		/// <summary>
		/// For example, (CreateFile, "0644", 1024, "a.txt") is rendered as "C0644 1024 a.txt".
		/// </summary>
		public ScpCommandInfo(ScpCommand cmd, string filemode, long filesize, string filename)
		{
			switch (cmd)
			{
				default:
					throw new ArgumentException("Expected value is ScpCommand.CreateFile or ScpCommand.CreateDirectory", "command");

				case ScpCommand.CreateFile:
				case ScpCommand.CreateDirectory:
					{
						if (filemode == null)
							throw new ArgumentNullException("mode");
						if (filename == null)
							throw new ArgumentNullException("filename");

						this.command = cmd;
						this.filemode = filemode;
						this.length = filesize;
						this.filename = filename;
					}
					break;
			}
		}

		/// <summary>
		/// Both times are Unix timestamps in seconds.
		/// </summary>
		public ScpCommandInfo(ScpCommand cmd, long mtime, long atime)
		{
			if (cmd != ScpCommand.SetTime)
				throw new ArgumentException("Expected value is ScpCommand.SetTime", "command");

			this.command = cmd;
			this.m_mtime = mtime;
			this.m_atime = atime;
		}

		public string Message
		{
			get { return this.msg; }
		}

		public DateTime ModifiedTime
		{
			get { return GetDateTimeFromUnixTimestamp(this.m_mtime); }
		}

		public DateTime AccessTime
		{
			get { return GetDateTimeFromUnixTimestamp(this.m_atime); }
		}

		public ScpCommand Command
		{
			get { return this.command; }
		}

		public string FileMode
		{
			get { return this.filemode; }
		}

		public long Length
		{
			get { return this.length; }
		}

		public string FileName
		{
			get { return this.filename; }
		}

		/// <summary>
		/// Adds the seconds to 1970-01-01 UTC; for example, 86400 gives 1970-01-02 00:00 UTC.
		/// </summary>
		private static DateTime GetDateTimeFromUnixTimestamp(long unixTimeStamp)
		{
			DateTime dateTime = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
			return dateTime.AddSeconds(unixTimeStamp);
		}

		public byte[] GetBytes(Encoding encoding)
		{
			string buffer = this.ToString() + "\n";
			return encoding.GetBytes(buffer);
		}

		/// <summary>
		/// OK prints as "OK", a byte from 33 to 126 prints as its character, and any other byte
		/// prints as two hex digits in parentheses, for example byte 1 as "(01)".
		/// </summary>
		public static string CommandAsString(ScpCommand command)
		{
			if (command == ScpCommand.OK)
				return "OK";

			int num = (byte)command;
			if (num > 32 && num < 127)
				return ((char)num).ToString();

			return string.Format(CultureInfo.InvariantCulture, "({0:X2})", num);
		}

		public override string ToString()
		{
			// D always writes size 0 whatever the stored length, and T writes " 0 " after each
			// time. Status codes fall through to "X", but SendCommand sends those as raw bytes and
			// never uses this text.
			switch (command)
			{
				case ScpCommand.CreateDirectory:
					return "D" + this.filemode + " 0 " + this.filename;

				case ScpCommand.CreateFile:
					return "C" + this.filemode + " " + this.length + " " + this.filename;

				case ScpCommand.SetTime:
					return "T" + this.m_mtime + " 0 " + this.m_atime + " 0 ";

				case ScpCommand.FinishDirectory:
					return "E";
			}
			return "X";
		}
	}
}
