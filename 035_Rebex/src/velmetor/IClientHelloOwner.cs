/*
 * Lets callers check for ClientHelloReceived handlers, raise that event, and log.
 */
namespace velmetor {
	internal interface IClientHelloOwner {
		bool HasClientHelloReceivedHandlers {
			get;
		}

		void OnClientHelloReceived(Rebex.Net.TlsClientHelloReceivedEventArgs e);

		behts Logger {
			get;
		}
	}
}
