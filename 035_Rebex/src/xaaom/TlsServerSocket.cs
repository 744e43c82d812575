/*
 * Declares a marker attribute, a module attribute holding one integer, a factory for a fixed
 * product-information record, and a client-hello handler. The handler first passes the info to an
 * optional inner handler. When the owner's eyiaj flag is set, it then raises the
 * ClientHelloReceived event through the owner and writes the event handler's choices back into the
 * info.
 */
using System;
using Rebex;
using Rebex.Net;
using xaaom;

namespace xaaom
{
	[InternalMarker]
	internal sealed class InternalMarkerAttribute : Attribute
	{
		public InternalMarkerAttribute()
		{
		}
	}
}

namespace xaaom
{
	[InternalMarker]
	[AttributeUsage(AttributeTargets.Module, AllowMultiple = false, Inherited = false)]
	internal sealed class ModuleValueAttribute : Attribute
	{
		public readonly int Value;
		/// <summary>
		/// The AttributeUsage above allows at most one instance per module, so this single value is
		/// all the module carries.
		/// </summary>
		public ModuleValueAttribute(int value)
		{
			Value = value;
		}
	}
}

namespace xaaom
{
	internal static class ProductInfo
	{
		/// <summary>
		/// Each call builds a new wenrl from the same literal values.
		/// </summary>
		public static wenrl GetProductInfo()
		{
			return new wenrl
			(
				(zsjzo)0x2000000,
				"Tls",
				9820,
				"8.0.9820",
				".NET 7",
				(nfcgd)1
			);
		}
	}
}

namespace xaaom
{
	internal class ClientHelloHandler : xeuhp
	{
		private readonly Rebex.Net.TlsServerSocket socket;
		private readonly rqgsk owner;
		private readonly xeuhp innerHandler;

		/// <param name="socket"> The accepted client socket. </param>
		/// <param name="owner">the socket which accepted connection (port listener)</param>
		/// <param name="innerHandler"> An inner handler (or null). </param>
		/// <exception cref="T:System.ArgumentNullException">
		///     
		///       <paramref name="socket" /> is
		///     <see langword="null" />.<para>-or-
		///     </para>
		///     <paramref name="owner" /> is
		///     <see langword="null" />.
		///   </exception>
		public ClientHelloHandler(TlsServerSocket socket, rqgsk owner, xeuhp innerHandler)
		{
			// Only socket and owner are required; a null innerHandler just skips delegation.
			if (socket == null)
			{
				throw new ArgumentNullException("socket");
			}

			if (owner == null)
			{
				throw new ArgumentNullException("owner");
			}

			this.socket = socket;
			this.owner = owner;
			this.innerHandler = innerHandler;
		}

		void xeuhp.bixel(kjwid info)
		{
			if (info == null)
			{
				throw new ArgumentNullException("info");
			}

			if (innerHandler != null)
			{
				innerHandler.bixel(info);
				// Runs only after the inner handler has processed the info, and passes the current
				// ihxih value to wgjhf.
				info.wgjhf(info.ihxih);
			}

			// When eyiaj is false the method returns here, so only the inner handler's changes
			// apply.
			if (!owner.eyiaj)
			{
				return;
			}

			try
			{
				owner.uyrrx.jmavq(
					LogLevel.Debug,
					"TLS",
					"Raising ClientHelloReceived event.");
				TlsClientHelloReceivedEventArgs tlsClientHelloReceivedEventArgs =
					new TlsClientHelloReceivedEventArgs(socket, info);
				owner.mtpht(tlsClientHelloReceivedEventArgs);
				// These copies overwrite whatever the inner handler set for ihxih and oddny.
				info.ihxih = tlsClientHelloReceivedEventArgs.rrinw;
				info.oddny = tlsClientHelloReceivedEventArgs.ApplicationProtocol;
				owner.uyrrx.jmavq(
					LogLevel.Debug,
					"TLS",
					"Handler of the ClientHelloReceived event finished.");
			}
			catch (Exception exception)
			{
				owner.uyrrx.jmavq(
					LogLevel.Error,
					"TLS",
					qugru.pvzkw(
						"ClientHelloReceived event handler throws exception: {0}",
						exception));
				// Logs first, then rethrows the same exception to the caller.
				throw;
			}
		}
	}
}
