/*
 * Holds the application license; a null license throws on construction.
 */
using System;

namespace Rebex.SftpServer.Cli;

public class LicenseContext
{
	public LicenseContext(AppLicense license)
	{
		License = license ?? throw new ArgumentNullException("alp");
	}

	public AppLicense License { get; }
}
