/*
 * Handles a received TLS ClientHello during server handshake parsing. It first passes the hello to
 * an optional chained callback, then raises ClientHelloReceived with the socket and hello if the
 * owning protocol has that event enabled. The certificates and application protocol chosen by the
 * handler are written back into the hello object, so later handshake steps use them.
 */
using System;

using Rebex;
using Rebex.Diagnostics;

namespace Rebex.Net
{
	/// <summary>
	/// TLS protocol helper.
	/// </summary>
	internal class TlsClientHelloReceivedHelper : TlsHandshakeParserCallback
	{
		private readonly TlsServerSocket socket;
		private readonly ITlsServerProtocol owner;
		/// <summary>
		/// May be null; then only the event path runs.
		/// </summary>
		private readonly TlsHandshakeParserCallback chainedCallback;

		/// <summary>
		/// Create new instance.
		/// </summary>
		/// <param name="socket">Owner socket.</param>
		/// <param name="owner">TLS server protocol.</param>
		/// <param name="chainedCallback">Next chained callback.</param>
		public TlsClientHelloReceivedHelper(TlsServerSocket socket, ITlsServerProtocol owner, TlsHandshakeParserCallback chainedCallback)
		{
			if (socket == null)
				throw new ArgumentNullException(nameof(socket));
			if (owner == null)
				throw new ArgumentNullException(nameof(owner));

			this.socket = socket;
			this.owner = owner;
			this.chainedCallback = chainedCallback;
		}

		/// <inheritdoc/>
		void TlsHandshakeParserCallback.ClientHelloReceived(TlsClientHello info)
		{
			if (info == null)
				throw new ArgumentNullException(nameof(info));

			// callback chaining
			if (chainedCallback != null)
			{
				chainedCallback.ClientHelloReceived(info);
				// Whatever certificates the chained callback left become the defaults recorded on
				// the hello.
				info.SetDefaultCertificates(info.ClientCertificates);
			}

			if (owner.ClientHelloReceivedEventEnabled)
			{
				try
				{
					owner.LogContext.Write(LogLevel.Info, "TLS", "Raising ClientHelloReceived event.");

					var args = new TlsClientHelloReceivedEventArgs(socket, info);
					owner.OnClientHelloReceived(args);

					// The handler's selections overwrite values set by the chained callback.
					info.ClientCertificates = (TlsCertificateHolder<Security.Certificates.CertificateChain>)args.SelectedCertificates;
					info.ApplicationProtocol = args.ApplicationProtocol;

					owner.LogContext.Write(LogLevel.Info, "TLS", "Handler of the ClientHelloReceived event finished.");
				}
				catch (Exception x)
				{
					owner.LogContext.Write(LogLevel.Error, "TLS", $"ClientHelloReceived event handler throws exception: {x}");
					// Rethrows after logging so a failing handler still stops the ClientHello
					// processing.
					throw;
				}
			}
		}
	}
}
