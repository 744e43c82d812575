/*
 * Message texts for SSH exceptions and logs, kept as constants in a class that cannot be
 * instantiated. Entries with {0} or {1} are composite format strings that the caller fills through
 * string formatting.
 */
namespace Rebex.Net
{
    internal class SshStrings
    {
        /// <summary>
        /// The caller supplies {0}, the packet that was unexpected or unsupported.
        /// </summary>
        public const string UnexpectedPacket = "Unexpected packet {0}.";
        public const string UnsupportedPacket = "Unsupported packet {0}.";
        public const string WindowOverflow = "Window overflow.";
        /// <summary>
        /// Needs two arguments; formatting it with fewer throws FormatException.
        /// </summary>
        public const string CannotOpenChannel = "Cannot open channel; {0}. {1}.";
        public const string CanOnlyOpenSessionChannel = "This method can only open session channels.";
        public const string ChannelClosed = "The channel has been closed.";
        public const string ChannelRequestFailed = "The request has failed.";
        public const string ChannelNotConnected = "The channel is not connected.";
        public const string PortAlreadyForwarded = "The specified port is already forwarder.";
        public const string PortNotForwarded = "The specified forwarding hadle is no longer valid.";
        public const string CannotStartPortForwarding = "Unable to start port forwarding.";
        public const string CannotStopPortForwarding = "Unable to stop port forwarding.";
        public const string ParametersInUse = "Cannot change parameters that are being used for a session.";
        public const string ConnectionClosed = "The session was closed by the remote connection end.";
        public const string InvalidState = "Cannot perform requested operation in currect session state.";
        public const string InvalidChannel = "Packet for non-existant channel received.";
        public const string NotImplemented = "Requested service is not implemented.";
        /// <summary>
        /// The caller supplies {0}, the message that arrived.
        /// </summary>
        public const string UnexpectedMessage = "Unexpected {0} message received.";
        public const string DuplicateKeys = "Duplicate SSH_MSG_NEWKEYS received.";
        public const string CannotConnect = "The session has already been connected.";
        public const string UnsupportedProtocol = "Unsupported protocol version.";
        public const string WelcomeMessageTooLong = "Welcome message is too long.";
        public const string NoCommonAlgorithms = "The client and the server have no common algorithms.";
        public const string KeyExchangeFailed = "Key exchange failed.";
        public const string FingerprintRejected = "The fingerprint was rejected by the client.";
        public const string AlreadyAuthenticated = "Already authenticated.";
        public const string Authenticating = "Authentication is already in progress.";
        public const string MustChangePassword = "The user must change the password first.";
        /// <summary>
        /// In this and the next two messages, {0} is the list of methods and appears inside single
        /// quotes.
        /// </summary>
        public const string NoSuitableAuthenticationMethods = "No suitable authentication method is supported. Supported methods: '{0}'.";
        public const string UnsupportedAuthenticationMethod = "Authentication method not supported. Supported methods: '{0}'.";
        public const string AuthenticationSucceededPartially = "Authentication was partially successful, but server requires additional authentication with: '{0}'.";
        /// <summary>
        /// The two prompt messages differ only in the ordinal; {0} is the prompt text.
        /// </summary>
        public const string UnsupportedAuthenticationPrompt1 = "Authentication prompt '{0}' (1st) not supported.";
        public const string UnsupportedAuthenticationPrompt2 = "Authentication prompt '{0}' (2nd) not supported.";
        public const string MissingCredentials = "Either private key or password must be specified.";
        public const string ErrorWhileSending = "Error while sending packet.";
        /// <summary>
        /// Validate in SshNegotiation raises this when a host key signature fails to verify.
        /// </summary>
        public const string InvalidSignature = "Server signature is not valid.";
        public const string MissingAlgorithm = "Missing algorithm.";
        public const string UnsupportedHashAlgorithm = "Unsupported hash algorithm.";
        public const string InvalidBase64 = "Invalid Base-64 encoding.";
        public const string InvalidPassword = "A supplied password or user name is incorrect.";
        public const string InvalidKey = "A supplied public key was not accepted by the server or the user name is incorrect.";
        public const string PasswordNotChanged = "The password was not changed because the new password was not acceptable.";
        public const string PasswordChangeFailed = "The password has not been changed. Either password changing was not supported, or the old password was bad.";
        public const string PasswordChangedButCannotAuthenticate = "Password was changed but authentication was failed for another reason.";
        public const string SspiUnsupportedMechanism = "Unsupported SSPI mechanism.";
        public const string SspiTargetNameRequired = "The target hostname needs to be specified.";
        public const string SspiAuthenticactionFailed = "Authentication through SSPI failed.";
        public const string InvalidDecoderState = "Invalid decoder state.";
        /// <summary>
        /// In both packet-length messages, {0} is the byte count.
        /// </summary>
        public const string ReceivedPacketTooLong = "Received a packet that is too long - {0} bytes.";
        public const string SendingPacketTooLong = "Attempt to send a packet that is too long - {0} bytes.";
        public const string ReceivedInvalidPacket = "Received invalid packet.";
        public const string InvalidMac = "Message authentication code is invalid.";
        public const string Timeout = "The operation was not completed within the specified time limit.";
        /// <summary>
        /// This and the two NotSsh messages point the user toward a server that is not SSH.
        /// </summary>
        public const string FtpNotSupported = "Rebex SFTP does not support FTP or FTP/SSL protocol. Use Rebex FTP or FTP/SSL component instead.";
        public const string ConnectionClosedNotSsh = "The session was closed by the remote connection end. Make sure you are connecting to an SSH or SFTP server.";
        public const string TimeoutNotSsh = "Timeout exceeded while waiting for welcome message. Make sure you are connecting to an SSH or SFTP server.";
        public const string UnsupportedCompressionStream = "Unsupported compression stream.";
        public const string ErrorWhileCompressing = "Error while compressing data.";
        public const string ErrorWhileDecompressing = "Error while decompressing data.";

        /// <summary>
        /// The private constructor stops instances from being created, so the class serves only as
        /// a holder of constants.
        /// </summary>
        private SshStrings()
        {
        }
    }
}
