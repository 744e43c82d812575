using System;

namespace przdo;

/// <summary>
/// Represents immutable instance of Handshake Protocol EndOfEarlyData message
/// according to RFC 8446 specification.
/// </summary>
/// <seealso href="https://datatracker.ietf.org/doc/rfc8446/">Transport Layer Security (TLS) Protocol Version 1.3</seealso>
internal class EndOfEarlyData : ProtocolMessage
{
    /// <summary>
    /// Initializes a new <see cref="EndOfEarlyData" /> with the custom <see cref="HandshakeHeader" />
    /// to be enclosed in this message.
    /// </summary>
    /// <param name="header">The binary <see cref="HandshakeHeader" /> that represents the
    /// header of this message.</param>
    public EndOfEarlyData(HandshakeHeader header)
        : base(header)
    {
        // A header is optional. When one is given, its type must be EndOfEarlyData.
        if (header != null && header.MessageType != nqscu.eoncu)
        {
            throw new ArgumentException(global::gp.he(39920));
        }
    }

    /// <summary>
    /// Initializes a new <see cref="EndOfEarlyData" /> whose header is calculated
    /// at the point of serialization.
    /// </summary>
    public EndOfEarlyData()
        : this((HandshakeHeader)null)
    {
    }

    /// <summary>
    /// Permits to serialize this instance to <see cref="T:System.String" />.
    /// </summary>
    /// <returns>The <see cref="T:System.String" /> that gives you a description of this state.</returns>
    public override string GetName()
    {
        CheckDisposed();
        return global::gp.he(59670);
    }

    /// <summary>
    /// When overridden in a derived class, it should determine the exact length of the
    /// record protocol message.
    /// </summary>
    /// <returns>The length in bytes of the record protocol message precisely.</returns>
    protected override int GetLength()
    {
        // EndOfEarlyData has an empty body, so its header always carries length zero.
        return 0;
    }

    /// <summary>
    /// When overridden in a derived class, it should determine the exact state of the
    /// record protocol message.
    /// </summary>
    /// <returns>The <see cref="nqscu" /> associated with this message.</returns>
    protected override nqscu GetMessageType()
    {
        return nqscu.eoncu;
    }

    /// <summary>
    /// When overridden in a derived class, it should be the logic of traversing
    /// all individual handlers of a record protocol message.
    /// </summary>
    /// <param name="visitor">The visitor object.</param>
    /// <returns>A future of type <see cref="qpxjr" />.</returns>
    protected override nhffi<qpxjr> AcceptCore(bttvl visitor)
    {
        // Processing goes to the visitor's EndOfEarlyData handler.
        return visitor.ddwyn(this);
    }
}
