/*
 * Holds the English texts of the TLS/SSL socket layer's errors as compile-time constants. They
 * cover socket usage, protocol version and cipher negotiation, handshake messages, certificate
 * verification, timeouts and concurrent operations. Texts containing {0}, {1} or {2} are composite
 * format strings and need that many arguments. The rest are complete as written. Because they are
 * const, each text is embedded in the code that uses it when that code is compiled.
 */
namespace NetworkingInternals
{
	internal class TlsMessages
	{
		public const string SocketParametersInUse = "Cannot change parameters that are being used for a socket at the moment.";

		/// <summary>
		/// {0} completes the method name after "End". Formatting with "Receive" gives "EndReceive
		/// was already called for this operation."
		/// </summary>
		public const string EndAlreadyCalled = "End{0} was already called for this operation.";

		public const string OnlyStreamSockets = "Only stream sockets are supported.";

		public const string NonBlockingNotSupported = "Non-blocking sockets are not supported.";

		public const string OnlyTcpSockets = "Only TCP sockets are supported.";

		public const string CannotListenOnSecuredSocket = "Unable to listen on a secured socket.";

		public const string SocketAlreadySecured = "Socket is already secured.";

		public const string SocketNotSecured = "Socket has not been secured yet.";

		public const string SessionAlreadyCached = "This session was already added into session cache.";

		public const string SecureCommunicationException = "An exception in secure communication has occurred.";

		/// <summary>
		/// One text serves two cases: no version given and a version given but not allowed.
		/// </summary>
		public const string ProtocolVersionNotAllowed = "TLS/SSL protocol version not specified or not allowed.";

		/// <summary>
		/// Names an option by its identifier, so this text must match that option's actual name.
		/// </summary>
		public const string Ssl30Deprecated = "SSL 3.0 has been deprecated. Use AllowDeprecatedVersions option to enable it.";

		public const string ServerVersionNotSupported = "Server is trying to use a version of TLS/SSL protocol that is not supported by the client.";

		public const string ServerCurveNotSupported = "Server is trying to use a curve that is not supported by the client.";

		/// <summary>
		/// {0} is the protocol name placed before "protocol". Formatting with "TLS 1.3" gives
		/// "Server is trying to use TLS 1.3 protocol that is not enabled at the client."
		/// </summary>
		public const string ServerProtocolNotEnabled = "Server is trying to use {0} protocol that is not enabled at the client.";

		public const string ServerVersionHigherThanRequested = "Server is trying to use a higher version of the TLS/SSL protocol that requested by the client.";

		public const string ClientVersionNotEnabled = "Client is trying to use a version of TLS/SSL protocol that is not enabled at the server.";

		/// <summary>
		/// Mirrors ServerProtocolNotEnabled for the server side and takes one argument in the same
		/// position.
		/// </summary>
		public const string ClientProtocolNotEnabled = "Client is trying to use {0} protocol that is not enabled at the server.";

		public const string ClientVersionNotSupported = "Client is trying to use a version of TLS/SSL protocol that is not supported by the server.";

		public const string UnsupportedProtocolVersion = "Unsupported TLS/SSL protocol version.";

		public const string UnsupportedCipherSuite = "Unsupported cipher suite.";

		public const string UnexpectedCipherSuite = "Unexpected cipher suite.";

		public const string UnsupportedMacAlgorithm = "Unsupported MAC algorithm.";

		public const string UnsupportedAlgorithm = "Unsupported algorithm.";

		public const string UnexpectedAlgorithm = "Unexpected algorithm.";

		public const string UnsupportedEntity = "Unsupported entity.";

		public const string UnsupportedKey = "Unsupported key.";

		public const string UnexpectedInput = "Unexpected input.";

		public const string RenegotiationRejected = "Renegotiation rejected by the remote connection end.";

		public const string SecureRenegotiationFailure = "Secure renegotiation failure.";

		public const string NegotiationFailure = "Negotiation failure.";

