using System;

namespace przdo;

/// <summary>
/// Represents immutable instance of Handshake Protocol Finished message.
/// </summary>
/// <seealso href="https://datatracker.ietf.org/doc/rfc5246/">Transport Layer Security (TLS) Protocol Version 1.2</seealso>
/// <seealso href="https://datatracker.ietf.org/doc/rfc8446/">Transport Layer Security (TLS) Protocol Version 1.3</seealso>
internal class Finished : ProtocolMessage
{
    /// <summary>
    /// The name of this message.
    /// </summary>
    public const string Name = "Finished";

    /// <summary>
    /// The verify data of this message.
    /// </summary>
    [xueel]
    private grzng<byte> verifyData;

    /// <summary>
    /// Gets the verify data of this message.
    /// </summary>
    public grzng<byte> VerifyData
    {
        get
        {
            CheckDisposed();
            return verifyData;
        }
    }

    /// <summary>
    /// Initializes a new <see cref="Finished" /> using the custom <see cref="HandshakeHeader" />.
    /// </summary>
    /// <param name="header">The binary <see cref="HandshakeHeader" /> that represents the header of
    /// this message.</param>
    /// <param name="digest">The verify data computed over the handshake messages.</param>
    public Finished(HandshakeHeader header, grzng<byte> digest)
        : base(header)
    {
        // A header is optional. When one is given, its type must be Finished.
        if (header != null && header.MessageType != nqscu.ymhnf)
        {
            throw new ArgumentException(global::gp.he(39920));
        }

        // Empty verify data is rejected, so a Finished message always has a non-empty body.
        if (digest.kmqvk)
        {
            throw new ArgumentException(global::gp.he(39421));
        }

        verifyData = digest;
    }

    /// <summary>
    /// Initializes a new <see cref="Finished" /> using the default <see cref="HandshakeHeader" />
    /// that is to be calculated at the point of serialization.
    /// </summary>
    /// <param name="digest">The verify data computed over the handshake messages.</param>
    public Finished(grzng<byte> digest)
        : this((HandshakeHeader)null, digest)
    {
    }

    /// <summary>
    /// Permits to serialize this instance to <see cref="T:System.String" />.
    /// </summary>
    /// <returns>The <see cref="T:System.String" /> that gives you a description of this state.</returns>
    public override string GetName()
    {
        CheckDisposed();
        return global::gp.he(51355);
    }

    /// <summary>
    /// Permits to serialize this instance to <see cref="T:System.String" />.
    /// </summary>
    /// <returns>The <see cref="T:System.String" /> that gives you a description of this instance.</returns>
    public override string ToString()
    {
        CheckDisposed();
        return mafkx.ernke(this, new pvztf()).ToString();
    }

    /// <summary>
    /// When overridden in a derived class, it should determine the exact length of the record
    /// protocol message.
    /// </summary>
    /// <returns>The length in bytes of the record protocol message precisely.</returns>
    protected override int GetLength()
    {
        // The body is the verify data alone with no length prefix, so the header length equals its
        // size.
        return VerifyData.jccfr;
    }

    /// <summary>
    /// When overridden in a derived class, it should determine the exact state of the record
    /// protocol message.
    /// </summary>
    /// <returns>The <see cref="nqscu" /> associated with this message.</returns>
    protected override nqscu GetMessageType()
    {
        return nqscu.ymhnf;
    }

    /// <summary>
    /// When overridden in a derived class, it should be the logic of traversing all
    /// individual handlers of a record protocol message.
    /// </summary>
    /// <param name="visitor">The visitor object.</param>
    /// <returns>A future of type <see cref="qpxjr" />.</returns>
    protected override nhffi<qpxjr> AcceptCore(bttvl visitor)
    {
        // Processing goes to the visitor's Finished handler.
        return visitor.xtcwd(this);
    }
}
