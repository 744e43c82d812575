using System.Threading.Tasks;

namespace Rebex.FileServer
{
	/// <summary>
	/// Represents an FTP command.
	/// </summary>
	internal struct FtpCommand
	{
		/// <summary>
		/// Command name
		/// </summary>
		public string Name;

		/// <summary>
		/// Command parameter (e.g. argument).
		/// </summary>
		public string Parameter;

		private CommandDescriptor commandInfo;

		/// <summary>
		/// Gets the command code.
		/// </summary>
		public string Command
		{
			get => this.commandInfo.CommandCode;
		}

		/// <summary>
		/// Returns <c>true</c> if the command has not been initialized.
		/// </summary>
		public bool Unknown
		{
			// Only a default-constructed struct has a null descriptor, because the constructor
			// always assigns one.
			get => this.commandInfo == null;
		}

		/// <summary>
		/// Returns <c>true</c> if the command parameter should be converted to path.
		/// </summary>
		public bool MakePath
		{
			get => this.commandInfo.ParameterIsPath;
		}

		/// <summary>
		/// Returns <c>true</c> if the command requires authentication.
		/// </summary>
		public bool RequiresAuthentication
		{
			get => this.commandInfo.RequiresAuthentication;
		}

		/// <summary>
		/// Returns <c>true</c> if the command requires a parameter.
		/// </summary>
		public bool RequiresParameter
		{
			get => this.commandInfo.ParameterRequired;
		}

		/// <summary>
		/// Returns true if this command is the Unknown command.
		/// </summary>
		public bool IsUnknownCommand
		{
			// This compares references, so it is true only for the shared Unknown instance.
			get => (object)this.commandInfo == (object)CommandInfo.Unknown;
		}

		public FtpCommand(string command)
		{
			// Only the first space splits the line, so "STOR my file.txt" gives the name "STOR"
			// and the parameter "my file.txt".
			var index = command.IndexOf(' ');
			if (index >= 0)
			{
				this.Name = command.Substring(0, index);
				// A trailing space, as in "CWD ", gives an empty parameter rather than an index
				// out of range.
				this.Parameter = index + 1 < command.Length ? command.Substring(index + 1) : string.Empty;
			}
			else
			{
				this.Name = command;
				this.Parameter = string.Empty;
			}
			// When the lookup succeeds, the name is replaced by the name stored in the matching
			// descriptor.
			if (CommandInfo.KnownCommands.TryGetValue(this.Name, out this.commandInfo))
			{
				this.Name = this.commandInfo.Name;
			}
			else
			{
				// An unrecognized name is upper-cased and linked to the shared Unknown descriptor,
				// so commandInfo is not null after this constructor.
				this.Name = this.Name.ToUpperInvariant();
				this.commandInfo = CommandInfo.Unknown;
			}
		}

		public Task InvokeAsync(FtpConnection connection)
		{
			if (this.commandInfo == null)
				throw new System.InvalidOperationException("Unable to invoke unset command");
			return this.commandInfo.Invoker(connection, this.Name, this.Parameter);
		}
	}
}
