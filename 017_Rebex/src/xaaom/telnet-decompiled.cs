/*
 * Defines a marker attribute, a module-level id attribute, a factory for Telnet product details,
 * and a shell that passes its Telnet client to a gniqm channel and copies the client's timeout.
 */
using System;

namespace xaaom
{
	[InternalMarker]
	internal sealed class InternalMarkerAttribute : System.Attribute
	{
		public InternalMarkerAttribute()
		{
		}
	}
	[AttributeUsage(AttributeTargets.Module, AllowMultiple = false, Inherited = false)]
	[InternalMarker]
	internal sealed class ModuleIdAttribute : Attribute
	{
		/// <summary>
		/// Set only by the constructor; the attribute usage allows at most one per module.
		/// </summary>
		public readonly int Id;

		public ModuleIdAttribute(int id)
		{
			Id = id;
		}
	}
	internal static class ProductInfo
	{
		public static wenrl Create()
		{
			return new wenrl((zsjzo)8192, "Telnet", 9820, "8.0.9820", ".NET 7", (nfcgd)1);
		}
	}
	internal class TelnetShell : Rebex.TerminalEmulation.Shell
	{
		/// <summary>
		/// The four arguments go to a gniqm channel along with null, -1, -1 and channel options 3,
		/// and that channel becomes the base Shell's channel.
		/// </summary>
		internal TelnetShell(Rebex.Net.ISocketFactory socketFactory, Rebex.Net.Telnet client, Rebex.Net.SslMode sslMode, Rebex.Net.TlsParameters tlsParameters)
			: base(new gniqm(socketFactory, client, sslMode, tlsParameters, null, -1, -1, (Rebex.TerminalEmulation.ShellChannelOptions)3))
		{
			base.Timeout = client.Timeout;
		}
	}
}
