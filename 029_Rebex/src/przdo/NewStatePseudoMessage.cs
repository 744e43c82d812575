namespace przdo;

/// <summary>
/// Represents state of the Record protocol to notify about outgoing messages to be sent.
/// </summary>
/// <remarks>
/// The user doesn't operate on the instances of this class.
/// </remarks>
internal class NewStatePseudoMessage : ProtocolMessage
{
    private const string Name = "EntryNewStatePseudoMessage";

    /// <summary>
    /// The shared instance carries no next state. Callers that need one construct their own
    /// instance.
    /// </summary>
    private static readonly NewStatePseudoMessage instance = new NewStatePseudoMessage();

    private krgyz<qpxjr> nextState;

    /// <summary>
    /// Gets the <see cref="qpxjr" /> to be sent along with this message.
    /// </summary>
    public krgyz<qpxjr> NextState
    {
        // This getter skips CheckDisposed, so it still answers after disposal.
        get
        {
            return nextState;
        }
        private set
        {
            nextState = value;
        }
    }

    /// <summary>
    /// Gets whether the Record Protocol can be disposed after this message was processed.
    /// </summary>
    public override bool IsFinal
    {
        get
        {
            // Processing this pseudo message ends the current handling, so the Record Protocol may
            // be disposed.
            CheckDisposed();
            return true;
        }
    }

    /// <summary>
    /// Gets the singleton instance of this normally invalid pseudo message.
    /// </summary>
    public static NewStatePseudoMessage Instance => instance;

    /// <summary>
    /// Initializes a new <see cref="NewStatePseudoMessage" /> instance with the specified record protocol
    /// state for outgoing transmission.
    /// </summary>
    public NewStatePseudoMessage(krgyz<qpxjr> handler)
    {
        // The handler is stored as given. An empty value means there is nothing to send.
        NextState = handler;
    }

    /// <summary>
    /// Initializes a new <see cref="NewStatePseudoMessage" /> instance without any record protocol state
    /// for outgoing transmission.
    /// </summary>
    private NewStatePseudoMessage()
        : this(krgyz<qpxjr>.snfsr)
    {
    }

    /// <summary>
    /// Permits to serialize this instance to <see cref="T:System.String" />.
    /// </summary>
    /// <returns>The <see cref="T:System.String" /> that gives you a description of this state.</returns>
    public override string GetName()
    {
        CheckDisposed();
        return global::gp.he(39322);
    }

    /// <summary>
    /// When overridden in a derived class, it should determine the exact length of the
    /// record protocol message.
    /// </summary>
    /// <returns>The length in bytes of the record protocol message precisely.</returns>
    protected override int GetLength()
    {
        // This pseudo message has no body, so any header for it carries length zero.
        return 0;
    }

    /// <summary>
    /// When overridden in a derived class, it should determine the exact state of the
    /// record protocol message.
    /// </summary>
    /// <returns>The <see cref="nqscu" /> associated with this message.</returns>
    protected override nqscu GetMessageType()
    {
        return nqscu.zfpmd;
    }

    /// <summary>
    /// When overridden in a derived class, it should be the logic of traversing all
    /// individual handlers of a record protocol message.
    /// </summary>
    /// <param name="visitor">The visitor object.</param>
    /// <returns>A future of type <see cref="qpxjr" />.</returns>
    protected override nhffi<qpxjr> AcceptCore(bttvl visitor)
    {
        return visitor.cmnam(this);
    }
}
