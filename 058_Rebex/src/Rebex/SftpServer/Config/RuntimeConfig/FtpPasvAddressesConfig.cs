/*
 * Read-only holder for passive-mode FTP endpoints and the UseAddressesFromYaml flag, both fixed
 * when the object is constructed.
 */
using System;

namespace Rebex.SftpServer.Config.RuntimeConfig;

public class FtpPasvAddressesConfig
{
	private readonly bool useAddressesFromYaml;

	/// <summary>
	/// Starts as an empty array, so the parameterless constructor gives no endpoints and a false
	/// flag rather than null.
	/// </summary>
	private readonly FtpEndpoint[] pasvEndpoints = Array.Empty<FtpEndpoint>();

	public FtpPasvAddressesConfig()
	{
	}

	public FtpPasvAddressesConfig(FtpEndpoint[] pasvEndpoints, bool useAddressesFromYaml)
	{
		this.pasvEndpoints = pasvEndpoints;
		this.useAddressesFromYaml = useAddressesFromYaml;
	}

	public FtpEndpoint[] PasvEndpoints => pasvEndpoints;

	public bool UseAddressesFromYaml => useAddressesFromYaml;
}
