using System;
using System.Collections.Generic;
using System.Threading;

namespace przdo;

/// <summary>
/// Represents instance of Handshake Protocol NewSessionTicket message
/// according to <see href="https://datatracker.ietf.org/doc/rfc8446/">RFC 8446, Section 4.6.1.</see>.
/// </summary>
internal class NewSessionTicket : ProtocolMessage, fdayw, IDisposable
{
    private readonly uint lifetime;
    private readonly uint ageAdd;
    /// <summary>
    /// The ticket nonce.
    /// </summary>
    [xueel]
    private grzng<byte> nonce;

    /// <summary>
    /// The session ticket.
    /// </summary>
    [xueel]
    private grzng<byte> ticket;

    private fdayw cbvhv;

    /// <summary>
    /// The name of this message.
    /// </summary>
    public const string Name = "NewSessionTicket";

    /// <summary>
    /// Gets the ticket nonce.
    /// </summary>
    public grzng<byte> Nonce
    {
        get
        {
            CheckDisposed();
            return nonce;
        }
    }

    /// <summary>
    /// Gets the session ticket.
    /// </summary>
    public grzng<byte> Ticket
    {
        get
        {
            CheckDisposed();
            return ticket;
        }
    }

    /// <summary>
    /// Gets the sequence of TLS extensions associated with this message.
    /// </summary>
    public IEnumerable<uucuq> veevm
    {
        get
        {
            CheckDisposed();
            return cbvhv.veevm;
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
            return cbvhv.zcatx;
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
            return cbvhv.rprtd;
        }
    }

    /// <summary>
    /// The number of seconds after which the session ticket looses its validity.
    /// </summary>
    public uint Lifetime
    {
        get
        {
            CheckDisposed();
            return lifetime;
        }
    }

    /// <summary>
    /// Gets the value added to the ticket age reported by the client.
    /// </summary>
    public uint AgeAdd
    {
        get
        {
            CheckDisposed();
            return ageAdd;
        }
    }

    /// <summary>
    /// Initializes a new <see cref="NewSessionTicket" /> with specified values for network transmission.
    /// </summary>
    /// <param name="header">The binary header of the message.</param>
    /// <param name="ticket_lifetime">The lifetime of the ticket in seconds.</param>
    /// <param name="ticket_age_add">The value added to the ticket age.</param>
    /// <param name="ticket_nonce">The ticket nonce.</param>
    /// <param name="ticket">The actual session ticket.</param>
    /// <param name="parent">The TLS extensions of this message.</param>
    public NewSessionTicket(HandshakeHeader header, uint ticket_lifetime, uint ticket_age_add, grzng<byte> ticket_nonce, grzng<byte> ticket, fdayw parent)
        : base(header)
    {
        // The extensions holder is required because every extension member forwards to it.
        if (parent == null)
        {
            throw new ArgumentNullException(global::gp.he(60091));
        }
        // A header is optional. When one is given, its type must be NewSessionTicket.
        if (header != null && header.MessageType != nqscu.eyqaj)
        {
            throw new ArgumentException(global::gp.he(39920));
        }
        // An empty ticket is rejected, but an empty nonce is allowed.
        if (ticket.kmqvk)
        {
            throw new ArgumentException(global::gp.he(60296));
        }
        lifetime = ticket_lifetime;
        ageAdd = ticket_age_add;
        nonce = ticket_nonce;
        this.ticket = ticket;
        cbvhv = parent;
    }

    /// <summary>
    /// Initializes a new <see cref="NewSessionTicket" /> with specified values for network transmission.
    /// </summary>
    /// <param name="ticket_lifetime">The lifetime of the ticket in seconds.</param>
    /// <param name="ticket_age_add">The value added to the ticket age.</param>
    /// <param name="ticket_nonce">The ticket nonce.</param>
    /// <param name="ticket">The actual session ticket.</param>
    /// <param name="parent">The TLS extensions of this message.</param>
    public NewSessionTicket(uint ticket_lifetime, uint ticket_age_add, grzng<byte> ticket_nonce, grzng<byte> ticket, fdayw parent)
        : this((HandshakeHeader)null, ticket_lifetime, ticket_age_add, ticket_nonce, ticket, parent)
    {
    }

