namespace Rebex.Net
{
    using System;
    using System.IO;
    using System.Diagnostics;
    using System.Reflection;


	#region ScpMethod class

	/// <summary>
	/// Types of all public methods exposed by the Scp class.
	/// </summary>
	internal class ScpMethod
	{
        /// <summary>
        /// Name of method.
        /// </summary>
        public readonly string Name;
	
		/// <summary>
		/// The list of argument types.
		/// </summary>
        public readonly Type[] TypeList;

		// all supported methods
		public static readonly MethodInfo Connect1 = typeof(Scp).GetMethod("Connect", new Type[] { typeof(string), typeof(int) });
        /// <summary>
        /// Each lookup picks an overload by its exact parameter types; if a signature on Scp
        /// changes, the field becomes null and nothing reports it.
        /// </summary>
        public static readonly MethodInfo Connect2 = typeof(Scp).GetMethod("Connect", new Type[] { typeof(string), typeof(int), typeof(SshParameters) });
        public static readonly MethodInfo Disconnect = typeof(Scp).GetMethod("Disconnect", new Type[0]);
        public static readonly MethodInfo Login = typeof(Scp).GetMethod("Login", new Type[] { typeof(string), typeof(string) });
        public static readonly MethodInfo Login1 = typeof(Scp).GetMethod("Login", new Type[] { typeof(string), typeof(SshPrivateKey) });
        public static readonly MethodInfo Login2 = typeof(Scp).GetMethod("Login", new Type[] { typeof(string), typeof(string), typeof(SshPrivateKey) });
        public static readonly MethodInfo CreateDirectory = typeof(Scp).GetMethod("CreateDirectory", new Type[] { typeof(string) });
        public static readonly MethodInfo PutFile = typeof(Scp).GetMethod("PutFile", new Type[] { typeof(Stream), typeof(string) });
		public static readonly MethodInfo PutFile1 = typeof(Scp).GetMethod("PutFile", new Type[] { typeof(string), typeof(string) });
		public static readonly MethodInfo GetFile = typeof(Scp).GetMethod("GetFile", new Type[] { typeof(string), typeof(string) });
		public static readonly MethodInfo GetFile1 = typeof(Scp).GetMethod("GetFile", new Type[] { typeof(string), typeof(Stream) });


		/// <summary>
		/// Private constructor.
		/// </summary>
		/// <param name="name">Name of method.</param>
		/// <param name="typeList">The list of argument types.</param>
        private ScpMethod(string name, params Type[] typeList)
		{
            // This constructor is private, and only the static MethodInfo fields are used.
            Name = name;
			TypeList = typeList;
		}
	}

	#endregion


	#region ScpCommandToken class

	/// <summary>
	/// Command token.
	/// </summary>
	/// <remarks>
	/// Syntax examples for all commands are in the order 
	/// as defined in SCP protocol (Internet-draft).
	/// </remarks>
	internal class ScpCommandToken
	{

		#region Fields

		/// <summary>
		/// SCP command token.
		/// </summary>
		private readonly ScpCommand _scpCommand;

		/// <summary>
		/// Specifies the octal representation of the file's mode as it 
		/// would be supplied to chmod.  Typically, this is a 4 digit octal 
		/// number, but may be more digits, depending on the system. 
		/// </summary>
		private readonly byte[] _mode;

		/// <summary>
		/// Specifies the file's length, in bytes (decimal). 
		/// </summary>
		private readonly long _filelength;

		/// <summary>
		/// Specifies the file's (or subdirectory's) name, and can be 
		/// any string with could be used for the name of a file or 
		/// subdirectory on the target system.  It may not, however, contain 
		/// newline characters.  Directory/subdirectory names may contain 
		/// any characters except for "/" (any of these names are rejected 
		/// for reasons of safety).  
		/// </summary>
		private readonly string _filename;

		/// <summary>
		/// Specifies the file's modification time. 
		/// </summary>
		private readonly uint _mtime;

