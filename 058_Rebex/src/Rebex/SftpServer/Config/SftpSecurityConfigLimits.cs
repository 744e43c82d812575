/*
 * Pairs SFTP path rules with a flag for home-directory use.
 */
using Rebex.IO.FileSystem;
using Rebex.Net;

namespace Rebex.SftpServer.Config;

public class SftpSecurityConfigLimits
{
	public SftpSecurityConfigLimits()
	{
	}

	public SftpSecurityConfigLimits(SftpPathRule[] rules, bool useForHomeDir)
	{
		Rules = rules;
		UseForHomeDir = useForHomeDir;
	}

	/// <summary>
	/// The parameterless constructor leaves this as an empty array; the other constructor replaces
	/// it with whatever it is given, even null.
	/// </summary>
	public SftpPathRule[] Rules { get; } = [];

	public bool UseForHomeDir { get; }
}
