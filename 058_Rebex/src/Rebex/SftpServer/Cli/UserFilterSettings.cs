/*
 * Username filter, off by default, with a mode and an optional regular expression.
 */
using System.Text.RegularExpressions;

namespace Rebex.SftpServer.Cli;

public class UserFilterSettings
{
	public bool Enabled { get; set; }

	public FilterMode Mode { get; set; } = Defaults.UserFilterMode;

	public Regex? Pattern { get; set; }
}
