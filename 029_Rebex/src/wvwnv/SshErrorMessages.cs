/*
 * Collects the fixed message texts for SSH session, channel, authentication, transport and
 * compression errors as public string constants, so each message is spelled out in one place.
 * Entries containing {0}, {1} or {2} are composite format strings and need one argument per
 * placeholder. The other entries are complete sentences used as they stand. Because they are
 * const, each value is copied into the code that uses it at compile time.
 */
using Rebex;

namespace wvwnv
{
	internal class SshErrorMessages
	{
		/// <summary>
		/// In the two packet texts, {0} is filled with an identifier of the packet received.
		/// </summary>
		public const string UnexpectedPacket = "Unexpected packet {0}.";
		public const string UnsupportedPacket = "Unsupported packet {0}.";
		public const string WindowOverflow = "Window overflow.";
		/// <summary>
		/// Takes two arguments. {0} follows the semicolon and {1} forms a separate sentence, so a
		/// reason x and a description y yield "Cannot open channel; x. y.".
		/// </summary>
		public const string CannotOpenChannel = "Cannot open channel; {0}. {1}.";
		public const string OnlySessionChannels = "This method can only open session channels.";
		public const string ChannelClosed = "The channel has been closed.";
		public const string RequestFailed = "The request has failed.";
		/// <summary>
		/// {0} appears inside single quotes, so a request name such as exec gives "The 'exec'
		/// request has failed.".
		/// </summary>
		public const string NamedRequestFailed = "The '{0}' request has failed.";
		public const string ChannelNotConnected = "The channel is not connected.";
		public const string PortAlreadyForwarded = "The specified port is already forwarder.";
		public const string InvalidForwardingHandle = "The specified forwarding handle is no longer valid.";
		public const string CannotStartForwarding = "Unable to start port forwarding.";
		public const string CannotStopForwarding = "Unable to stop port forwarding.";
		public const string ParametersInUse = "Cannot change parameters that are being used for a session.";
		public const string ConnectionClosedByServer = "The connection was closed by the server.";
		public const string ConnectionAborted = "The connection was aborted.";
		public const string ConnectionLost = "The connection was lost.";
		public const string ConnectionFailed = "The SSH connection failed.";
		public const string MissingReadState = "Missing read state.";
		public const string InvalidSessionState = "Cannot perform requested operation in current session state.";
		public const string NonExistentChannel = "Packet for non-existent channel received.";
		public const string ServiceNotImplemented = "Requested service is not implemented.";
		/// <summary>
		/// {0} names the type of the message that arrived.
		/// </summary>
		public const string UnexpectedMessage = "Unexpected {0} message received.";
		/// <summary>
		/// This text and the next one name SSH transport messages: a second new-keys message, and a
		/// key-exchange init that was not the first packet.
		/// </summary>
		public const string DuplicateNewKeys = "Duplicate SSH_MSG_NEWKEYS received.";
		public const string KexInitNotFirst = "SSH_MSG_KEX_INIT was not the first packet.";
		public const string AlreadyConnected = "The session has already been connected.";
		public const string UnsupportedProtocolVersion = "Unsupported protocol version.";
		public const string WelcomeMessageTooLong = "Welcome message is too long.";
		/// <summary>
		/// {0} is the kind of algorithm that could not be matched; passing "encryption" gives "The
		/// client and the server have no common encryption algorithm.".
		/// </summary>
		public const string NoCommonAlgorithm = "The client and the server have no common {0} algorithm.";
		public const string NegotiationFailed = "Negotiation failed.";
		public const string ServerKeyRejected = "The server key was rejected by the client.";
		public const string AlreadyAuthenticated = "Already authenticated.";
		public const string AuthenticationInProgress = "Authentication is already in progress.";
		public const string PasswordChangeRequired = "The user must change the password first.";
		/// <summary>
		/// {0} sits inside single quotes and holds the list of methods the server offers.
		/// PartialAuthentication below uses the same form.
		/// </summary>
		public const string NoSuitableAuthenticationMethod = "No suitable authentication method is supported. Supported methods: '{0}'.";
		public const string InteractiveAuthenticationRejected = "Interactive authentication announced but rejected.";
		public const string PartialAuthentication = "Authentication was partially successful, but server requires additional authentication with: '{0}'.";
		/// <summary>
		/// Takes two arguments: {0} is the prompt text and {1} the pass number. For example,
		/// "Password:" and 2 give "Authentication prompt 'Password:' (pass 2) cannot be answered
		/// programmatically...".
		/// </summary>
		public const string PromptCannotBeAnswered = "Authentication prompt '{0}' (pass {1}) cannot be answered programmatically. Use AuthenticationRequest event instead.";
		public const string MissingRequestHandler = "Interactive authentication cannot continue due to missing request handler.";
		public const string AuthenticationCanceled = "Authentication canceled.";
		public const string AuthenticationRejected = "Authentication attempt rejected by the server.";
		public const string KeyOrPasswordRequired = "Either private key or password must be specified.";
		public const string SendError = "Error while sending packet.";
		public const string ReceiveError = "Error while receiving data.";
		public const string HostKeyAlgorithmMismatch = "Host key algorithm mismatch.";
		public const string InvalidServerSignature = "Server signature is not valid.";
		public const string MissingAlgorithm = "Missing algorithm.";
		public const string UnsupportedHostKeyAlgorithm = "Unsupported host key algorithm.";
		public const string UnsupportedHashAlgorithm = "Unsupported hash algorithm.";
		public const string InvalidBase64 = "Invalid Base-64 encoding.";
		public const string InvalidPasswordOrUserName = "A supplied password or user name is incorrect.";
		public const string UserNameNotAccepted = "A supplied user name not accepted by the server.";
		public const string CredentialsNotAccepted = "Supplied credentials not accepted by the server.";
		public const string PublicKeyNotAccepted = "A public key corresponding to the supplied private key was not accepted by the server or the user name is incorrect.";
		public const string NewPasswordNotAcceptable = "The password was not changed because the new password was not acceptable.";
		public const string PasswordNotChanged = "The password has not been changed. Either password changing was not supported, or the old password was bad.";
		public const string PasswordChangedAuthenticationFailed = "Password was changed but authentication was failed for another reason.";
		public const string PublicKeyAcceptedWithoutSignature = "Server accepted public key without a signature.";
		public const string UnsupportedGssapiMechanism = "Unsupported GSSAPI mechanism.";
		public const string TargetHostnameRequired = "The target hostname needs to be specified.";
		public const string NoSupportedGssapiAlgorithm = "None of the specified GSSAPI algorithms is supported.";
		public const string GssapiRefused = "GSSAPI authentication refused by the server.";
		public const string GssapiFailed = "GSSAPI authentication failed.";
		public const string InvalidDecoderState = "Invalid decoder state.";
		public const string UnexpectedDecoderError = "Unexpected decoder error.";
		/// <summary>
		/// Both packet-size texts take the byte count as {0}; 40000 gives "Received a packet that
		/// is too long - 40000 bytes.".
		/// </summary>
		public const string ReceivedPacketTooLong = "Received a packet that is too long - {0} bytes.";
		public const string SentPacketTooLong = "Attempt to send a packet that is too long - {0} bytes.";
		public const string InvalidPacket = "Received invalid packet.";
		public const string InvalidDataPacket = "Received invalid data packet.";
		public const string InvalidMac = "Message authentication code is invalid.";
		public const string OperationTimedOut = "The operation was not completed within the specified time limit.";
		/// <summary>
		/// The next two texts point the user to other components for protocols this one does not
		/// speak. The two after them tell the user to check that the endpoint is an SSH or SFTP
		/// server.
		/// </summary>
		public const string FtpNotSupported = "Rebex SFTP/SSH does not support FTP or FTP/SSL protocol. Use Rebex FTP/SSL component instead.";
		public const string SmtpNotSupported = "Rebex SFTP/SSH does not support SMTP protocol. Use Rebex Secure Mail component instead.";
		public const string NotAnSshServer = "The connection was closed by the server. Make sure you are connecting to an SSH or SFTP server.";
		public const string WelcomeMessageTimeout = "Timeout exceeded while waiting for welcome message. Make sure you are connecting to an SSH or SFTP server.";
		public const string UnsupportedCompressionStream = "Unsupported compression stream.";
		public const string CompressionError = "Error while compressing data.";
		public const string DecompressionError = "Error while decompressing data.";
		public const string DecryptionError = "Error while decrypting data.";
		public const string NotConnected = "Not connected to the server.";
		public const string WeakDiffieHellmanPrime = "Diffie-Hellman prime received from the server is considered weak.";
		public const string DiffieHellmanPrimeTooLong = "Diffie-Hellman prime received from the server is too long.";
		public const string ServerKeyCheckError = "Error while checking server key.";
		/// <summary>
		/// Takes three arguments in this order: whose key it is, its size in bits, and the minimum
		/// size. For example, "server", 1024 and 2048 give "The server's RSA key (1024 bits) is
		/// weaker than expected minimum (2048 bits).".
		/// </summary>
		public const string WeakRsaKey = "The {0}'s RSA key ({1} bits) is weaker than expected minimum ({2} bits).";
		public const string PrivateKeyNotSupported = "Private key is not supported by the server.";

		/// <summary>
		/// The only constructor is private, so no instance can be created outside the class; the
		/// constants are reached through the type name.
		/// </summary>
		private SshErrorMessages()
		{
		}
	}
}
