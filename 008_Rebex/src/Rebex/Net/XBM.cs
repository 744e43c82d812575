/*
 * Represents one SCP control record. Each constructor accepts only its own command kinds and
 * throws ArgumentException for any other; fields it does not set keep default values. ToString
 * renders the text form, NE adds a newline and encodes it for sending, and ME gives the short
 * label used in logs.
 */
using Rebex;
using Rebex.Security.Certificates;
using System;

namespace Rebex.Net
{
	internal class XBM
	{
		/// <summary>
		/// Set by every constructor; the other fields are filled only by the constructor for their
		/// kind.
		/// </summary>
		private readonly HBM command;

		private readonly string mode;

		private readonly long length;

		private readonly string fileName;

		private readonly long modifiedTime;

		private readonly long accessTime;

		private readonly string message;

		public XBM(HBM commandCode)
		{
			switch (commandCode)
			{
			case HBM.N:
			case HBM.L:
				this.command = commandCode;
				return;
			default:
				// Only N and L take no payload.
				throw new ArgumentException("Expected value is ScpCommand.SetSuccess or ScpCommand.FinishDirectory", "command");
			}
		}

		public XBM(HBM commandCode, string message)
		{
			if (commandCode != HBM.M && commandCode != HBM.U)
			{
				throw new ArgumentException("Expected value is ScpCommand.SetWarning or ScpCommand.SetFatalError", "command");
			}
			if (message == null)
			{
				throw new ArgumentNullException("message");
			}
			this.command = commandCode;
			this.message = message;
		}

		public XBM(HBM commandCode, string mode, long length, string filename)
		{
			switch (commandCode)
			{
			case HBM.I:
			case HBM.Q:
			{
				if (mode == null)
				{
					throw new ArgumentNullException("mode");
				}
				if (filename == null)
				{
					throw new ArgumentNullException("filename");
				}
				this.command = commandCode;
				this.mode = mode;
				this.length = length;
				this.fileName = filename;
				return;
			}
			default:
				throw new ArgumentException("Expected value is ScpCommand.CreateFile or ScpCommand.CreateDirectory", "command");
			}
		}

		public XBM(HBM commandCode, long mtimeSinceEpoch, long atimeSinceEpoch)
		{
			if (commandCode != HBM.O)
			{
				throw new ArgumentException("Expected value is ScpCommand.SetTime", "command");
			}
			this.command = commandCode;
			this.modifiedTime = mtimeSinceEpoch;
			this.accessTime = atimeSinceEpoch;
		}

		public string D
		{
			get
			{
				return this.message;
			}
		}

		public DateTime C
		{
			get
			{
				return XBM.FromUnixTime(this.modifiedTime);
			}
		}

		public DateTime J
		{
			get
			{
				return XBM.FromUnixTime(this.accessTime);
			}
		}

		public HBM B
		{
			get
			{
				return this.command;
			}
		}

		public string PE
		{
			get
			{
				return this.mode;
			}
		}

		public long EE
		{
			get
			{
				return this.length;
			}
		}

		public string ZE
		{
			get
			{
				return this.fileName;
			}
		}

		/// <summary>
		/// Treats epoch as seconds since the Unix epoch in UTC; for records other than O both times
		/// are 0, which gives the epoch itself.
		/// </summary>
		private static DateTime FromUnixTime(long epoch)
		{
			DateTime dateTime = new DateTime(1970, 1, 1, 0, 0, 0, System.DateTimeKind.Utc);
			return dateTime.AddSeconds((double)epoch);
		}

		public byte[] NE(System.Text.Encoding encoding)
		{
			string s = this.ToString() + "\n";
			return encoding.GetBytes(s);
		}

		public static string ME(HBM command)
		{
			if (command == HBM.N)
			{
				return "OK";
			}
			// Printable ASCII from 33 to 126 shows as the character itself; any other byte uses
			// the "({0:X2})" pattern.
			int num = (byte)command;
			if (num > 32 && num < 127)
			{
				return ((char)num).ToString();
			}
			return YD.EE("({0:X2})", new object[]
			{
				num
			});
		}

		public override string ToString()
		{
			switch (this.command)
			{
			case HBM.Q:
				// A D line always carries 0 as its length, whatever length the constructor
				// received.
				return "D" + this.mode + " 0 " + this.fileName;
			case HBM.I:
				return string.Concat(new object[]
				{
					"C",
					this.mode,
					" ",
					this.length,
					" ",
					this.fileName
				});
			case HBM.O:
				return string.Concat(new object[]
				{
					"T",
					this.modifiedTime,
					" 0 ",
					this.accessTime,
					" 0 "
				});
			case HBM.L:
				return "E";
			}
			// Command kinds with no text form, such as N, M and U, render as "X"; YBM sends those
			// as one raw byte instead.
			return "X";
		}
	}
}