		public const string OnlyPkcs1Padding = "Only PKCS #1 padding scheme is supported for client certificate authentication in TLS 1.2.";

		public const string MissingChangeCipherSpec = "Received Finished, but the preceding ChangeCipherSpec was missing.";

		public const string UnknownHandshakeMessage = "Received unknown handshake message.";

		/// <summary>
		/// {0} is the message name. Formatting with "ServerHello" gives "Invalid ServerHello
		/// message."
		/// </summary>
		public const string InvalidMessage = "Invalid {0} message.";

		public const string InvalidSessionId = "Message with invalid SessionID.";

		public const string InvalidFinishedVerifyData = "Invalid Finished verify data.";

		public const string NoSupportedCipher = "Client provided no supported cipher.";

		public const string AllCipherSuitesDisabled = "All usable cipher suites have been disabled.";

		/// <summary>
		/// This is the only negotiation text that names TLS 1.3 and a missing named group together.
		/// </summary>
		public const string NoUsableNamedGroups = "Unable to use TLS 1.3. No usable named groups are available.";

		public const string AllSignatureAlgorithmsDisabled = "All usable signature algorithms have been disabled.";

		public const string ClientOnlySupportsTls13 = "Client only supports TLS 1.3 protocol.";

		public const string ClientOnlySupportsSsl20 = "Client only supports the deprecated SSL 2.0 protocol";

		/// <summary>
		/// {0} is whatever was received unexpectedly, inserted before the final period.
		/// </summary>
		public const string ReceivedUnexpected = "Received unexpected {0}.";

		public const string UnencryptedApplicationData = "Received unencrypted application data.";

		public const string Ssl20MessageReceived = "Received unsupported and deprecated SSL 2.0 message.";

		public const string ClosedByRemoteEnd = "Connection was closed by the remote connection end.";

		public const string SocketClosed = "Socket was closed.";

		/// <summary>
		/// Takes the same suffix argument as EndAlreadyCalled. Formatting with "Send" gives
		/// "Invalid argument for EndSend method."
		/// </summary>
		public const string InvalidEndArgument = "Invalid argument for End{0} method.";

		public const string CertificateVerifierException = "An exception occurred in certificate verifier.";

		public const string CertificateRequestHandlerException = "An exception occurred in certificate request handler.";

		/// <summary>
		/// The certificate rejection texts from here on take the word placed before "certificate"
		/// as {0}. Formatting with "Server" gives "Server certificate was rejected by the verifier
		/// because it is bad (...)".
		/// </summary>
		public const string CertificateBad = "{0} certificate was rejected by the verifier because it is bad (certificate is corrupt, contains signatures that do not verify correctly, etc.).";

		public const string CertificateInvalidKeyUsage = "{0} certificate was rejected by the verifier because of invalid key usage.";

		public const string CertificateUnsupported = "{0} certificate was rejected by the verifier because it is unsupported.";

		public const string CertificateRevoked = "{0} certificate was rejected by the verifier because it is revoked.";

		public const string CertificateExpired = "{0} certificate was rejected by the verifier because it has expired.";

		public const string CertificateUnknownAuthority = "{0} certificate was rejected by the verifier because of an unknown certificate authority.";

		/// <summary>
		/// This text needs three arguments: {0} goes before "certificate", {1} is the certificate's
		/// common name and {2} is the host name. Passing fewer makes String.Format throw
		/// FormatException.
		/// </summary>
		public const string CertificateCommonNameMismatch = "{0} certificate was rejected by the verifier because the certificate's common name '{1}' does not match the hostname '{2}'.";

		public const string CertificateOtherProblem = "{0} certificate was rejected by the verifier because of other problem.";

		/// <summary>
		/// {0} goes before "certificate", near the end of the sentence, not at its start.
		/// </summary>
		public const string RevocationCheckFailed = "Unable to perform revocation check of the {0} certificate.";

		public const string CertificateSignatureAlgorithmNotSupported = "{0} certificate signature algorithm is not supported on this platform.";

