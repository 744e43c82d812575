using System;

namespace przdo;

/// <summary>
/// Represents immutable instance of Handshake Protocol KeyUpdate message.
/// </summary>
/// <seealso href="https://datatracker.ietf.org/doc/rfc8446/">Transport Layer Security (TLS) Protocol Version 1.3</seealso>
internal class KeyUpdate : ProtocolMessage
{
    /// <summary>
    /// The request of the sender with regard to key update.
    /// </summary>
    private readonly feqqf request;

    /// <summary>
    /// The name of this message.
    /// </summary>
    public const string Name = "KeyUpdate";

    /// <summary>
    /// Gets the <see cref="feqqf" /> that indicates whether the peer is requested to update
    /// its sending keys.
    /// </summary>
    public feqqf Request
    {
        get
        {
            CheckDisposed();
            return request;
        }
    }

    /// <summary>
    /// Initializes a new <see cref="KeyUpdate" /> using the custom <see cref="HandshakeHeader" />.
    /// </summary>
    /// <param name="header">The binary <see cref="HandshakeHeader" /> that represents the header of
    /// this message.</param>
    /// <param name="update">The endpoints request with regard to key update.</param>
    public KeyUpdate(HandshakeHeader header, feqqf update)
        : base(header)
    {
        // A header is optional. When one is given, its type must be KeyUpdate.
        if (header != null && header.MessageType != nqscu.fiyao)
        {
            throw new ArgumentException(global::gp.he(39920));
        }

        // The request value is validated before it is stored, so Request always holds a checked
        // value.
        xhsyu.pwvnt(update);
        request = update;
    }

    /// <summary>
    /// Initializes a new <see cref="KeyUpdate" /> whose header is calculated
    /// at the point of serialization.
    /// </summary>
    /// <param name="update">The endpoints request with regard to key update.</param>
    public KeyUpdate(feqqf update)
        : this((HandshakeHeader)null, update)
    {
    }

    /// <summary>
    /// Permits to serialize this instance to <see cref="T:System.String" />.
    /// </summary>
    /// <returns>The <see cref="T:System.String" /> that gives you a description of this state.</returns>
    public override string GetName()
    {
        CheckDisposed();
        return global::gp.he(59761);
    }

    /// <summary>
    /// Permits to serialize this instance to <see cref="T:System.String" />.
    /// </summary>
    /// <returns>The <see cref="T:System.String" /> that gives you a description of this instance.</returns>
    public override string ToString()
    {
        CheckDisposed();
        return mafkx.csiho(this, new pvztf()).ToString();
    }

    /// <summary>
    /// When overridden in a derived class, it should determine the exact length
    /// of the record protocol message.
    /// </summary>
    /// <returns>The length in bytes of the record protocol message precisely.</returns>
    protected override int GetLength()
    {
        // The body is the single request byte.
        return 1;
    }

    /// <summary>
    /// When overridden in a derived class, it should determine the exact state
    /// of the record protocol message.
    /// </summary>
    /// <returns>The <see cref="nqscu" /> associated with this message.</returns>
    protected override nqscu GetMessageType()
    {
        return nqscu.fiyao;
    }

    /// <summary>
    /// When overridden in a derived class, it should be the logic of traversing
    /// all individual handlers of a record protocol message.
    /// </summary>
    /// <param name="visitor">The visitor object.</param>
    /// <returns>A future of type <see cref="qpxjr" />.</returns>
    protected override nhffi<qpxjr> AcceptCore(bttvl visitor)
    {
        // Processing goes to the visitor's KeyUpdate handler.
        return visitor.ukvtw(this);
    }
}
