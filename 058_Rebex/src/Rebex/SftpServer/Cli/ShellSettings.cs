using Rebex.SftpServer.Terminal;

namespace Rebex.SftpServer.Cli;

public class ShellSettings
{
	public bool Enabled { get; set; }

	public ShellType? ShellType { get; set; }

	public string? LoginShell { get; set; }

	public string? HomeDirectory { get; set; }

	/// <summary>
	/// Each null property takes the value from defaults. Enabled is taken from this instance.
	/// </summary>
	public ShellSettings MergeWith(ShellSettings defaults)
	{
		var merged = new ShellSettings();
		merged.Enabled = Enabled;
		merged.ShellType = ShellType ?? defaults.ShellType;
		merged.LoginShell = LoginShell ?? defaults.LoginShell;
		merged.HomeDirectory = HomeDirectory ?? defaults.HomeDirectory;
		return merged;
	}
}
