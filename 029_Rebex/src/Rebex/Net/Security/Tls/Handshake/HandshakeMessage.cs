using System;
using ProtocolVersion = global::Rebex.Net.Tls13.ProtocolVersion;

namespace Rebex.Net.Security.Tls.Handshake {

    /// <summary>
    /// Provides header for further handshake messages with common logic.
    /// </summary>
    internal abstract class HandshakeMessage : IDisposable {

        #region private

        private bool isDisposed;
        private MessageHeader header;
        private Blob<byte> byteContent;

        #endregion

        #region public abstract

        /// <summary>
        /// Return plain message name.
        /// </summary>
        /// <returns></returns>
        public abstract string GetName();

        /// <summary>
        /// Gets value of <see cref="HandshakeMessage"/>.<see cref="MessageHeader.ContentLength"/> property.
        /// </summary>
        /// <returns></returns>
        protected abstract int GetContentLength();

        /// <summary>
        /// Gets value of <see cref="HandshakeMessage"/>.<see cref="MessageHeader.MessageType"/> property.
        /// </summary>
        /// <returns></returns>
        protected abstract HandshakeMessageType GetMessageType();

        /// <summary>
        /// Dispatch message to handshake handler.
        /// </summary>
        /// <returns>Handling result.</returns>
        protected abstract Outcome<HandshakeTransitionResult> Dispatch(ITlsHandshakeMessageHandler handshakeHandler);

        /// <inheritdoc />
        protected virtual void Dispose(bool disposing) {
        }

        #endregion

        #region public virtual

        /// <summary>
        /// Dispatch message to handshake handler.
        /// </summary>
        /// <returns>Handling result.</returns>
        public virtual Outcome<HandshakeTransitionResult> Process(ITlsHandshakeMessageHandler handshakeHandler) {
            // A disposed message throws before the handler is checked.
            AssertNotDisposed();
            if (handshakeHandler == null) {
                throw new ArgumentNullException(nameof(handshakeHandler));
            }

            return Dispatch( handshakeHandler );
        }

        /// <summary>
        /// Protocol version expected from this message, if it can be determined.
        /// </summary>
        /// <returns></returns>
        public virtual Optional<ProtocolVersion> GetExpectedProtocolVersions() {
            return Optional<ProtocolVersion>.None;
        }

        /// <summary>
        /// Return the byte sequence of the message as it would be sent to net.
        /// </summary>
        public virtual Blob<byte> SerializedForm {
            get {
                AssertNotDisposed();
                return byteContent;
            }
            // Setting the bytes also replaces the header's raw bytes with their first four, so the
            // value must be null or at least HeaderLength bytes long.
            set {
                AssertNotDisposed();
                byteContent = value;
                UpdateHeaderBytes();
            }
        }

        /// <summary>
        /// If true, the message is a pseudo-message without content.
        /// </summary>
        public virtual bool IsEmpty {
            get {
                AssertNotDisposed();
                return false;
            }
        }

        /// <inheritdoc />
        public void Dispose() {
            // The flag is set after Dispose(bool), so overrides can still reach members that call
            // AssertNotDisposed.
            Dispose( true );
            isDisposed = true;
        }

        #endregion

        #region Protected methods

        protected HandshakeMessage(MessageHeader header) {
            this.header = header;
            this.isDisposed = false;
        }

        protected HandshakeMessage() : this(null) { }

        /// <summary>
        /// Message header; built from message type and content length when not given.
        /// </summary>
        public MessageHeader Header {
            get {
                AssertNotDisposed();
                // Built once on first use and cached. Content changes made after that are not
                // reflected in the length.
                return header ?? (header = BuildHeader());
            }
        }

        /// <summary>
        /// Serialized form used for the handshake transcript.
        /// </summary>
        public virtual Blob<byte> RawSerializedContent {
            get {
                AssertNotDisposed();
                return SerializedForm;
            }
        }

        /// <inheritdoc />
        public override string ToString() {
            AssertNotDisposed();
            return GetName();
        }

        protected virtual MessageHeader BuildHeader() {
            AssertNotDisposed();
            // The cast to UInt24 sets the 3-byte length field, so content must be below 16777216
            // bytes.
            return new MessageHeader( GetMessageType(), (UInt24)GetContentLength() );
        }

        protected virtual void AssertNotDisposed() {
            if (isDisposed) {
                Throw.ObjectDisposedError(GetType());
            }
        }

        private void UpdateHeaderBytes() {
            // Reading Header here may build it first, so the raw bytes always have a header to
            // land on.
            Header.RawHeader = byteContent.IsNull ? Blob<byte>.Null : byteContent.SubBlob(0, MessageHeader.HeaderLength);
        }

        #endregion
    }
}
