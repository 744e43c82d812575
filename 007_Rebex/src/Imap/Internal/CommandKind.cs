namespace Imap.Internal
{
    //-------------------------------------------------------------------------
    internal enum CommandKind
    {
        /// <summary>Server is expecting new command.</summary>
        Command,

        /// <summary>Server is expecting addional data.</summary>
        Continuation,

        /// <summary>
        /// Stateless as shown.
        /// </summary>
        Available,

        /// <summary>Server is expecting command or response contiuation.</summary>
        CommandOrContinuation
    }

    //-------------------------------------------------------------------------
    internal enum TraceEntryType
    {
        /// <summary>Debug information.</summary>
        Info,

        /// <summary>The client sent a command or a response to a continuation request.</summary>
        Command,

        /// <summary>The server sent the response.</summary>
        Response
    }

    //-------------------------------------------------------------------------
    internal enum CapabilityState
    {
        No,

        Yes,

        Unknown,

        /// <summary>
        /// Distinct from No.
        /// </summary>
        NotSupported
    }
}