    /// <summary>
    /// Initializes a new <see cref="NewSessionTicket" /> from the specified ticket data.
    /// </summary>
    /// <param name="nst">The ticket data that has been composed elsewhere.</param>
    public NewSessionTicket(dknbw nst)
        : this(nst.kvqpc, nst.fhzpq, nst.zelsl, nst.dcheq, gprer.sazzz)
    {
    }

    /// <summary>
    /// Permits to serialize this instance to <see cref="T:System.String" />.
    /// </summary>
    /// <returns>The <see cref="T:System.String" /> that gives you a description of this state.</returns>
    public override string GetName()
    {
        CheckDisposed();
        return global::gp.he(59653);
    }

    /// <summary>
    /// Creates an instance of <see cref="dknbw" /> with the properties set as of this message.
    /// </summary>
    /// <returns>The instance of <see cref="dknbw" />.</returns>
    public dknbw CreateTicketInfo()
    {
        CheckDisposed();
        // The ticket info is built from the stored values only, so extensions are not carried
        // over.
        return new dknbw(Lifetime, AgeAdd, Nonce, Ticket);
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
        return cbvhv.jeqty(type);
    }

    /// <summary>
    /// Returns the exact length of the TLS extensions block when serialized
    /// to the datagram.
    /// </summary>
    /// <returns>The block length in bytes, or zero.</returns>
    public int qzytk()
    {
        CheckDisposed();
        return cbvhv.qzytk();
    }

    /// <summary>
    /// Gets a value indicating whether there is extension of the specified type.
    /// </summary>
    /// <param name="type">The extension type to check for.</param>
    /// <returns>True if the extension type is present; false otherwise.</returns>
    public bool kxeer(rwvrz type)
    {
        CheckDisposed();
        return cbvhv.kxeer(type);
    }

    /// <summary>
    /// Appends a TLS extension to this collection.
    /// </summary>
    /// <param name="extension">The <see cref="uucuq" /> to be added.</param>
    public void ffwpa(uucuq extension)
    {
        CheckDisposed();
        cbvhv.ffwpa(extension);
    }

    /// <summary>
    /// Strips all TLS extensions from this collection.
    /// </summary>
    public void vzzaw()
    {
        CheckDisposed();
        cbvhv.vzzaw();
    }

    /// <summary>
    /// Permits to serialize this instance to <see cref="T:System.String" />.
    /// </summary>
    /// <returns>
    /// The <see cref="T:System.String" /> that gives you a description of this instance.
    /// </returns>
    public override string ToString()
    {
        CheckDisposed();
        return mafkx.yzmiq(this, new pvztf()).ToString();
    }

    /// <summary>
    /// Determines the exact length of the record protocol message.
    /// </summary>
    /// <returns>
    /// The length in bytes of the record protocol message precisely.
    /// </returns>
    protected override int GetLength()
    {
        // 9 counts the 4-byte lifetime, the 4-byte age add and the nonce length byte. The 2s are
        // the ticket and extensions length prefixes. For example, a nonce of 8, a ticket of 100
        // and no extensions give 121.
        return 9 + Nonce.jccfr + 2 + Ticket.jccfr + 2 + qzytk();
    }

    /// <summary>
    /// Determines the exact state of the record protocol message.
    /// </summary>
    /// <returns>The <see cref="nqscu" /> associated with this message.</returns>
    protected override nqscu GetMessageType()
    {
        return nqscu.eyqaj;
    }

    /// <summary>
    /// Passes this message to the specified visitor.
    /// </summary>
    /// <param name="visitor">The visitor through which the messages are exchanged.</param>
    /// <returns>A future of type <see cref="qpxjr" />.</returns>
    protected override nhffi<qpxjr> AcceptCore(bttvl visitor)
    {
        return visitor.hedqk(this);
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
            fdayw parent = this.cbvhv;
            // Only the caller that clears the field disposes the holder, so it is disposed at most
            // once.
            if (parent != null && Interlocked.CompareExchange(ref this.cbvhv, null, parent) != null)
            {
                parent.Dispose();
            }
        }
        // The base call runs last so that the disposed flag is set after the holder is released.
        base.Dispose(disposing);
    }
}
