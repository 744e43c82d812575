/*
 * Declares two attributes, a fixed version record for the Telnet product, and a terminal shell
 * that runs over a channel built from a socket factory, Telnet session and TLS settings.
 */
using System;
using System.Reflection;

using Rebex;
using Rebex.Net;

namespace lsoev
{
	[Marker]
	internal sealed class MarkerAttribute : Attribute
	{
		public MarkerAttribute()
		{
		}
	}

	[Marker]
	[AttributeUsage(AttributeTargets.Module, AllowMultiple = false, Inherited = false)]
	internal sealed class ModuleInfoAttribute : Attribute
	{
		/// <summary>
		/// Keeps the given integer unchanged in Value, and the usage rules allow it at most once
		/// per module.
		/// </summary>
		public ModuleInfoAttribute(int value)
		{
			Value = value;
		}

		public readonly int Value;
	}

	internal static class ProductVersion
	{
		public static plwzc GetVersionInfo()
		{
			return new plwzc(ijvrc.Telnet, "Telnet", 8755, "7.0.8755", ".NET 7.0", muxnl.Release);
		}
	}

	internal class TelnetShell : Rebex.TerminalEmulation.Shell
	{
		internal TelnetShell(ISocketFactory factory, Telnet telnet, SslMode security, TlsParameters tls)
			: base(
				  new hegyx(
					  factory, telnet,
					  security, tls,
					  null,
					  -1, -1,
					  Rebex.TerminalEmulation.ShellChannelOptions.ForwardingReadThread | Rebex.TerminalEmulation.ShellChannelOptions.ForwardingWriteThread))
		{
			// Copies the session's timeout into the shell once, at construction.
			Timeout = telnet.Timeout;
		}
	}
}
