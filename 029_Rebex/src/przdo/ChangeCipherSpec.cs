namespace przdo;

/// <summary>
/// Represents record protocol's information about changed cipher specification.
/// </summary>
internal class ChangeCipherSpec : ProtocolMessage
{
    /// <summary>
    /// Gets whether the Record Protocol can be disposed after this message was processed.
    /// </summary>
    public override bool IsFinal
    {
        get
        {
            CheckDisposed();
            // Processing ChangeCipherSpec ends the current handling, so the Record Protocol may be
            // disposed.
            return true;
        }
    }

    /// <summary>
    /// Initializes a new <see cref="ChangeCipherSpec" /> message indicating that the
    /// new cipher specification and algorithm parameters are now in use.
    /// </summary>
    public ChangeCipherSpec()
    {
    }

    /// <summary>
    /// Permits to serialize this instance to <see cref="T:System.String" />.
    /// </summary>
    /// <returns>The <see cref="T:System.String" /> that gives you a description of this state.</returns>
    public override string GetName()
    {
        CheckDisposed();
        return global::gp.he(39385);
    }

    /// <summary>
    /// When overridden in a derived class, it should be the logic of traversing
    /// all individual handlers of a record protocol message.
    /// </summary>
    /// <param name="visitor">The visitor object.</param>
    /// <returns>A future of type <see cref="qpxjr" />.</returns>
    protected override nhffi<qpxjr> AcceptCore(bttvl visitor)
    {
        return visitor.qfgvy(this);
    }

    /// <summary>
    /// When overridden in a derived class, it should determine the exact length
    /// of the record protocol message.
    /// </summary>
    /// <returns>The length in bytes of the record protocol message precisely.</returns>
    protected override int GetLength()
    {
        // Its header length is always zero because the message carries no handshake body here.
        return 0;
    }

    /// <summary>
    /// When overridden in a derived class, it should determine the exact state
    /// of the record protocol message.
    /// </summary>
    /// <returns>The <see cref="nqscu" /> associated with this message.</returns>
    protected override nqscu GetMessageType()
    {
        return nqscu.ftttp;
    }
}
