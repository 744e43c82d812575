/*
 * Holds the verify data of a Finished handshake message. That data is the whole body, so the
 * content length equals its length. The message can be created from a parsed header or without
 * one, in which case the base class builds the header from the Finished type and the data length.
 * The data is checked only for being non-null; its length is not enforced here.
 */
using System;

namespace Rebex.Net.Security.Tls.Handshake {

    /// <summary>
    /// Represents a Finished message.
    /// </summary>
    internal class FinishedMessage : HandshakeMessage {

        #region Public Constants

        /// <summary>
        /// Message name.
        /// </summary>
        public const string Name = "Finished";

        #endregion

        #region Private Fields

        [DataMember]
        private Blob<byte> verifyData;

        #endregion

        #region Constructors

        /// <summary>
        /// Rejects a header of another type, so a mismatched parse cannot be wrapped as Finished.
        /// </summary>
        public FinishedMessage(MessageHeader header, Blob<byte> verifyData)
            : base(header)
        {
            if (header is not null && header.MessageType != HandshakeMessageType.Finished) {
                throw new ArgumentException("Invalid message type in header.");
            }

            if (verifyData.IsNull) {
                throw new ArgumentException($"{nameof(verifyData)} blob must be not null.");
            }

            this.verifyData = verifyData;
        }

        public FinishedMessage(Blob<byte> verifyData)
            : this(null, verifyData) {
        }

        #endregion

        #region Properties

        /// <summary>
        /// finished.verify_data
        /// PRF(secret, Label + "finished", Hash(Handshake Messages))[0..verify_data_length-1];
        /// 12 bytes for 1st version of protocol
        /// </summary>
        public Blob<byte> VerifyData {
            get {
                AssertNotDisposed();
                return verifyData;
            }
        }

        #endregion

        /// <inheritdoc />
        public override string GetName() {
            AssertNotDisposed();
            return Name;
        }

        /// <inheritdoc />
        public override string ToString() {
            AssertNotDisposed();
            return Formatter.FormatWithTypeName(this, new FormatOptions()).ToString();
        }

        #region Protected methods

        /// <summary>
        /// Example: 32 bytes of verify data give a header content length of 32 and a serialized
        /// message of 36 bytes, including the 4-byte header.
        /// </summary>
        protected override int GetContentLength() => VerifyData.Length;

        protected override HandshakeMessageType GetMessageType() => HandshakeMessageType.Finished;

        protected override Outcome<HandshakeTransitionResult> Dispatch(ITlsHandshakeMessageHandler handshakeHandler) => handshakeHandler.Process(this);

        #endregion

    }
}
