using Rebex.Net.Servers.Ftp;
using System;
using System.Threading.Tasks;

namespace lagni
{
	// Represents a valid FTP command.
	internal struct FtpCommand
	{
		//FIELDS BEGIN

		// The actual command (not part of the command information).
		public string Name;

		// The actual command's arguments (not part of the command information).
		public string Arguments;

		FtpCommandInfo info;

		//PROPERTIES BEGIN

		public string Description => info.Description;

		public bool RequiresLogin => info.RequiresLogin;

		public bool RequiresSecureChannel => info.RequiresSecureChannel;

		public bool RequiresRenameFrom => info.RequiresRenameFrom;

		/// <summary>
		/// IsEmpty is true only for default(FtpCommand); the constructor always assigns info.
		/// </summary>
		public bool IsEmpty => info == null;

		public bool IsUnknown => info == yadug.ankxs;

		//CONSTRUCTORS BEGIN

		public FtpCommand(string line, bool useSecondaryTable = false)
		{
			// Only the first space splits the line. "STOR a b" gives Name "STOR" and Arguments "a
			// b", and "NOOP " gives empty Arguments.
			var separator = line.IndexOf(' ');
			if (separator >= 0)
			{
				Name = line.Substring(0, separator);
				Arguments = separator + 1 < line.Length ? line.Substring(separator + 1) : string.Empty;
			}
			else
			{
				Name = line;
				Arguments = string.Empty;
			}

			// A match in the table replaces Name with the table's own spelling. Unknown names are
			// upper-cased and get the shared ankxs info, which IsUnknown compares by reference.
			if (useSecondaryTable ? yadug.rgarx.TryGetValue(Name, out info) :
				yadug.tfpfc.TryGetValue(Name, out info))
				Name = info.Name;
			else
			{
				Name = Name.ToUpperInvariant();
				info = yadug.ankxs;
			}

			// Trimming happens only after the table lookup, so leading spaces in the arguments
			// stay part of them until then.
			if (info.TrimsArguments & Arguments.Length > 0) Arguments = Arguments.Trim();
		}

		//FUNCTIONS BEGIN

		public Task ExecuteAsync(luaeo session)
		{
			// A default struct has no info, so it must fail here before the Handler is
			// dereferenced.
			if (info == null) throw new InvalidOperationException("Command was not initialized.");
			// A registered entry may have no handler; running it is treated as misuse.
			if (info.Handler == null) throw new InvalidOperationException("Invalid use of command.");

			return info.Handler(session, Name, Arguments);
		}

	}

	internal class FtpCommandInfo
	{
		string name;
		public string Name
		{
			get => name;
			private set => name = value;
		}

		Func<luaeo, string, string, Task> handler;
		public Func<luaeo, string, string, Task> Handler
		{
			get => handler;
			private set => handler = value;
		}

		string description;
		// Short description of command can som times contain short note about working
		// (or unsupported command).
		public string Description
		{
			get => description;
			private set => description = value;
		}

		// Indicates whether the command requires the user to be logged in.
		bool requiresLogin;
		public bool RequiresLogin
		{
			get => requiresLogin;
			private set => requiresLogin = value;
		}

		// Indicates whether the command requires the user to be logged in.
		// And whether the control channel must be secured.
		bool requiresSecureChannel;
		public bool RequiresSecureChannel
		{
			get => requiresSecureChannel;
			private set => requiresSecureChannel = value;
		}

		// Indicates whether the command's arguments are trimmed.
		bool trimsArguments;
		public bool TrimsArguments
		{
			get => trimsArguments;
			private set => trimsArguments = value;
		}

		// Indicates whether the command requires the rnfr state.
		bool requiresRenameFrom;
		public bool RequiresRenameFrom
		{
			get => requiresRenameFrom;
			private set => requiresRenameFrom = value;
		}

		/// <summary>
		/// By default a command needs login and nothing else, so each exemption or extra
		/// requirement must be set at registration.
		/// </summary>
		public FtpCommandInfo(string name, Func<luaeo, string, string, Task> handler, string description, bool requiresLogin = true, bool requiresSecureChannel = false, bool trimsArguments = false, bool requiresRenameFrom = false)
		{
			Name = name;
			Handler = handler;
			Description = description;
			RequiresLogin = requiresLogin;
			RequiresSecureChannel = requiresSecureChannel;
			TrimsArguments = trimsArguments;
			RequiresRenameFrom = requiresRenameFrom;
		}
	}
}
