/*
 * Holds the texts of SSH error and log messages as compile-time constants, several of them
 * composite format strings with numbered placeholders. Because they are const, each value is
 * copied into the code that uses it at compile time, so changing a text means rebuilding that
 * code. The private constructor prevents instances, leaving only static access to the constants.
 */
namespace Rebex.Net
{
	// ReSharper disable InconsistentNaming

	internal class SshStrings
	{
		/// <summary>
		/// Has one placeholder, {0}, for the offending packet. UnsupportedPacket below has the same
		/// single-argument shape.
		/// </summary>
		public const string UnexpectedPacket = "Unexpected packet {0}.";
		public const string UnsupportedPacket = "Unsupported packet {0}.";
		public const string WindowOverflow = "Window overflow.";
		/// <summary>
		/// Has two placeholders. The text already supplies the semicolon and both periods, so the
		/// arguments should carry no trailing punctuation of their own.
		/// </summary>
		public const string CannotOpenChannel = "Cannot open channel; {0}. {1}.";
		public const string CanOnlyOpenSessionChannel = "This method can only open session channels.";
		public const string ChannelClosed = "The channel has been closed.";
		public const string RequestFailed = "The request has failed.";
		/// <summary>
		/// {0} sits inside single quotes, so the argument is the bare request name.
		/// </summary>
		public const string ChannelRequestFailed = "The '{0}' request has failed.";
		public const string ChannelNotConnected = "The channel is not connected.";
		public const string PortAlreadyForwarded = "The specified port is already forwarder.";
		public const string PortNotForwarded = "The specified forwarding handle is no longer valid.";
		public const string CannotStartPortForwarding = "Unable to start port forwarding.";
		public const string CannotStopPortForwarding = "Unable to stop port forwarding.";
		public const string ParametersInUse = "Cannot change parameters that are being used for a session.";
		public const string ConnectionClosed = "The connection was closed by the server.";
		public const string ConnectionAborted = "The connection was aborted.";
		public const string ConnectionLost = "The connection was lost.";
		public const string ConnectionFailed = "The SSH connection failed.";
		/// <summary>
		/// These four texts have no placeholders and can be used as they are, without formatting.
		/// </summary>
		public const string ReadStateMissing = "Missing read state.";
		public const string InvalidState = "Cannot perform requested operation in current session state.";
		public const string InvalidChannel = "Packet for non-existent channel received.";
		public const string NotImplemented = "Requested service is not implemented.";
		/// <summary>
		/// {0} comes right before the word "message", so the argument is the message's name alone.
		/// </summary>
		public const string UnexpectedMessage = "Unexpected {0} message received.";
		public const string DuplicateKeys = "Duplicate SSH_MSG_NEWKEYS received.";
		public const string KexInitNotFirst = "SSH_MSG_KEX_INIT was not the first packet.";
		public const string CannotConnect = "The session has already been connected.";
		public const string UnsupportedProtocol = "Unsupported protocol version.";
		public const string WelcomeMessageTooLong = "Welcome message is too long.";
		/// <summary>
		/// {0} comes right before the word "algorithm", so the argument is the kind of algorithm
		/// for which no common choice was found.
		/// </summary>
		public const string NoCommonAlgorithm = "The client and the server have no common {0} algorithm.";
		public const string NegotiationFailed = "Negotiation failed.";
		public const string ServerKeyRejected = "The server key was rejected by the client.";
		public const string AlreadyAuthenticated = "Already authenticated.";
		public const string Authenticating = "Authentication is already in progress.";
		public const string MustChangePassword = "The user must change the password first.";
		/// <summary>
		/// {0} sits inside quotes and receives the list of supported methods.
		/// AuthenticationSucceededPartially repeats the same quoted single-argument pattern for the
		/// methods still required.
		/// </summary>
		public const string NoSuitableAuthenticationMethods = "No suitable authentication method is supported. Supported methods: '{0}'.";
		public const string InteractiveAuthenticationDoesNotWork = "Interactive authentication announced but rejected.";
		public const string AuthenticationSucceededPartially = "Authentication was partially successful, but server requires additional authentication with: '{0}'.";
		/// <summary>
		/// Has two placeholders: {0} is the quoted prompt text and {1} the pass number. The text
		/// directs callers to the AuthenticationRequest event.
		/// </summary>
		public const string UnsupportedAuthenticationPrompt = "Authentication prompt '{0}' (pass {1}) cannot be answered programmatically. Use AuthenticationRequest event instead.";
		public const string AuthenticationInteractiveNoHandler = "Interactive authentication cannot continue due to missing request handler.";
		public const string AuthenticationCanceled = "Authentication canceled.";
		public const string AuthenticationRejected = "Authentication attempt rejected by the server.";
		public const string MissingCredentials = "Either private key or password must be specified.";
		public const string ErrorWhileSending = "Error while sending packet.";
		public const string ErrorWhileReceivingData = "Error while receiving data.";
		public const string HostKeyAlgorithmMismatch = "Host key algorithm mismatch.";
		public const string InvalidSignature = "Server signature is not valid.";
		public const string MissingAlgorithm = "Missing algorithm.";
		public const string UnsupportedHostKeyAlgorithm = "Unsupported host key algorithm.";
		public const string UnsupportedHashAlgorithm = "Unsupported hash algorithm.";
		public const string InvalidBase64 = "Invalid Base-64 encoding.";
		public const string InvalidPassword = "A supplied password or user name is incorrect.";
		public const string InvalidUserName = "A supplied user name not accepted by the server.";
		public const string InvalidCredentials = "Supplied credentials not accepted by the server.";
		public const string InvalidKey = "A public key corresponding to the supplied private key was not accepted by the server or the user name is incorrect.";
		public const string PasswordNotChanged = "The password was not changed because the new password was not acceptable.";
		public const string PasswordChangeFailed = "The password has not been changed. Either password changing was not supported, or the old password was bad.";
		public const string PasswordChangedButCannotAuthenticate = "Password was changed but authentication was failed for another reason.";
		public const string KeyWithoutSignatureAccepted = "Server accepted public key without a signature.";
		public const string SspiUnsupportedMechanism = "Unsupported GSSAPI mechanism.";
		public const string SspiTargetNameRequired = "The target hostname needs to be specified.";
		public const string SspiNoAlgorithms = "None of the specified GSSAPI algorithms is supported.";
		public const string SspiAuthenticationRefused = "GSSAPI authentication refused by the server.";
		public const string SspiAuthenticationFailed = "GSSAPI authentication failed.";
		public const string InvalidDecoderState = "Invalid decoder state.";
		public const string UnexpectedDecoderError = "Unexpected decoder error.";
		/// <summary>
		/// {0} is followed by "bytes", so it takes a byte count. SendingPacketTooLong has the same
		/// shape.
		/// </summary>
		public const string ReceivedPacketTooLong = "Received a packet that is too long - {0} bytes.";
		public const string SendingPacketTooLong = "Attempt to send a packet that is too long - {0} bytes.";
		public const string ReceivedInvalidPacket = "Received invalid packet.";
		public const string ReceivedInvalidDataPacket = "Received invalid data packet.";
		public const string InvalidMac = "Message authentication code is invalid.";
		public const string Timeout = "The operation was not completed within the specified time limit.";
		/// <summary>
		/// These two fixed texts have no placeholders. They name protocols other than SSH and point
		/// to other components.
		/// </summary>
		public const string FtpNotSupported = "Rebex SFTP/SSH does not support FTP or FTP/SSL protocol. Use Rebex FTP/SSL component instead.";
		public const string SmtpNotSupported = "Rebex SFTP/SSH does not support SMTP protocol. Use Rebex Secure Mail component instead.";
		/// <summary>
		/// These two texts pair a generic failure with advice to check that the peer is an SSH or
		/// SFTP server, and they take no arguments.
		/// </summary>
		public const string ConnectionClosedNotSsh = "The connection was closed by the server. Make sure you are connecting to an SSH or SFTP server.";
		public const string TimeoutNotSsh = "Timeout exceeded while waiting for welcome message. Make sure you are connecting to an SSH or SFTP server.";
		public const string UnsupportedCompressionStream = "Unsupported compression stream.";
		public const string ErrorWhileCompressing = "Error while compressing data.";
		public const string ErrorWhileDecompressing = "Error while decompressing data.";
		public const string ErrorWhileDecrypting = "Error while decrypting data.";
		public const string NotConnected = "Not connected to the server.";
		public const string WeakDiffieHellmanPrime = "Diffie-Hellman prime received from the server is considered weak.";
		public const string ErrorWhileCheckingServerKey = "Error while checking server key.";
		/// <summary>
		/// Takes three format arguments: {0} says whose key it is, {1} the actual bit size and {2}
		/// the minimum. Passing fewer than three to string.Format throws a FormatException.
		/// </summary>
		public const string RsaKeyTooSmall = "The {0}'s RSA key ({1} bits) is weaker than expected minimum ({2} bits).";
		public const string PrivateKeyNotSupported = "Private key is not supported by the server.";

		/// <summary>
		/// The constructor is private and empty, so no instance can be created. All members are
		/// const and are reached through the type name.
		/// </summary>
		private SshStrings()
		{
		}
	}
}