		/// <summary>
		/// Has no placeholder and states only why the name check could not be done.
		/// </summary>
		public const string TargetHostNameUnknown = "Certificate's common name could not be verified because the target host name is unknown.";

		/// <summary>
		/// {0} is the item received. Formatting with "ServerHello" gives "Received ServerHello from
		/// a client."
		/// </summary>
		public const string ReceivedFromClient = "Received {0} from a client.";

		public const string ReceivedFromServer = "Received {0} from a server.";

		public const string ServerCertificateMissing = "Received ServerHelloDone, but the certificate was not received from the server.";

		public const string UnexpectedServerCertificate = "Received unexpected server certificate while negotiating anonymous cipher.";

		public const string UnsuitableServerCertificate = "Received unsuitable server certificate.";

		public const string HandshakeAlreadyPending = "Received ServerHelloDone, but another handshake is already pending.";

		public const string ServerKeyExchangeSignatureInvalid = "Unable to verify ServerKeyExchange signature.";

		public const string ServerKeyExchangeMissing = "ServerKeyExchange message was not sent by the server.";

		public const string InvalidExportableKeyLength = "Invalid key length for exportable cipher.";

		/// <summary>
		/// Applies while sending or receiving is in progress, as the sentence itself says.
		/// </summary>
		public const string SilentUnprotectNotPossible = "Silent unprotect is not possible at the moment, because sending or receiving is in progress.";

		public const string OperationTimedOut = "The operation was not completed within the specified time limit.";

		/// <summary>
		/// Has no placeholder, so it does not state the value that was out of range or the allowed
		/// range.
		/// </summary>
		public const string TimeoutOutOfRange = "Timeout is out of range of valid values.";

		public const string ChainEmpty = "The chain is empty.";

		/// <summary>
		/// Concerns only the first certificate of the chain; any later certificates are not
		/// mentioned.
		/// </summary>
		public const string ChainMissingPrivateKey = "The first certificate in the chain does not have an associated private key.";

		public const string OperationNotSupportedOnSocket = "The operation is not supported on the underlying socket type.";

		public const string WeakDiffieHellmanPrime = "Ephemeral Diffie-Hellman prime received from the server is considered weak.";

		public const string UnsupportedCurve = "Unsupported curve.";

		public const string ServerCertificateNoPrivateKey = "Specified server certificate has no associated private key.";

		public const string ServerCertificateNotSpecified = "Server certificate was not specified.";

		public const string InvalidExtensionData = "Invalid extension data.";

		public const string InvalidServerNameExtension = "ClientHello.ServerName extension is invalid.";
		
		public const string InvalidClientAlpnExtension = "ClientHello.ApplicationLayerProtocolNegotiation extension is invalid.";

		public const string InvalidServerAlpnExtension = "ServerHello.ApplicationLayerProtocolNegotiation extension is invalid.";

		/// <summary>
		/// Together with SendInProgress, covers the case where a second operation of the same kind
		/// starts while the first is still running.
		/// </summary>
		public const string ReceiveInProgress = "Another Receive operation is in progress.";

		public const string SendInProgress = "Another Send operation is in progress.";

		public const string InvalidCertificateStatus = "Invalid CertificateStatus data.";

		public const string OcspParsingException = "An exception occured while parsing OCSP response.";

		public const string RequiresTls13 = "This operation requires TLS 1.3 or higher.";

		public const string RequiresServerTls13 = "This operation requires server-side TLS 1.3 socket.";

		/// <summary>
		/// Takes the same single argument as the other certificate rejection texts, before
		/// "certificate".
		/// </summary>
		public const string CertificateOcspUnacceptable = "{0} certificate was rejected by the verifier because the OCSP response is unacceptable.";

		/// <summary>
		/// The private constructor keeps the class from being instantiated, so the texts are
		/// reached only through the type name.
		/// </summary>
		private TlsMessages()
		{
		}
	}
}
