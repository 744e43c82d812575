namespace przdo;

/// <summary>
/// Represents a command to send an alert to the opposite endpoint.
/// </summary>
/// <remarks>
/// The user doesn't operate on the instances of this class.
/// </remarks>
internal sealed class SendAlertCommand : ProtocolMessage
{
    /// <summary>
    /// Gets the singleton instance of this record protocol message.
    /// </summary>
    public static SendAlertCommand Instance = new SendAlertCommand();

    /// <summary>
    /// Gets whether the Record Protocol can be disposed after this message was processed.
    /// </summary>
    public override bool IsFinal
    {
        get
        {
            CheckDisposed();
            // Sending an alert ends the current handling, so the Record Protocol may be disposed.
            return true;
        }
    }

    /// <summary>
    /// Initializes a new <see cref="SendAlertCommand" /> instance.
    /// </summary>
    private SendAlertCommand()
    {
    }

    /// <summary>
    /// Permits to serialize this instance to <see cref="T:System.String" />.
    /// </summary>
    /// <returns>The <see cref="T:System.String" /> that gives you a description of this state.</returns>
    public override string GetName()
    {
        CheckDisposed();
        return global::gp.he(39228);
    }

    /// <summary>
    /// When overridden in a derived class, it should be the logic of traversing
    /// all individual handlers of a record protocol message.
    /// </summary>
    /// <param name="visitor">The visitor object.</param>
    /// <returns>A future of type <see cref="qpxjr" />.</returns>
    protected override nhffi<qpxjr> AcceptCore(bttvl visitor)
    {
        return visitor.fqzcc(this);
    }

    /// <summary>
    /// When overridden in a derived class, it should determine the exact length
    /// of the record protocol message.
    /// </summary>
    /// <returns>The length in bytes of the record protocol message precisely.</returns>
    protected override int GetLength()
    {
        // The command has no handshake body, so any header for it carries length zero.
        return 0;
    }

    /// <summary>
    /// When overridden in a derived class, it should determine the exact state
    /// of the record protocol message.
    /// </summary>
    /// <returns>The <see cref="nqscu" /> associated with this message.</returns>
    protected override nqscu GetMessageType()
    {
        return nqscu.emula;
    }
}
