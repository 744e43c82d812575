/*
 * Wraps another tjlcg so that a ClientHello is passed first to the wrapped handler, if there is
 * one. Then, when the owner's pfnxq flag is set, it is passed to the owner's ClientHelloReceived
 * event. The event's certificate-chain and application-protocol choices are written back into the
 * info.
 */
using System;
using Rebex;
using Rebex.Security.Certificates;
using Rebex.IO;
using Rebex.Net;

namespace jcgbt
{
	internal class lewvp : tjlcg
	{
		#region Private fields

		private readonly TlsServerSocket _socket;
		private readonly vapdx _owner;
		private readonly tjlcg _original;
		#endregion

		#region Constructors
		/// <summary>
		/// The original handler may be null, but the socket and the owner may not.
		/// </summary>
		public lewvp(TlsServerSocket socket, vapdx owner, tjlcg original)
		{
			if (socket == null)
			{
				throw new ArgumentNullException("socket");
			}
			if (owner == null)
			{
				throw new ArgumentNullException("owner");
			}

			_socket = socket;
			_owner = owner;
			_original = original;
		}
		#endregion

		#region ClientHello handling (tjlcg)

		void tjlcg.ygwwj(fwkyt info)
		{
			if (info == null)
			{
				throw new ArgumentNullException("info");
			}

			// call original OnClientHello
			if (_original != null)
			{
				_original.ygwwj(info);
				// This runs only after the wrapped handler and passes hlhgx as that handler left
				// it.
				info.zuapn(info.hlhgx);
			}

			// call ClientHelloReceived event
			if (_owner.pfnxq)
			{
				try
				{
					_owner.xtlat.uammp(LogLevel.Debug, "TLS", "Raising ClientHelloReceived event.");
					TlsClientHelloReceivedEventArgs e = new TlsClientHelloReceivedEventArgs(_socket, info);
					_owner.zgygq(e);
					// The event runs second, so its results overwrite whatever the wrapped handler
					// set.
					info.hlhgx = (imvcu<CertificateChain>)e.ulsgs;
					info.qlbyj = e.ApplicationProtocol;
					_owner.xtlat.uammp(LogLevel.Debug, "TLS", "Handler of the ClientHelloReceived event finished.");
				}
				catch (Exception x)
				{
					_owner.xtlat.uammp(LogLevel.Error, "TLS", amzys.ryqle("ClientHelloReceived event handler throws exception: {0}", (object)x));
					throw;
				}
			}
		}
		#endregion
	}
}
