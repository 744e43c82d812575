using System;
using System.Collections.Generic;
using System.Threading;

namespace przdo;

/// <summary>
/// Represents immutable instance of Handshake Protocol EncryptedExtensions message
/// according to <see href="https://datatracker.ietf.org/doc/rfc8446/">RFC 8446, Section 4.3.1.</see>.
/// </summary>
internal class EncryptedExtensions : ProtocolMessage, fdayw, IDisposable
{

    /// <summary>
    /// The name of this message.
    /// </summary>
    public const string Name = "EncryptedExtensions";

    private fdayw parent;

    /// <summary>
    /// Initializes a new <see cref="EncryptedExtensions" /> using the custom
    /// <see cref="HandshakeHeader" /> message header.
    /// </summary>
    /// <param name="header">The binary <see cref="HandshakeHeader" /> that represents the
    /// header of this message.</param>
    /// <param name="parent">The TLS extensions of this message.</param>
    public EncryptedExtensions(HandshakeHeader header, fdayw parent)
        : base(header)
    {
        // The extensions holder is required because every extension member forwards to it.
        if (parent == null)
        {
            throw new ArgumentNullException(global::gp.he(60091));
        }
        // A header is optional. When one is given, its type must be EncryptedExtensions.
        if (header != null && header.MessageType != nqscu.qpmxz)
        {
            throw new ArgumentException(global::gp.he(39920));
        }

        this.parent = parent;
    }

    /// <summary>
    /// Initializes a new <see cref="EncryptedExtensions" /> with the default <see cref="HandshakeHeader" />
    /// that is to be calculated at the point of serialization.
    /// </summary>
    /// <param name="parent">The TLS extensions of this message.</param>
    public EncryptedExtensions(fdayw parent)
        : this((HandshakeHeader)null, parent)
    {
    }

    /// <summary>
    /// Gets the sequence of TLS extensions associated with this message.
    /// </summary>
    public IEnumerable<uucuq> veevm
    {
        get
        {
            CheckDisposed();
            return parent.veevm;
        }
    }

    /// <summary>
    /// Gets the sorted collection of <see cref="uucuq" />.
    /// </summary>
    public krgyz<uucuq> zcatx
    {
        get
        {
            CheckDisposed();
            return parent.zcatx;
        }
    }

    /// <summary>
    /// Gets the number of the <see cref="uucuq" /> elements.
    /// </summary>
    public int rprtd
    {
        get
        {
            CheckDisposed();
            return parent.rprtd;
        }
    }

    /// <summary>
    /// Retrieves the specified TLS extension.
    /// </summary>
    /// <param name="type">The TLS <see cref="rwvrz" /> that identifies the extension.</param>
    /// <returns>
    /// A maybe-empty value of the corresponding <see cref="uucuq" />.
    /// </returns>
    public krgyz<uucuq> jeqty(rwvrz type)
    {
        CheckDisposed();
        return parent.jeqty(type);
    }

    /// <summary>
    /// Returns the exact length of the TLS extensions block when serialized
    /// to the datagram.
    /// </summary>
    /// <returns>The block length in bytes, or zero.</returns>
    public int qzytk()
    {
        CheckDisposed();
        return parent.qzytk();
    }

    /// <summary>
    /// Gets a value indicating whether there is extension of the specified type.
    /// </summary>
    /// <param name="type">The extension type to check for.</param>
    /// <returns>True if the extension type is present; false otherwise.</returns>
    public bool kxeer(rwvrz type)
    {
        CheckDisposed();
        return parent.kxeer(type);
    }

    /// <summary>
    /// Appends a TLS extension to this collection.
    /// </summary>
    /// <param name="extension">The <see cref="uucuq" /> to be added.</param>
    public void ffwpa(uucuq extension)
    {
        CheckDisposed();
        parent.ffwpa(extension);
    }

    /// <summary>
    /// Strips all TLS extensions from this collection.
    /// </summary>
    public void vzzaw()
    {
        CheckDisposed();
        parent.vzzaw();
    }

    /// <summary>
    /// Permits to serialize this instance to <see cref="T:System.String" />.
    /// </summary>
    /// <returns>The <see cref="T:System.String" /> that gives you a description of this state.</returns>
    public override string GetName()
    {
        CheckDisposed();
        return global::gp.he(59749);
    }

    /// <summary>
    /// Permits to serialize this instance to <see cref="T:System.String" />.
    /// </summary>
    /// <returns>The <see cref="T:System.String" /> that gives you a description of this instance.</returns>
    public override string ToString()
    {
        CheckDisposed();
        return mafkx.bdphp(this, new pvztf()).ToString();
    }

    /// <summary>
    /// When overridden in a derived class, it should be the logic of traversing
    /// all individual handlers of a record protocol message.
    /// </summary>
    /// <param name="visitor">The visitor object.</param>
    /// <returns>A future of type <see cref="qpxjr" />.</returns>
    protected override nhffi<qpxjr> AcceptCore(bttvl visitor)
    {
        return visitor.txjuu(this);
    }

    /// <summary>
    /// When overridden in a derived class, it should determine the exact length of the
    /// record protocol message.
    /// </summary>
    /// <returns>The length in bytes of the record protocol message precisely.</returns>
    protected override int GetLength()
    {
        // The body is a 2-byte extensions length followed by the extensions. With no extensions
        // the length is 2.
        return 2 + qzytk();
    }

    /// <summary>
    /// When overridden in a derived class, it should determine the exact state of the
    /// record protocol message.
    /// </summary>
    /// <returns>The <see cref="nqscu" /> associated with this message.</returns>
    protected override nqscu GetMessageType()
    {
        return nqscu.qpmxz;
    }

    /// <summary>
    /// Releases unmanaged and - optionally - managed resources.
    /// </summary>
    /// <param name="disposing">true to release both managed and unmanaged resources;
    /// false to release only unmanaged resources.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            fdayw current = this.parent;
            // Only the caller that clears the field disposes the holder, so it is disposed at most
            // once.
            if (current != null && Interlocked.CompareExchange(ref this.parent, null, current) != null)
            {
                current.Dispose();
            }
        }
        // The base call comes after the holder is released, so the disposed flag is set last.
        base.Dispose(disposing);
    }
}
