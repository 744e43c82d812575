/*
 * Describes a single SCP protocol message. Each constructor accepts only the command kinds whose
 * fields it carries, and the fields never change afterwards. ToString renders the text form of a
 * line command, and GetBytes appends the newline and encodes it for sending. Timestamps are stored
 * as Unix seconds and converted to UTC DateTime values on read.
 */
using System;
using System.Globalization;
using System.Text;

namespace Rebex.Net
{
	internal class ScpCommandInfo
	{
		/// <summary>
		/// These two kinds carry no fields; every other field keeps its default.
		/// </summary>
		public ScpCommandInfo(ScpCommand command)
		{
			if (command != ScpCommand.OK && command != ScpCommand.FinishDirectory)
			{
				throw new ArgumentException("Expected value is ScpCommand.SetSuccess or ScpCommand.FinishDirectory", "command");
			}
			this.command = command;
		}

		public ScpCommandInfo(ScpCommand command, string message)
		{
			if (command != ScpCommand.SetWarning && command != ScpCommand.SetFatalError)
			{
				throw new ArgumentException("Expected value is ScpCommand.SetWarning or ScpCommand.SetFatalError", "command");
			}
			if (message == null)
			{
				throw new ArgumentNullException("message");
			}
			this.command = command;
			this.message = message;
		}

		/// <summary>
		/// The size is stored as given, without any range check.
		/// </summary>
		public ScpCommandInfo(ScpCommand command, string mode, long size, string filename)
		{
			if (command != ScpCommand.CreateFile && command != ScpCommand.CreateDirectory)
			{
				throw new ArgumentException("Expected value is ScpCommand.CreateFile or ScpCommand.CreateDirectory", "command");
			}
			if (mode == null)
			{
				throw new ArgumentNullException("mode");
			}
			if (filename == null)
			{
				throw new ArgumentNullException("filename");
			}
			this.command = command;
			this.mode = mode;
			this.size = size;
			this.filename = filename;
		}

		public ScpCommandInfo(ScpCommand command, long mtime, long atime)
		{
			if (command != ScpCommand.SetTime)
			{
				throw new ArgumentException("Expected value is ScpCommand.SetTime", "command");
			}
			this.command = command;
			this.mtime = mtime;
			this.atime = atime;
		}

		public string Message
		{
			get
			{
				return this.message;
			}
		}

		public DateTime Modified
		{
			get
			{
				return ScpCommandInfo.GetDateFromUnixTime(this.mtime);
			}
		}

		public DateTime Accessed
		{
			get
			{
				return ScpCommandInfo.GetDateFromUnixTime(this.atime);
			}
		}

		public ScpCommand Command
		{
			get
			{
				return this.command;
			}
		}

		public string Mode
		{
			get
			{
				return this.mode;
			}
		}

		public long TotalLength
		{
			get
			{
				return this.size;
			}
		}

		public string Filename
		{
			get
			{
				return this.filename;
			}
		}

		/// <summary>
		/// Counts seconds from 1970-01-01 UTC, so 86400 gives 1970-01-02 00:00 UTC.
		/// </summary>
		private static DateTime GetDateFromUnixTime(long unixTime)
		{
			DateTime dateTime = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
			return dateTime.AddSeconds((double)unixTime);
		}

		public byte[] GetBytes(Encoding encoding)
		{
			return encoding.GetBytes(this.ToString() + "\n");
		}

		/// <summary>
		/// Turns a command code into a log-friendly label. OK becomes "OK", printable ASCII codes
		/// 33 to 126 become that character (for example 'C'), and any other code becomes two hex
		/// digits in parentheses, so 10 gives "(0A)".
		/// </summary>
		public static string GetCommandType(ScpCommand command)
		{
			if (command == ScpCommand.OK)
			{
				return "OK";
			}
			int code = (int)command;
			if (code <= 32 || code >= 127)
			{
				return string.Format(CultureInfo.InvariantCulture, "({0:X2})", new object[]
				{
					code
				});
			}
			return ((char)code).ToString();
		}

		/// <summary>
		/// Gives, for example, "C0644 12 a.txt", "D0755 0 dir" (a directory's size is always
		/// written as 0), "T100 0 200 0 " or "E". The single-byte kinds fall through to "X" because
		/// SendCommand sends them as raw bytes instead of text.
		/// </summary>
		public override string ToString()
		{
			ScpCommand scpCommand = this.command;
			switch (scpCommand)
			{
			case ScpCommand.CreateFile:
				return string.Concat(new object[]
				{
					"C",
					this.mode,
					" ",
					this.size,
					" ",
					this.filename
				});
			case ScpCommand.CreateDirectory:
				return "D" + this.mode + " 0 " + this.filename;
			default:
				if (scpCommand == ScpCommand.SetTime)
				{
					return string.Concat(new object[]
					{
						"T",
						this.mtime,
						" 0 ",
						this.atime,
						" 0 "
					});
				}
				if (scpCommand == ScpCommand.FinishDirectory)
				{
					return "E";
				}
				return "X";
			}
		}

		private readonly ScpCommand command;

		private readonly string mode;

		private readonly long size;

		private readonly string filename;

		private readonly long mtime;

		private readonly long atime;

		private readonly string message;
	}
}
