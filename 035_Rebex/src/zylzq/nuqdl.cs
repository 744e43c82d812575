/*
 * Runs certificate selection for an incoming ClientHello in two steps: an optional user callback
 * first, then, if the owner enables it, the ClientHelloReceived event. The event handler receives
 * the socket and the same selection info, and whatever certificates and application protocol it
 * leaves in its arguments are written back into that info. The owner interface supplies the
 * enabling flag, the event raiser and the logger.
 */
using System;
using Rebex;
using Rebex.Net;
using zylzq;
#pragma warning disable 1591

namespace zylzq
{
	/// <summary>
	/// Prepended to the user's certificate selection callback. If ClientHelloReceived event is set,
	/// the preprocessing callback may redefine the certificates by changing its TargetCertificates
	/// argument property.
	/// </summary>
	internal class ServerHelloCertificateSelectorCallbackPreprocessor : ITlsClientHelloCertificateSelectorCallback
	{
		private readonly TlsServerSocket socket;
		private readonly ITlsServerSocketOwnerService owner;
		/// <summary>
		/// May be null, in which case only the event step runs.
		/// </summary>
		private readonly ITlsClientHelloCertificateSelectorCallback original;

		public ServerHelloCertificateSelectorCallbackPreprocessor(TlsServerSocket socket, ITlsServerSocketOwnerService owner, ITlsClientHelloCertificateSelectorCallback original)
		{
			if (socket == null)
				throw new ArgumentNullException("socket");
			if (owner == null)
				throw new ArgumentNullException("owner");
			this.socket = socket;
			this.owner = owner;
			this.original = original;
		}

		void ITlsClientHelloCertificateSelectorCallback.SelectClientCertificate(TlsClientHelloCertificateSelectorEventInfo selectionInfo)
		{
			if (selectionInfo == null)
				throw new ArgumentNullException("info");

			if (original != null)
			{
				original.SelectClientCertificate(selectionInfo);
				// Passes the user's TargetCertificates to SetSelectedCertificates before the event
				// step below can replace TargetCertificates.
				selectionInfo.SetSelectedCertificates(selectionInfo.TargetCertificates);
			}

			if (owner.EnableClientHelloEvent)
			{
				try
				{
					owner.DebugLogger.Write(LogLevel.Debug, "TLS", "Raising ClientHelloReceived event.");

					var args = new TlsClientHelloReceivedEventArgs(socket, selectionInfo);
					owner.OnClientHelloReceived(args);
					// Both values are copied back every time the event is raised, overwriting what
					// the user callback set.
					selectionInfo.TargetCertificates = args.Certificates;
					selectionInfo.ApplicationProtocol = args.ApplicationProtocol;

					owner.DebugLogger.Write(LogLevel.Debug, "TLS", "Handler of the ClientHelloReceived event finished.");
				}
				catch (Exception e)
				{
					owner.DebugLogger.Write(LogLevel.Error, "TLS", StringHelper.Format("ClientHelloReceived event handler throws exception: {0}", e));
					// Handler failures are logged as errors and then rethrown unchanged, so
					// selection does not continue.
					throw;
				}
			}
		}
	}

	/// <summary>
	/// Describes the services that ServerHelloCertificateSelectorCallbackPreprocessor
	/// needs from the owner of the TlsServerSocket.
	/// </summary>
	internal interface ITlsServerSocketOwnerService
	{
		bool EnableClientHelloEvent { get; }
		void OnClientHelloReceived(TlsClientHelloReceivedEventArgs args);
		LogWriter DebugLogger { get; }
	}
}
