/*
 * Supplies Telnet product metadata, and a Shell subclass whose channel is a TelnetShellChannel
 * built from the given socket factory, Telnet client, SSL mode and TLS parameters.
 */
namespace fvnep;
using Rebex;
using Rebex.Net;
using Rebex.TerminalEmulation;
#nullable disable warnings

/// <exclude/>
static class TelnetProductInfo
{
	/// <exclude/>
	public static ProductInfo GetProductInfo()
	{
		// A new ProductInfo is built on every call, flagged as Telnet and marked as an evaluation
		// release.
		return new ProductInfo(ProductFlags.Telnet, "Telnet", 9209, "7.0.9209", ".NET 9", ReleaseKind.Evaluation);
	}
}

/// <exclude/>
class TelnetShell : Shell
{
	/// <exclude/>
	internal TelnetShell(ISocketFactory socketFactory, Rebex.Net.Telnet telnet, SslMode sslMode, TlsParameters tlsParameters) : base(new TelnetShellChannel(socketFactory, telnet, sslMode, tlsParameters))
	{
		// The shell's timeout is taken from the Telnet client when the shell is created.
		Timeout = telnet.Timeout;
	}
}
