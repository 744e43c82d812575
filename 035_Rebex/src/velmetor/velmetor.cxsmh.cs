/*
 * Reports fixed assembly version data, and wraps an optional inner muzci so that svpfk first runs
 * the inner handler, then raises the owner's ClientHelloReceived event with the socket and info,
 * writing the handler's choices back into info.
 */
namespace velmetor {
	internal static class AssemblyVersionInfo {
		public static bodda GetInfo() {
			return new bodda(rkoro.Tls, "Tls", 9673, "8.0.9673", ".NET Compact Framework 3.9", beith.Release);
		}
	}
	internal class ClientHelloEventHandler : muzci {
		private readonly Rebex.Net.TlsServerSocket socket;

		private readonly IClientHelloOwner owner;

		private readonly muzci inner;

		public ClientHelloEventHandler(Rebex.Net.TlsServerSocket socket, IClientHelloOwner owner, muzci inner) {
			if (socket == null) {
				throw new global::System.ArgumentNullException("socket");
			}
			if (owner == null) {
				throw new global::System.ArgumentNullException("owner");
			}
			this.socket = socket;
			this.owner = owner;
			// inner may be null; svpfk then skips straight to the event.
			this.inner = inner;
		}

		void muzci.svpfk(fhkiu info) {
			if (info == null) {
				throw new global::System.ArgumentNullException("info");
			}
			if (inner != null) {
				inner.svpfk(info);
				// Only runs after an inner handler, passing info its own tmyqr value.
				info.tbycl(info.tmyqr);
			}
			if (owner.HasClientHelloReceivedHandlers) {
				try {
					owner.Logger.teynu(Rebex.LogLevel.Debug, "TLS", "Raising ClientHelloReceived event.");
					Rebex.Net.TlsClientHelloReceivedEventArgs tlsClientHelloReceivedEventArgs = new Rebex.Net.TlsClientHelloReceivedEventArgs(socket, info);
					owner.OnClientHelloReceived(tlsClientHelloReceivedEventArgs);
					// Copying back after the handler returns lets subscribers override the inner
					// handler's results.
					info.tmyqr = tlsClientHelloReceivedEventArgs.dugtt;
					info.dfhnl = tlsClientHelloReceivedEventArgs.ApplicationProtocol;
					owner.Logger.teynu(Rebex.LogLevel.Debug, "TLS", "Handler of the ClientHelloReceived event finished.");
				} catch (global::System.Exception ex) {
					owner.Logger.teynu(Rebex.LogLevel.Error, "TLS", hwsga.megbp("ClientHelloReceived event handler throws exception: {0}", ex));
					// Rethrown after logging; info keeps its pre-event values.
					throw;
				}
			}
		}
	}
}
