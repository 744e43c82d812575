using System;

namespace Rebex.Net.Security.Tls.Handshake {

    /// <summary>
    /// Container for message part that can not be deseralized to <see cref="Rebex.Net.Security.Tls.Handshake.HandshakeMessage"/> as just one record was recorded.
    /// </summary>
    internal class LayoutedPartialMessage : HandshakeMessage {

        private readonly int requiredBytesForFullMessage;

        #region Constructors

        /// <summary>
        /// Zero means the needed length is not yet known.
        /// </summary>
        public LayoutedPartialMessage() : this(0) {
        }

        /// <summary>
        /// Creates <see cref="LayoutedPartialMessage"/>.
        /// </summary>
        /// <param name="requiredBytesForFullMessage">Required full length of handshake message to deserialize <see cref="HandshakeMessage"/></param>
        public LayoutedPartialMessage(int requiredBytesForFullMessage) {
            // A negative length is rejected because it becomes the header's content length.
            if (requiredBytesForFullMessage < 0) {
                throw new ArgumentOutOfRangeException(nameof(requiredBytesForFullMessage));
            }

            this.requiredBytesForFullMessage = requiredBytesForFullMessage;
        }

        #endregion

        /// <summary>
        /// Required bytes for full message.
        /// </summary>
        public int RequiredBytesForFullMessage {
            get {
                AssertNotDisposed();
                return requiredBytesForFullMessage;
            }
        }

        /// <inheritdoc/>
        public override string GetName() {
            AssertNotDisposed();
            return nameof(LayoutedPartialMessage);
        }

        protected override int GetContentLength() {
            return RequiredBytesForFullMessage;
        }

        /// <summary>
        /// Shared instance with a needed length of zero; disposing it breaks every later user.
        /// </summary>
        public static readonly LayoutedPartialMessage Empty = new();

        protected override HandshakeMessageType GetMessageType() {
            return HandshakeMessageType.WaitToFill;
        }

        protected override Outcome<HandshakeTransitionResult> Dispatch(ITlsHandshakeMessageHandler handshakeHandler) {
            // Always throws, because a partial message must be completed and parsed before
            // handling.
            throw new InvalidOperationException();
        }
    }
}
