/*
 * Stands in for a ChangeCipherSpec record within the flow of handshake messages, so the handler
 * receives it through the same Process and Dispatch path as real messages. It carries no content,
 * reports zero length and the ChangeCipherSpec type, and marks itself empty.
 */
namespace Rebex.Net.Security.Tls.Handshake {
    /// <summary>
    /// Represents a fake message for Change Cipher semantics of <see cref="ContentType.ChangeCipherSpec"/>.
    /// </summary>
    internal class ChangeCipherSpecMessage : HandshakeMessage {

        public ChangeCipherSpecMessage() {
        }

        public override bool IsEmpty {
            get {
                AssertNotDisposed();
                return true;
            }
        }

        public override string GetName() {
            AssertNotDisposed();
            return "FakeChangeCipherSpecHandshskeMessage";
        }

        protected override int GetContentLength() => 0;

        protected override HandshakeMessageType GetMessageType() => HandshakeMessageType.ChangeCipherSpec;

        /// <summary>
        /// Passing this with its own static type selects the handler overload for this message
        /// type.
        /// </summary>
        protected override Outcome<HandshakeTransitionResult> Dispatch(ITlsHandshakeMessageHandler handshakeHandler) => handshakeHandler.Process(this);
    }
}
