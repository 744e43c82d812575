using System;
using System.Collections.Generic;

namespace przdo;

/// <summary>
/// Represents Record Protocol state which requires no special handling except entry / exit callbacks.
/// </summary>
internal class RecordStateMessage : ProtocolMessage
{
    /// <summary>
    /// Initializes a new <see cref="RecordStateMessage" /> for the specified record state.
    /// </summary>
    /// <param name="state">The record state that triggered Record Protocol.</param>
    public RecordStateMessage(saiiq state)
    {
        // A null state is rejected up front because the alerts are read from it on the next lines.
        if (state == null)
        {
            throw new ArgumentNullException(global::gp.he(39149));
        }
        this.state = state;
        // The alerts are copied once here, so later changes to the state's alerts are not seen
        // through Alerts.
        alerts = State.mnoaj;
        // Every instance gets its own outbound list, which Dispose clears again.
        pending = new vmnoj();
    }

    /// <summary>
    /// Gets unprocessed record state that triggered Record Protocol.
    /// </summary>
    public saiiq State
    {
        get
        {
            CheckDisposed();
            return state;
        }
    }

    /// <summary>
    /// Gets the alerts taken from the record state.
    /// </summary>
    public grzng<ushort> Alerts
    {
        get
        {
            CheckDisposed();
            return alerts;
        }
    }

    /// <summary>
    /// Gets whether the Record Protocol can be disposed after this message was processed.
    /// </summary>
    public override bool IsFinal
    {
        // A record state ends handling, so the Record Protocol may be disposed after this message.
        get
        {
            CheckDisposed();
            return true;
        }
    }

    /// <summary>
    /// Gets outbound Record Protocol messages generated while handling this incoming message.
    /// </summary>
    public IEnumerable<umrqr> Outbound
    {
        get
        {
            CheckDisposed();
            // Returns the live pending sequence, so ClearOutbound or AddOutbound also changes what
            // an enumerator sees.
            return pending.iujdj;
        }
    }

    /// <summary>
    /// Adds an <see cref="umrqr" /> to the connection awaiting sending.
    /// </summary>
    /// <param name="outbound">The Record Protocol message to be sent.</param>
    public void AddOutbound(umrqr outbound)
    {
        CheckDisposed();
        // Messages are queued in the order added, and nothing is sent from here.
        pending.cqtag(outbound);
    }

    /// <summary>
    /// Retrieves an <see cref="umrqr" /> sent from the given Record Protocol origin.
    /// </summary>
    /// <param name="source">The <see cref="ealom" /> that awaits for its response.</param>
    /// <returns>
    /// An <see cref="umrqr" /> in the list which originates with <paramref name="source" />,
    /// otherwise null.
    /// </returns>
    public umrqr FindOutbound(ealom source)
    {
        CheckDisposed();
        // Returns null when no queued message comes from the given source.
        return pending.ufioe(source);
    }

    /// <summary>
    /// Determines whether an <see cref="umrqr" /> sent from the given Record Protocol origin
    /// exists.
    /// </summary>
    /// <param name="source">The <see cref="ealom" /> that awaits for its response.</param>
    /// <returns>
    /// A value indicating whether an <see cref="umrqr" /> is sent from the given origin in the
    /// list or not.
    /// </returns>
    public bool HasOutbound(ealom source)
    {
        CheckDisposed();
        return pending.ldaau(source);
    }

    /// <summary>
    /// Clears the list of Record Protocol messages to be sent.
    /// </summary>
    public void ClearOutbound()
    {
        CheckDisposed();
        pending.tyoff();
    }

    /// <summary>
    /// Permits to serialize this instance to <see cref="T:System.String" />.
    /// </summary>
    /// <returns>The <see cref="T:System.String" /> that gives you a description of this state.</returns>
    public override string GetName()
    {
        CheckDisposed();
        return global::gp.he(39167);
    }

    /// <summary>
    /// When overridden in a derived class, it should be the logic of traversing all individual
    /// handlers of a record protocol message.
    /// </summary>
    /// <param name="visitor">The visitor object.</param>
    /// <returns>A future of type <see cref="qpxjr" />.</returns>
    protected override nhffi<qpxjr> AcceptCore(bttvl visitor)
    {
        return visitor.ypyid(this);
    }

    /// <summary>
    /// When overridden in a derived class, it should determine the exact length of the record
    /// protocol message.
    /// </summary>
    /// <returns>The length in bytes of the record protocol message precisely.</returns>
    protected override int GetLength()
    {
        // A record state has no body, so any header created for it carries length zero.
        return 0;
    }

    /// <summary>
    /// When overridden in a derived class, it should determine the exact message type of the
    /// record protocol message.
    /// </summary>
    /// <returns>The <see cref="nqscu" /> associated with this message.</returns>
    protected override nqscu GetMessageType()
    {
        return nqscu.gyvog;
    }

    /// <summary>
    /// Clears the pending outbound messages when disposing.
    /// </summary>
    /// <param name="disposing">True if this disposing is being performed through
    /// Dispose() call, false if it is being performed through finalizer thread.</param>
    protected override void Dispose(bool disposing)
    {
        // The pending list is cleared only on an explicit Dispose. ClearOutbound calls
        // CheckDisposed, which passes here because the base Dispose sets the disposed flag only
        // after this override returns.
        if (disposing)
        {
            ClearOutbound();
        }
    }

    [xueel]
    private grzng<ushort> alerts;

    private readonly saiiq state;

    private vmnoj pending;
}
