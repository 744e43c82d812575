/*
 * Represents the KeyUpdate handshake message, whose one-byte body says whether the peer is asked
 * to update its keys too. The request option is stored at construction and exposed read-only. A
 * supplied header must be of the KeyUpdate type.
 */
using System;

namespace Rebex.Net.Security.Tls.Handshake;

/// <summary>
/// Represents KeyUpdate handshake message.
/// </summary>
internal class KeyUpdateMessage : HandshakeMessage {

    #region Constants

    private readonly KeyUpdateRequestOption requestUpdate;

    #endregion

    #region Public Constants

    /// <summary>
    /// Message name.
    /// </summary>
    public const string Name = "KeyUpdate";

    #endregion

    #region Constructors

    public KeyUpdateMessage(MessageHeader header, KeyUpdateRequestOption requestUpdate)
        : base(header) {
        // A header of another type is rejected, so a mismatched parse is not treated as KeyUpdate.
        if (header is not null && header.MessageType != HandshakeMessageType.KeyUpdate) {
            throw new System.ArgumentException("Invalid message type in header.");
        }
        requestUpdate.AssertDefined();
        this.requestUpdate = requestUpdate;
    }

    public KeyUpdateMessage(KeyUpdateRequestOption requestUpdate)
        : this(null, requestUpdate) {
    }

    #endregion

    #region Properties

    public KeyUpdateRequestOption RequestUpdate {
        get {
            AssertNotDisposed();
            return requestUpdate;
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
    /// Always 1 because the body is the single request byte. The full message is therefore 5 bytes
    /// with the 4-byte header.
    /// </summary>
    protected override int GetContentLength() => 1;

    protected override HandshakeMessageType GetMessageType() => HandshakeMessageType.KeyUpdate;

    protected override Outcome<HandshakeTransitionResult> Dispatch(ITlsHandshakeMessageHandler handshakeHandler) => handshakeHandler.Process(this);

    #endregion

}
