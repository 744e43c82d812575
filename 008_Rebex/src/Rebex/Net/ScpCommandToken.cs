namespace Rebex.Net
{
	using System;
	using System.Text;

	/// <summary>
	/// Implements SCP command token.
	/// </summary>
	/// <seealso cref="Rebex.Net.ScpCommand"/>
	internal class ScpCommandToken
	{
		private readonly ScpCommand _scpCommand;
		private readonly string _mode;
		private readonly long _fileLength;
		private readonly string _fileName;
		private readonly long _mtime;
		private readonly long _atime;
		private readonly string _message;

		/// <summary>
		/// Gets error message supplied by the server-sider, if any.
		/// </summary>
		public string Message
		{
			get { return _message; }
		}

		/// <summary>
		/// Gets modification date of the file on the server-side. 
		/// </summary>
		public DateTime LastWriteTimeUtc
		{
			get { return ToDateTime(_mtime); }
		}

		/// <summary>
		/// Gets last access date of the file on the server-side.
		/// </summary>
		public DateTime LastModifiedTimeUtc
		{
			get { return ToDateTime(_atime); }
		}

		/// <summary>
		/// Gets command.
		/// </summary>
		public ScpCommand Command
		{
			get { return _scpCommand; }
		}

		/// <summary>
		/// Gets mode, if any.
		/// </summary>
		public string Mode
		{
			get { return _mode; }
		}

		/// <summary>
		/// Gets file length, if any.
		/// </summary>
		public long FileLength
		{
			get { return _fileLength; }
		}

		/// <summary>
		/// Gets filename, if any.
		/// </summary>
		public string Filename
		{
			get { return _fileName; }
		}

		#region Constructors

		/// <summary>
		/// Creates basic SCP command token.
		/// </summary>
		/// <param name="command">One of the enumuration constants.</param>
		public ScpCommandToken(ScpCommand command)
		{
			switch (command)
			{
				case ScpCommand.SetSuccess:
				case ScpCommand.FinishDirectory:
					_scpCommand = command;
					break;

				default:
					throw new ArgumentException("Expected value is ScpCommand.SetSuccess or ScpCommand.FinishDirectory", nameof(command));
			}
		}

		/// <summary>
		/// Creates message-compatible SCP command token.
		/// </summary>
		/// <param name="command">One of the enumuration constants.</param>
		/// <param name="message">Text message.</param>
		public ScpCommandToken(ScpCommand command, string message)
		{
			if (command != ScpCommand.SetWarning && command != ScpCommand.SetFatalError)
				throw new ArgumentException("Expected value is ScpCommand.SetWarning or ScpCommand.SetFatalError", nameof(command));

			if (message == null)
				throw new ArgumentNullException(nameof(message));

			_scpCommand = command;
			_message = message;
		}

		/// <summary>
		/// Creates file or directory create command token.
		/// </summary>
		/// <param name="command">One of the enumuration constants.</param>
		/// <param name="mode">File permissions.</param>
		/// <param name="filelength">File length.</param>
		/// <param name="filename">File name.</param>
		public ScpCommandToken(ScpCommand command, string mode, long filelength, string filename)
		{
			if (command != ScpCommand.CreateFile && command != ScpCommand.CreateDirectory)
				throw new ArgumentException("Expected value is ScpCommand.CreateFile or ScpCommand.CreateDirectory", nameof(command));

			if (mode == null)
				throw new ArgumentNullException(nameof(mode));

			if (filename == null)
				throw new ArgumentNullException(nameof(filename));

			_scpCommand = command;
			_mode = mode;
			_fileLength = filelength;
			_fileName = filename;
		}

		/// <summary>
		/// Creates file time change command token.
		/// </summary>
		/// <param name="command">One of the enumuration constants.</param>
		/// <param name="mtime">Modification time.</param>
		/// <param name="atime">Last access time.</param>
		public ScpCommandToken(ScpCommand command, long mtime, long atime)
		{
			if (command != ScpCommand.SetTime)
				throw new ArgumentException("Expected value is ScpCommand.SetTime", nameof(command));

			_scpCommand = command;
			_mtime = mtime;
			_atime = atime;
		}

		#endregion
		#region Utility functions

		/// <summary>
		/// Converts seconds since 1970-01-01 UTC; 86400 gives 1970-01-02.
		/// </summary>
		private static DateTime ToDateTime(long unixTime)
		{
			DateTime unixStart = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
			return unixStart.AddSeconds(unixTime);
		}


		/// <summary>
		/// Converts command to a byte array.
		/// </summary>
		public byte[] ToArray(Encoding encoding)
		{
			string token = ToString() + "\n";
			return encoding.GetBytes(token);
		}

		/// <summary>
		/// Converts ScpCommand to string.
		/// </summary>
		public static string ToString(ScpCommand command)
		{
			if (command == ScpCommand.SetSuccess)
				return "OK";

			// Bytes outside printable ASCII show as two hex digits in parentheses; 0x0A shows as
			// "(0A)".
			int ccommand = (byte)command;

			if (ccommand <= 32 || ccommand >= 127)
				return StringUtil.Format("({0:X2})", ccommand);

			return ((char)ccommand).ToString();
		}

		/// <summary>
		/// Converts current instance to string.
		/// </summary>
		public override string ToString()
		{
			switch (_scpCommand)
			{
				case ScpCommand.CreateDirectory:
					// Directory commands always send length 0 no matter what length was given.
					return "D" + _mode + " 0 " + _fileName;
				case ScpCommand.CreateFile:
					return "C" + _mode + " " + _fileLength + " " + _fileName;
				case ScpCommand.SetTime:
					// The time line sends 0 in both microsecond fields and ends with a space
					// before the line end added by ToArray.
					return "T" + _mtime + " 0 " + _atime + " 0 ";
				case ScpCommand.FinishDirectory:
					return "E";
				default:
					return "X";
			}
		}

		#endregion
	}
}
