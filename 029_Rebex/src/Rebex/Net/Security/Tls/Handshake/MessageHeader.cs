/*
 * Holds the type and 24-bit content length of a handshake message, and optionally the raw 4 bytes
 * they were serialized as. Type and length are fixed at construction. The raw bytes can be set
 * later: HandshakeMessage sets them from the first 4 bytes of its serialized form.
 * RequiresRecordBoundary marks the message types that must end at a record boundary.
 */
using System;

namespace Rebex.Net.Security.Tls.Handshake {

    /// <summary>
    /// Header of a handshake message: message type and content length.
    /// </summary>
    internal class MessageHeader {

        private Blob<byte> rawHeader;

        /// <summary>
        /// Length of serialized header in bytes.
        /// </summary>
        public const int HeaderLength = 4;

        private HandshakeMessageType messageType;
        /// <summary>
        /// UInt24 limits the content length to what the header's 3 length bytes can carry.
        /// </summary>
        private UInt24 contentLength;

        public MessageHeader(HandshakeMessageType messageType, UInt24 contentLength) {
            messageType.AssertDefined();
            MessageType = messageType;
            ContentLength = contentLength;
        }

        public HandshakeMessageType MessageType {
            get {
                return messageType;
            }
            private set {
                messageType = value;
            }
        }

        public UInt24 ContentLength {
            get {
                return contentLength;
            }
            private set {
                contentLength = value;
            }
        }

        /// <summary>
        /// Serialized header bytes; null or exactly <see cref="HeaderLength"/> bytes.
        /// </summary>
        public Blob<byte> RawHeader {
            get {
                return rawHeader;
            }
            set {
                // A null value clears the raw bytes. Any other value must be exactly 4 bytes, so a
                // 3-byte or 5-byte blob throws.
                if (!value.IsNull && value.Length != HeaderLength) {
                    throw new ArgumentException("Header must be 4 bytes long.");
                }
                rawHeader = value;
            }
        }

        /// <summary>
        /// True for messages that must end at a record boundary.
        /// </summary>
        public bool RequiresRecordBoundary {
            // ClientHello, ServerHello, EndOfEarlyData, Finished and KeyUpdate return true. Every
            // other type, including the pseudo-message types, falls to the default and returns
            // false.
            get {
                switch (MessageType) {
                    case HandshakeMessageType.ClientHello:
                    case HandshakeMessageType.ServerHello:
                    case HandshakeMessageType.EndOfEarlyData:
                    case HandshakeMessageType.Finished:
                    case HandshakeMessageType.KeyUpdate:
                        return true;
                    default:
                        return false;
                }
            }
        }

        public override string ToString() {
            var options = new FormatOptions();
            options.AppendTypeName("MessageHeader");
            options.AppendField("MessageType", MessageType.GetDisplayName());
            options.AppendField("ContentLength", (object)ContentLength);
            return options.Build().ToString();
        }
    }
}
