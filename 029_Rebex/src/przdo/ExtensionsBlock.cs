using System;

namespace przdo;

/// <summary>
/// Represents immutable instance of Handshake Protocol extension block.
/// </summary>
/// <seealso href="https://datatracker.ietf.org/doc/rfc5246/">Transport Layer Security (TLS) Protocol Version 1.2</seealso>
internal class ExtensionsBlock : ProtocolMessage
{
    /// <summary>
    /// Gets the singleton instance of this type.
    /// </summary>
    public static readonly ExtensionsBlock Instance = new ExtensionsBlock();

    /// <summary>
    /// Set once in the constructor, so the reported length never changes.
    /// </summary>
    private readonly int length;

    /// <summary>
    /// Initializes a new <see cref="ExtensionsBlock" /> that does
    /// not contain any TLS extensions.
    /// </summary>
    public ExtensionsBlock()
        : this(0)
    {
    }

    /// <summary>
    /// Initializes a new <see cref="ExtensionsBlock" /> overriding
    /// the inherited extensions size.
    /// </summary>
    /// <param name="length">The length of the extensions block. Make sure you take
    /// header length into account as well.</param>
    public ExtensionsBlock(int length)
    {
        // A negative length is rejected, and zero is allowed for an empty block.
        if (length >= 0)
        {
            this.length = length;
            return;
        }
        throw new ArgumentOutOfRangeException(global::gp.he(39339));
    }

    /// <summary>
    /// Gets the length in bytes of the extensions block.
    /// </summary>
    public int Length
    {
        get
        {
            CheckDisposed();
            return length;
        }
    }

    /// <summary>
    /// Permits to serialize this instance to <see cref="T:System.String" />.
    /// </summary>
    /// <returns>The <see cref="T:System.String" /> that gives you a description of this state.</returns>
    public override string GetName()
    {
        CheckDisposed();
        return global::gp.he(39311);
    }

    /// <summary>
    /// When overridden in a derived class, it should determine the exact length of the record
    /// protocol message.
    /// </summary>
    /// <returns>The length in bytes of the record protocol message precisely.</returns>
    protected override int GetLength()
    {
        return Length;
    }

    /// <summary>
    /// When overridden in a derived class, it should determine the exact state of the record
    /// protocol message.
    /// </summary>
    /// <returns>The <see cref="nqscu" /> associated with this message.</returns>
    protected override nqscu GetMessageType()
    {
        return nqscu.sytas;
    }

    /// <summary>
    /// Disabled. <see cref="ExtensionsBlock" /> must be always parsed
    /// sequenctially by their enclosing type messages.
    /// </summary>
    /// <param name="visitor">Irrelevant.</param>
    /// <returns>Irrelevant.</returns>
    protected override nhffi<qpxjr> AcceptCore(bttvl visitor)
    {
        // The block is never dispatched on its own, so any visitor call fails here.
        throw new InvalidOperationException();
    }
}
