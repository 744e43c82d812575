/*
 * Declares two marker attributes, a fixed Telnet product descriptor, and a Shell subclass whose
 * channel is built from a Telnet client's settings.
 */
using System;
using Rebex.Net;
using Rebex.TerminalEmulation;

namespace basaq
{
	[GeneratedMarker]
	internal sealed class GeneratedMarkerAttribute : Attribute
	{
		public GeneratedMarkerAttribute()
		{
		}
	}

	[AttributeUsage(AttributeTargets.Module, AllowMultiple = false, Inherited = false)]
	[GeneratedMarker]
	internal sealed class ModuleValueAttribute : Attribute
	{
		public readonly int Value;

		public ModuleValueAttribute(int value)
		{
			Value = value;
		}
	}

	internal static class ProductInfoProvider
	{
		public static nfmsr GetProductInfo()
		{
			return new nfmsr((dmkzv)8192, "Telnet", 9797, "8.0.9797", ".NET 7", (yviyh)1);
		}
	}

	internal class TelnetShell : Shell
	{
		/// <summary>
		/// Passes the socket factory, client, SSL mode and TLS parameters to uwhho with fixed extra
		/// arguments and channel options value 3.
		/// </summary>
		internal TelnetShell(ISocketFactory socketFactory, Telnet telnet, SslMode sslMode, TlsParameters tlsParameters) : base((ShellChannel)new uwhho(socketFactory, telnet, sslMode, tlsParameters, null, -1, -1, (ShellChannelOptions)3))
		{
			// Reads the client's timeout once, at construction.
			base.Timeout = telnet.Timeout;
		}
	}
}
