/*
 * Collects the fixed English texts for socket, TLS/SSL handshake, certificate verification and
 * timeout errors as compile-time string constants on a class that cannot be instantiated. Because
 * they are const, each value is copied into the code that reads it when that code is compiled, so
 * an edited text shows up only after the referencing code is rebuilt. Several texts contain
 * composite-format placeholders such as {0} and {1}, and they read correctly only after
 * string.Format fills them in. The others are complete as they stand.
 */
using System.Resources;

namespace Rebex.Net
{
	/// <summary>
	/// A strongly-typed resource class, for looking up localized strings, etc.
	/// </summary>
	internal class ErrorMessages
	{
		public const string ParametersInUse = "Cannot change parameters that are being used for a socket at the moment.";
		/// <summary>
		/// {0} is joined straight after "End" with no space. For example,
		/// string.Format(EndAlreadyCalled, "Read") gives "EndRead was already called for this
		/// operation."
		/// </summary>
		public const string EndAlreadyCalled = "End{0} was already called for this operation.";
		public const string OnlyStreamSockets = "Only stream sockets are supported.";
		public const string NonBlockingNotSupported = "Non-blocking sockets are not supported.";
		public const string OnlyTcpSockets = "Only TCP sockets are supported.";
		public const string CannotListenOnSecuredSocket = "Unable to listen on a secured socket.";
		public const string AlreadySecured = "Socket is already secured.";
		public const string NotSecured = "Socket has not been secured yet.";
		public const string NoAcceptedAuthorities = "Certificate policy set to request client certificate, but no accepted certificate authorities were specified.";
		public const string SessionAlreadyCached = "This session was already added into session cache.";
		public const string SecureCommunicationError = "An exception in secure communication has occurred.";
		/// <summary>
		/// The protocol-version texts down to UnsupportedProtocolVersion differ in which side they
		/// blame and in whether the version is not allowed, not enabled, not supported or higher
		/// than requested.
		/// </summary>
		public const string ProtocolNotAllowed = "TLS/SSL protocol version not specified or not allowed.";
		public const string ServerProtocolNotEnabled = "Server is trying to use a version of TLS/SSL protocol that is not enabled at the client.";
		public const string ServerProtocolNotSupported = "Server is trying to use a version of TLS/SSL protocol that is not supported by the client.";
		public const string ServerProtocolTooHigh = "Server is trying to use a higher version of the TLS/SSL protocol that requested by the client.";
		public const string ClientProtocolNotEnabled = "Client is trying to use a version of TLS/SSL protocol that is not enabled at the server.";
		public const string UnsupportedProtocolVersion = "Unsupported TLS/SSL protocol version.";
		public const string UnsupportedCipherSuite = "Unsupported cipher suite.";
		public const string UnsupportedMacAlgorithm = "Unsupported MAC algorithm.";
		public const string UnsupportedAlgorithm = "Unsupported algorithm.";
		public const string UnexpectedAlgorithm = "Unexpected algorithm.";
		public const string UnsupportedEntity = "Unsupported entity.";
		public const string UnsupportedKey = "Unsupported key.";
		public const string UnexpectedInput = "Unexpected input.";
		public const string RenegotiationFailure = "Secure renegotiation failure.";
		public const string ChangeCipherSpecMissing = "Received Finished, but the preceding ChangeCipherSpec was missing.";
		public const string UnknownHandshakeMessage = "Received unknown handshake message.";
		/// <summary>
		/// {0} goes before the word "message". For example, formatting with "ServerHello" gives
		/// "Invalid ServerHello message."
		/// </summary>
		public const string InvalidMessage = "Invalid {0} message.";
		public const string InvalidSessionId = "Message with invalid SessionID.";
		public const string InvalidFinished = "Invalid Finished verify data.";
		public const string NoSupportedCipher = "Client provided no supported cipher.";
		public const string AllCiphersDisabled = "All usable cipher suites have been disabled.";
		public const string ClientSsl2Only = "Client only supports the deprecated SSL 2.0 protocol";
		/// <summary>
		/// The inserted text is followed directly by the period. With "Alert" the result is
		/// "Received unexpected Alert."
		/// </summary>
		public const string ReceivedUnexpected = "Received unexpected {0}.";
		public const string UnencryptedApplicationData = "Received unencrypted application data.";
		public const string Ssl2MessageReceived = "Received unsupported and deprecated SSL 2.0 message.";
		public const string ClosedByRemote = "Connection was closed by the remote connection end.";
		public const string SocketClosed = "Socket was closed.";
		/// <summary>
		/// Uses the same End{0} pattern as EndAlreadyCalled. With "Write" the result reads "Invalid
		/// argument for EndWrite method."
		/// </summary>
		public const string InvalidEndArgument = "Invalid argument for End{0} method.";
		public const string VerifierException = "An exception occurred in certificate verifier.";
		public const string CertificateRequestHandlerException = "An exception occurred in certificate request handler.";
		/// <summary>
		/// The seven Certificate texts down to CertificateOtherProblem each name one reason the
		/// verifier rejected the server certificate. Only CertificateNameMismatch takes arguments.
		/// </summary>
		public const string CertificateBad = "Server certificate was rejected by the verifier because it is bad (certificate is corrupt, contains signatures that do not verify correctly, etc.)";
		public const string CertificateUnsupported = "Server certificate was rejected by the verifier because it is unsupported.";
		public const string CertificateRevoked = "Server certificate was rejected by the verifier because it is revoked.";
		public const string CertificateExpired = "Server certificate was rejected by the verifier because it has expired.";
		public const string CertificateUnknownAuthority = "Server certificate was rejected by the verifier because of an unknown certificate authority.";
		/// <summary>
		/// Takes two placeholders in a fixed order: {0} is the certificate's common name and {1} is
		/// the hostname. Passing them the other way round reverses the meaning of the message
		/// without any error.
		/// </summary>
		public const string CertificateNameMismatch = "Server certificate was rejected by the verifier because the certificate's common name '{0}' does not match the hostname '{1}'.";
		public const string CertificateOtherProblem = "Server certificate was rejected by the verifier because of other problem.";
		public const string RevocationCheckFailed = "Unable to perform revocation check of the server certificate.";
		public const string UnsupportedSignatureHash = "Server certificate signature uses a hash algorithm that is not supported on this platform.";
		/// <summary>
		/// {0} sits between "Received" and "from". Formatting with "Finished" gives "Received
		/// Finished from a client." ReceivedFromServer below works the same way for the other
		/// direction.
		/// </summary>
		public const string ReceivedFromClient = "Received {0} from a client.";
		public const string ReceivedFromServer = "Received {0} from a server.";
		public const string ServerCertificateMissing = "Received ServerHelloDone, but the certificate was not received from the server.";
		public const string UnexpectedAnonymousCertificate = "Received unexpected Certificate while negotiating anonymous cipher.";
		public const string HandshakeAlreadyPending = "Received ServerHelloDone, but another handshake is already pending.";
		public const string ServerKeyExchangeSignatureInvalid = "Unable to verify ServerKeyExchange signature.";
		public const string ServerKeyExchangeMissing = "ServerKeyExchange message was not sent by the server.";
		public const string InvalidExportKeyLength = "Invalid key length for exportable cipher.";
		public const string SilentUnprotectBusy = "Silent unprotect is not possible at the moment, because sending or receiving is in progress.";
		public const string OperationTimedOut = "The operation was not completed within the specified time limit.";
		public const string TimeoutOutOfRange = "Timeout is out of range of valid values.";
		public const string ChainEmpty = "The chain is empty.";
		public const string ChainNoPrivateKey = "The first certificate in the chain does not have an associated private key.";
		public const string UnsupportedSocketOperation = "The operation is not supported on the underlying socket type.";
		public const string WeakDiffieHellmanPrime = "Ephemeral Diffie-Hellman prime received from the server is considered weak.";
		public const string UnsupportedCurve = "Unsupported curve.";
		public const string ServerCertificateNoPrivateKey = "Server certificate with a private key not specified.";
		/// <summary>
		/// This private constructor is the only one, so no instance can be created outside the
		/// class. The texts are read through the type name, e.g. ErrorMessages.SocketClosed.
		/// </summary>
		private ErrorMessages() { }
	}
}
