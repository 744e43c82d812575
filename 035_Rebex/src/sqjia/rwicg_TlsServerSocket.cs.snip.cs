/*
 * Passes ClientHello info to an optional inner spcwv handler, then raises the owner's
 * ClientHelloReceived event with args built from the socket and the info. After the event, the
 * args' ntjay and ApplicationProtocol are copied back into the info.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Net.Sockets;
using Rebex;
using Rebex.IO;
using Rebex.Net;
using Rebex.Net.Servers;
using Rebex.Security;
using Rebex.Security.Authorization;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;

namespace sqjia
{
	internal class ClientHelloReceivedDispatcher : spcwv
	{
		private readonly Rebex.Net.TlsServerSocket socket;
		private readonly ITlsClientHelloOwner owner;
		private readonly spcwv innerHandler;

		/// <summary>
		/// Socket and owner must be non-null, but innerHandler may be null, in which case only the
		/// event path runs.
		/// </summary>
		public ClientHelloReceivedDispatcher(Rebex.Net.TlsServerSocket socket, ITlsClientHelloOwner owner, spcwv innerHandler)
		{
			if ((object) socket == null)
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

		void spcwv.naurl(rtzig info)
		{
			if ((object) info == null)
			{
				throw new ArgumentNullException("info");
			}
			if ((object) this.innerHandler != null)
			{
				this.innerHandler.naurl(info);
				// Runs after the inner handler, so zrarc receives ecjoy as it stands once that
				// handler has finished.
				info.zrarc(info.ecjoy);
			}
			// Without a subscribed handler, no args are created and ecjoy and srzsf keep their
			// current values.
			if (this.owner.HasClientHelloReceivedHandler)
			{
				try
				{
					this.owner.Logger.wxgtw(LogLevel.Debug, "TLS", "Raising ClientHelloReceived event.");
					Rebex.Net.TlsClientHelloReceivedEventArgs tlsClientHelloReceivedEventArgs = new Rebex.Net.TlsClientHelloReceivedEventArgs(this.socket, info);
					this.owner.OnClientHelloReceived(tlsClientHelloReceivedEventArgs);
					info.ecjoy = tlsClientHelloReceivedEventArgs.ntjay;
					info.srzsf = tlsClientHelloReceivedEventArgs.ApplicationProtocol;
					this.owner.Logger.wxgtw(LogLevel.Debug, "TLS", "Handler of the ClientHelloReceived event finished.");
				}
				catch (Exception ex)
				{
					this.owner.Logger.wxgtw(LogLevel.Error, "TLS", ydatt.keecs("ClientHelloReceived event handler throws exception: {0}", (object) ex));
					// A bare throw keeps the original stack trace for the caller of naurl.
					throw;
				}
			}
		}
	}
	interface ITlsClientHelloOwner
	{
		bool HasClientHelloReceivedHandler
		{
			get;
		}

		void OnClientHelloReceived(TlsClientHelloReceivedEventArgs e);

		gvzef Logger
		{
			get;
		}
	}
}
