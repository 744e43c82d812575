/*
 * Hands the socket factory, Telnet object, SSL mode and TLS parameters, wrapped in an flfec
 * instance, to the base Shell, then takes the Telnet object's timeout.
 */
using System.Diagnostics.CodeAnalysis;
using Rebex;
using Rebex.Net;
using Rebex.Security.Cryptography;
using Rebex.TerminalEmulation;

namespace wvrtm
{
	[ExcludeFromCodeCoverage]
	internal class TelnetShell : Shell
	{
	    internal TelnetShell(ISocketFactory socketFactory, Telnet telnet, SslMode sslMode, TlsParameters tlsParameters) : 
	        base(new flfec(socketFactory, telnet, sslMode, tlsParameters, null, -1, -1,
	            (ShellChannelOptions)3))
	    {

	        // Runs after the base constructor, so the shell starts with the timeout set on the
	        // Telnet object.
	        Timeout = telnet.Timeout;
	    }
	}
}
