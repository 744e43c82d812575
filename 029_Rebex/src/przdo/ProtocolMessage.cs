using System;

namespace przdo;

/// <summary>
/// Represents the kind of Record Protocol messages that can be traversed.
/// </summary>
/// <remarks>
/// The class arranges multiple message specification so that they can generate
/// further Record Protocol if required.
/// </remarks>
internal abstract class ProtocolMessage : IDisposable
{
    private bool disposed;

    private HandshakeHeader header;

    private grzng<byte> source;

    /// <summary>
    /// Gets the header of this message, creating it from the message type and length
    /// when not yet set.
    /// </summary>
    public HandshakeHeader Header
    {
        get
        {
            CheckDisposed();
            // The header is built on first read from the current type and length. Changes made to
            // the message afterwards are not reflected in it.
            if (header == null)
            {
                header = CreateHeader();
            }
            return header;
        }
    }

    /// <summary>
    /// Gets or sets source array of the message to locate the handshake protocol information.
    /// </summary>
    public virtual grzng<byte> Source
    {
        get
        {
            CheckDisposed();
            return source;
        }
        set
        {
            CheckDisposed();
            // The new source is stored before the header is updated, because UpdateHeaderSource
            // reads the field.
            source = value;
            UpdateHeaderSource();
        }
    }

    /// <summary>
    /// Gets the view onto raw binary source of this record protocol message.
    /// </summary>
    public virtual grzng<byte> Bytes
    {
        get
        {
            CheckDisposed();
            // Subclasses may override Source, so the override is used here instead of the field.
            return Source;
        }
    }

    /// <summary>
    /// Gets a value indicating whether further record handling can be disposed after this message
    /// processed safely.
    /// </summary>
    /// <remarks>
    /// The default setting assumes that the further handling is continued.
    /// </remarks>
    public virtual bool IsFinal
    {
        get
        {
            CheckDisposed();
            return false;
        }
    }

    /// <summary>
    /// Releases resources used by this <see cref="ProtocolMessage" />.
    /// </summary>
    public void Dispose()
    {
        Dispose(true);
        // The flag is set after Dispose(true), so overrides can still call members that check
        // disposal while releasing.
        disposed = true;
    }

    /// <summary>
    /// Passes this message to the specified visitor.
    /// </summary>
    /// <param name="visitor">The visitor object.</param>
    /// <returns>A future of type <see cref="qpxjr" />.</returns>
    public virtual nhffi<qpxjr> Accept(bttvl visitor)
    {
        CheckDisposed();
        // The visitor is checked here so that no AcceptCore override has to do it.
        if (visitor == null)
        {
            throw new ArgumentNullException(global::gp.he(39408));
        }
        return AcceptCore(visitor);
    }

    /// <summary>
    /// Gets the supported TLS <see cref="yyybm" />s when this message implicitly provides
    /// this information.
    /// </summary>
    public virtual krgyz<yyybm> GetSupportedVersions()
    {
        // By default a message gives no version information. Only messages that carry versions
        // override this.
        return krgyz<yyybm>.snfsr;
    }

    /// <summary>
    /// Gets a short description of this message.
    /// </summary>
    /// <returns>The <see cref="T:System.String" /> that gives you a description of this state.</returns>
    public abstract string GetName();

    /// <summary>
    /// Permits to serialize this instance to <see cref="T:System.String" />.
    /// </summary>
    /// <returns>The <see cref="T:System.String" /> that gives you a description of this state.</returns>
    public override string ToString()
    {
        CheckDisposed();
        return GetName();
    }

    /// <summary>
    /// Initializes a new header of the message using automatically calculated parameters.
    /// </summary>
    /// <returns>The <see cref="HandshakeHeader" /> of the record protocol message.</returns>
    protected virtual HandshakeHeader CreateHeader()
    {
        CheckDisposed();
        // The length is taken at this moment, so it must be final before the header is first read.
        return new HandshakeHeader(GetMessageType(), (fenzl)GetLength());
    }

    /// <summary>
    /// When overridden in a derived class, it should release the resources of the Record Protocol
    /// message.
    /// </summary>
    /// <param name="disposing">True if this disposing is being performed through Dispose() call,
    /// false if it is being performed through finalizer thread.</param>
    protected virtual void Dispose(bool disposing)
    {
    }

    /// <summary>
    /// Determines whether this instance of the record protocol message is disposed.
    /// </summary>
    /// <exception cref="T:System.ObjectDisposedException">Thrown when the instance is disposed.</exception>
    protected virtual void CheckDisposed()
    {
        if (disposed)
        {
            // Throws for the runtime type, so the error names the concrete message.
            ytzsi.fybps(GetType());
        }
    }

    /// <summary>
    /// When overridden in a derived class, it should determine the exact length
    /// of the handshake protocol message.
    /// </summary>
    /// <returns>The length in bytes of the handshake protocol message precisely.</returns>
    protected abstract int GetLength();

    /// <summary>
    /// When overridden in a derived class, it should determine the exact state
    /// of the handshake protocol message.
    /// </summary>
    /// <returns>The <see cref="nqscu" /> associated with this message.</returns>
    protected abstract nqscu GetMessageType();

    /// <summary>
    /// When overridden in a derived class, it should be the logic of traversing
    /// all individual handlers of a record protocol message.
    /// </summary>
    /// <param name="visitor">The visitor object.</param>
    /// <returns>A future of type <see cref="qpxjr" />.</returns>
    protected abstract nhffi<qpxjr> AcceptCore(bttvl visitor);

    /// <summary>
    /// Initializes a new <see cref="ProtocolMessage" /> with the specified <see cref="HandshakeHeader" />.
    /// </summary>
    /// <param name="header">The binary <see cref="HandshakeHeader" /> that represents
    /// the header of this message.</param>
    protected ProtocolMessage(HandshakeHeader header)
    {
        this.header = header;
        disposed = false;
    }

    /// <summary>
    /// Initializes a new <see cref="ProtocolMessage" /> whose header is calculated
    /// at the point of serialization.
    /// </summary>
    protected ProtocolMessage()
        : this((HandshakeHeader)null)
    {
    }

    /// <summary>
    /// Passes the first four bytes of the source to the header.
    /// </summary>
    private void UpdateHeaderSource()
    {
        // The first 4 bytes are the handshake header. An empty source clears the header's bytes,
        // and a source shorter than 4 bytes fails in lysbn. Reading Header here may create it
        // first.
        Header.Source = (source.kmqvk ? grzng<byte>.twjjx : source.lysbn(0, 4));
    }
}
