/*
 * A placeholder handshake message with no bytes. It reports zero content length, the EmptyMessage
 * type and IsEmpty true, and when processed it is handed to the handler as itself, like any other
 * message.
 */
namespace Rebex.Net.Security.Tls.Handshake {
    /// <summary>
    /// Represents an empty handshake message.
    /// </summary>
    internal class EmptyHandshakeMessage : HandshakeMessage {

        public override bool IsEmpty {
            get {
                AssertNotDisposed();
                return true;
            }
        }

        public override string GetName() {
            AssertNotDisposed();
            return "EmptyMessage";
        }

        protected override Outcome<HandshakeTransitionResult> Dispatch(ITlsHandshakeMessageHandler handshakeHandler) => handshakeHandler.Process(this);

        protected override int GetContentLength() {
            return 0;
        }

        protected override HandshakeMessageType GetMessageType() {
            return HandshakeMessageType.EmptyMessage;
        }

    }
}