		/// <summary>
		/// Specifies the file's access time. 
		/// </summary>
		private readonly uint _atime;	

		/// <summary>
		/// Human readable text of a warning or error. 
		/// </summary>
		private readonly string _message;
		
		#endregion


		#region Properties

		/// <summary>
		/// Gets the human readable text of a warning or error. 
		/// </summary>
		public string Message
		{
			get { return _message; }
		}

		/// <summary>
		/// Gets the file's modification time. 
		/// </summary>
		public uint Mtime
		{
			get { return _mtime; }
		}

		/// <summary>
		/// Gets the file's access time. 
		/// </summary>
		public uint Atime
		{
			get { return _atime; }
		}

		/// <summary>
		/// Gets the type of command.
		/// </summary>
		public ScpCommand Command
		{
			get { return _scpCommand; }
		}

		/// <summary>
		/// Gets an octal representation of the file's mode.
		/// Typically, this is a 4 digit octal number. 
		/// </summary>
		public byte[] Mode
		{
			get { return _mode; }
		}

		/// <summary>
		/// Gets the file's length in bytes. 
		/// </summary>
		public long Filelength
		{
			get { return _filelength; }
		}

		/// <summary>
		/// Gets file's or subdirectory's name.
		/// </summary>
		public string Filename
		{
			get { return _filename; }
		}
	
		#endregion


		#region Construction

		/// <summary>
		/// SCP command token with no parameters.
		/// </summary>
		/// <remarks>
		/// Token have the form:
		/// - E (SCP Finishing directory)
		/// - C0 (SCP command successfully completed)
		/// </remarks>
		/// <param name="command">SCP command.</param>
		public ScpCommandToken(ScpCommand command)
		{
			// Only the commands that take no parameters are accepted; every other command needs
			// one of the overloads below.
			switch (command)
			{
				case ScpCommand.SetSuccess:
				case ScpCommand.FinishDirectory:
					_scpCommand = command;
					break;

				default:
					throw new ArgumentException("command");
			}
		}

		/// <summary>
		/// SCP command token with message.
		/// </summary>
		/// <remarks>
		/// Token have the form:
		/// - E(errorMessage) (warning, non-critical error condition)
		/// - F(errorMessage) (fatal error, must terminate connection)
		/// </remarks>
		/// <param name="command">SCP command.</param>
		/// <param name="message">Human readable text of a warning or error.</param>
		public ScpCommandToken(ScpCommand command, string message)
		{
			// Only warning and fatal-error commands carry a message. A null message is rejected,
			// but an empty one is allowed.
			if (command != ScpCommand.SetWarning && command != ScpCommand.SetFatalError)
			{
				throw new ArgumentException("command");
			}
			if (message == null)
			{
				throw new ArgumentNullException("message");
			}
			_scpCommand = command;
			_message = message;
		}

		/// <summary>
		/// SCP command token with mode, filelength and filename.
		/// </summary>
		/// <remarks>
		/// Token have the form Cmode filelength filename.
		/// </remarks>
		/// <param name="command">SCP command.</param>
		/// <param name="mode">
		/// Specifies the octal representation of the file's mode as it 
		/// would be supplied to chmod.  Typically, this is a 4 digit octal 
		/// number, but may be more digits, depending on the system. 
		/// </param>
		/// <param name="filelength">Specifies the file's length, in bytes. </param>
		/// <param name="filename">
		/// Specifies the file's (or subdirectory's) name, and can be 
		/// any string which could be used for the name of a file or 
		/// subdirectory on the target system.  It may not, however, contain 
		/// newline characters.  Directory/subdirectory names may contain 
		/// any characters except for "/" (any of these names are rejected 
		/// for reasons of safety). 
		/// </param>
		public ScpCommandToken(ScpCommand command, byte[] mode, long filelength, string filename)
		{
			// The mode bytes are kept by reference and later read as ASCII, so they should hold
			// octal digit characters only.
			if (command != ScpCommand.CreateFile && command != ScpCommand.CreateDirectory)
			{
				throw new ArgumentException("command");
			}
			if (mode == null)
			{
				throw new ArgumentNullException("mode");
			}
			if (filename == null)
			{
				throw new ArgumentNullException("filename", "Path cannot be null.");
			}
			_scpCommand = command;
			_mode = mode;
			_filelength = filelength;
			_filename = filename;
		}

