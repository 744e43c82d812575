/*
 * Gathers the constants shared by the SCP client code. These are fixed error message texts,
 * transfer option flags, one-byte protocol message codes, state values and operation kinds.
 * Nothing here holds state or runs logic.
 */
using System;

namespace ScpInternals
{
    internal static class ScpMessages
    {
        public const string NotConnected = "Not connected to the server.";

        public const string AlreadyConnecting = "Already connecting to the server.";

        public const string AlreadyConnected = "Already connected to the server.";

        public const string AlreadyInitializingSession = "Already initializing a session.";

        public const string UnclassifiableError = "Unclassifiable SCP error.";

        public const string KeyOrPasswordRequired = "Either private key or password must be specified.";

        public const string AlreadyAuthenticated = "Already authenticated to the server.";

        public const string NotAuthenticated = "Not authenticated to the server.";

        public const string UnknownStreamLength = "Unable to determine input stream length.";

        public const string ConnectionClosed = "The server has closed the connection.";

        public const string DisposedDuringOperation = "Scp object was disposed while an operation was in progress.";

        public const string UnparsableResponse = "Unparsable server response.";

        public const string FilePathExpected = "File path was expected, but directory path was specified.";

        public const string LocalFileChanged = "Local file changed while uploading.";

        /// <summary>
        /// Has a {0} placeholder for the offending name, as does the next message, so both must be
        /// filled in with string.Format before use.
        /// </summary>
        public const string InvalidRemoteFileName = "File name '{0}' cannot be used in the remote filesystem.";

        public const string InvalidLocalFileName = "File name '{0}' cannot be used in the local filesystem.";

        public const string MissingName = "Missing file or directory name.";

        public const string GssapiHostRequired = "Target host name needs to be specified for GSSAPI authentication.";
    }
    /// <summary>
    /// Each option is its own bit, so options combine with bitwise OR. For example, Recursive |
    /// PreserveTimes gives 3, and None (0) means no option is set.
    /// </summary>
    [Flags]
    internal enum ScpTransferFlags : int
    {
        None = 0,
        Recursive = 1,
        PreserveTimes = 2,
        PreserveMode = 4,
        Overwrite = 8,
        SkipExisting = 0x10,
        Append = 0x20,
        Resume = 0x40
    }
    /// <summary>
    /// Stored as a byte, so each code fits in one byte.
    /// </summary>
    internal enum ScpMessageType : byte
    {
        Ok = 0x0,
        Warning = 0x1,
        Error = 0x2,
        File = 0x43,
        Directory = 0x44,
        EndDirectory = 0x45,
        Time = 0x54
    }
    /// <summary>
    /// Members are numbered from 0 in declaration order, so Idle is the default value. Inserting or
    /// reordering members changes the number of every later state.
    /// </summary>
    internal enum ScpState : int
    {
        Idle,
        Connecting,
        Connected,
        Authenticating,
        Authenticated,
        OpeningChannel,
        ChannelOpen,
        StartingCommand,
        CommandStarted,
        SendingHeader,
        HeaderSent,
        SendingData,
        DataSent,
        ReceivingHeader,
        HeaderReceived,
        ReceivingData,
        DataReceived,
        Closing,
        Closed,
        Failed
    }
    /// <summary>
    /// These are not bit flags: UploadDirectory (3) equals Upload | Download numerically, so kinds
    /// must not be combined. No member is 0, so a default value matches no kind.
    /// </summary>
    internal enum ScpOperationKind : uint
    {
        Upload = 0x1,
        Download = 0x2,
        UploadDirectory = 0x3,
        DownloadDirectory = 0x4,
        Command = 0x5
    }
}