		/// <summary>
		/// SCP command token with modification time and access time.
		/// </summary>
		/// <remarks>
		/// Token is of the form Tmtime.atime.
		/// </remarks>
		/// <param name="command">SCP command.</param>
		/// <param name="mtime">Modification time.</param>
		/// <param name="atime">Access time.</param>
		public ScpCommandToken(ScpCommand command, uint mtime, uint atime)
		{
			if (command != ScpCommand.SetTime)
			{
				throw new ArgumentException("command");
			}
			_scpCommand = command;
			_mtime = mtime;
			_atime = atime;
		}
		

		#endregion


		#region Methods

		/// <summary>
		/// Converts the token to byte array.
		/// </summary>
		public byte[] ToArray(System.Text.Encoding encoding)
		{
            // Every SCP control line ends with a single newline; the remote side uses it to tell
            // where the command stops.
            string s = ToString() + "\n";
			return encoding.GetBytes(s);
		}

		/// <summary>
		/// Gets the string representation of the command.
		/// </summary>
		public static string ToString(ScpCommand command)
		{
			int c = (byte)command;
            // Control and non-ASCII codes are printed as hex in parentheses so they stay readable
            // in logs.
            if (c <= 0x20 || c >= 0x7F)
			{
                return string.Format("({0:X2})", c);
			}
			return ((char)c).ToString();
		}

		/// <summary>
		/// Gets a <see cref="System.String">String</see> representation of this <see cref="ScpCommandToken">ScpCommandToken</see>.
		/// </summary>
		/// <returns>Token.</returns>
		public override string ToString()
		{
			switch (_scpCommand)
			{
				case ScpCommand.CreateDirectory:
                    // Directory commands always send a length of 0; the mode and name are taken as
                    // given.
                    return "D" + System.Text.Encoding.ASCII.GetString(_mode, 0, _mode.Length) + " 0 " + _filename;

				case ScpCommand.CreateFile:
                    // Example: mode "0644", length 1024 and name "a.txt" give "C0644 1024 a.txt".
                    return "C" + System.Text.Encoding.ASCII.GetString(_mode, 0, _mode.Length) + " " + _filelength + " " + _filename;

				case ScpCommand.SetTime:
					// The microsecond fields are always sent as 0. Example: mtime 100 and atime
					// 200 give "T100 0 200 0".
					return "T" + _mtime + " 0 " + _atime + " 0";

				case ScpCommand.FinishDirectory:
					return "E";

				// Warning, fatal-error and success tokens have no text form here; in debug builds
				// they trigger an assertion, and in release builds they return "X".
				default: 
                    Debug.Assert(false);
					return "X";

			}

		}

		#endregion

	}

	#endregion


	#region ScpStrings

	/// <summary>
	/// Contains strings used in the SCP protocol.
	/// </summary>
	internal class ScpStrings
	{
		public const string NotConnected = "Not connected to the server.";
		public const string ConnectInProgress = "Already connecting to the server.";
		public const string AlreadyConnected = "Already connected to the server.";
		public const string UnclassifiableError = "Unclassifiable SCP error.";
		public const string MissingCredentials = "Either private key or password must be specified.";
		public const string AlreadyAuthenticated = "Already authenticated to the server.";
		public const string NotAuthenticated = "Not authenticated to the server.";
		public const string UnknownStreamLength = "Unable to determine input stream length.";
		public const string ConnectionClosed = "The server has closed the connection.";
		public const string DisposedWhileRunning = "Scp object was disposed while an operation was in progress.";
		public const string WrongPlatform = "This version of Rebex SFTP does not support .NET Compact Framework. Please use the CF version.";

		private ScpStrings()
		{
		}
	}

	#endregion
}
