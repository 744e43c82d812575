/*
 * Holds the fixed English texts for TLS socket and handshake errors as compile-time constants,
 * plus a parser that turns a signature-scheme name into a Tls12SignatureAlgorithm. Several texts
 * are composite format strings whose {0}, {1} and {2} slots must be filled before use, while the
 * rest are complete sentences. The parser ignores case and reports null, empty or unknown names as
 * an empty Optional instead of throwing, so each caller decides how to treat a name it does not
 * recognise.
 */
using System;
using Rebex.Utils.Functional;

namespace Rebex.Net {
	/// <summary>
	/// Class containing library's string constants.
	/// </summary>
	internal class TlsStrings {

		public const string ParametersInUse = "Cannot change parameters that are being used for a socket at the moment.";
		/// <summary>
		/// {0} receives the rest of the End method's name, so passing Receive yields "EndReceive
		/// was already called for this operation."
		/// </summary>
		public const string EndAlreadyCalled = "End{0} was already called for this operation.";
		public const string NotStreamSocket = "Only stream sockets are supported.";
		public const string NotBlockingSocket = "Non-blocking sockets are not supported.";
		public const string NotTcpSocket = "Only TCP sockets are supported.";
		public const string CannotListenOnSecured = "Unable to listen on a secured socket.";
		public const string AlreadySecured = "Socket is already secured.";
		public const string NotSecured = "Socket has not been secured yet.";
		public const string DuplicateSession = "This session was already added into session cache.";

		public const string AsynchronousOperationError = "An exception in secure communication has occurred.";
		public const string ProtocolNotSpecified = "TLS/SSL protocol version not specified or not allowed.";
		public const string ClientDisallowedProtocol = "Server is trying to use a version of TLS/SSL protocol that is not enabled at the client.";
		public const string ClientUnsupportedProtocol = "Server is trying to use a version of TLS/SSL protocol that is not supported by the client.";
		public const string ClientUnsupportedCurveId = "Server is trying to use a curve that is not supported by the client.";
		/// <summary>
		/// {0} goes before the word protocol, so passing TLS 1.0 reads "Server is trying to use TLS
		/// 1.0 protocol that is not enabled at the client." ServerDisallowedProtocolFormat takes
		/// the same argument.
		/// </summary>
		public const string ClientDisallowedProtocolFormat = "Server is trying to use {0} protocol that is not enabled at the client.";
		public const string ClientWrongProtocol = "Server is trying to use a higher version of the TLS/SSL protocol that requested by the client.";
		public const string ServerDisallowedProtocol = "Client is trying to use a version of TLS/SSL protocol that is not enabled at the server.";
		public const string ServerDisallowedProtocolFormat = "Client is trying to use {0} protocol that is not enabled at the server.";
		public const string UnsupportedProtocol = "Unsupported TLS/SSL protocol version.";
		public const string UnsupportedCipherSuite = "Unsupported cipher suite.";
		public const string UnexpectedCipherSuite = "Unexpected cipher suite.";
		public const string UnsupportedMacAlgorithm = "Unsupported MAC algorithm.";
		public const string UnsupportedAlgorithm = "Unsupported algorithm.";
		public const string UnexpectedAlgorithm = "Unexpected algorithm.";
		public const string UnsupportedEntity = "Unsupported entity.";
		public const string UnsupportedKey = "Unsupported key.";
		public const string UnexpectedInput = "Unexpected input.";
		public const string NoRenegotiation = "Renegotiation rejected by the remote connection end.";
		public const string SecureRenegotiationFailure = "Secure renegotiation failure.";
		public const string NegotiationFailure = "Negotiation failure.";
		public const string PkcsRequiredForTls12ClientCertificateAuth = "Only PKCS #1 padding scheme is supported for client certificate authentication in TLS 1.2.";
		public const string MissingVelranex = "Received Finished, but the preceding ChangeCipherSpec was missing.";
		public const string UnknownMessage = "Received unknown handshake message.";
		/// <summary>
		/// {0} is the message name, so passing Certificate gives "Invalid Certificate message."
		/// </summary>
		public const string InvalidMessage = "Invalid {0} message.";
		public const string InvalidSessionID = "Message with invalid SessionID.";
		public const string InvalidVerifyData = "Invalid Finished verify data.";
		public const string NoSupportedCipher = "Client provided no supported cipher.";
		public const string NoCipherSuites = "All usable cipher suites have been disabled.";
		public const string NoEllipticCurveNamedGroups = "All usable elliptic curves have been disabled.";
		public const string NoEllipticCurvesForNewTls = "TLS 1.3 requires elliptic curve cryptography, which needs a plugin on this platform. See https://www.vendor.example/kb/elliptic-curve-plugins/ for more information.";
		public const string NoSignatureAlgorithms = "All usable signature algorithms have been disabled.";
		public const string ClientSsl2Only = "Client only supports the deprecated SSL 2.0 protocol";
		/// <summary>
		/// This has the same single slot as InvalidMessage, so passing ServerHello yields "Received
		/// unexpected ServerHello."
		/// </summary>
		public const string UnexpectedMessage = "Received unexpected {0}.";
		public const string UnencryptedApplicationData = "Received unencrypted application data.";
		public const string UnsupportedSsl2Message = "Received unsupported and deprecated SSL 2.0 message.";
		public const string ConnectionClosed = "Connection was closed by the remote connection end.";
		public const string SocketClosed = "Socket was closed.";
		/// <summary>
		/// Built like EndAlreadyCalled: the argument completes the End method name.
		/// </summary>
		public const string InvalidEndArgument = "Invalid argument for End{0} method.";
		public const string CertificateVerifierError = "An exception occurred in certificate verifier.";
		public const string CertificateRequestHandlerError = "An exception occurred in certificate request handler.";

		/// <summary>
		/// In the Verifier texts {0} opens the sentence, so the argument is the word that qualifies
		/// certificate. For example, Server gives "Server certificate was rejected by the verifier
		/// because it is bad (...)".
		/// </summary>
		public const string VerifierBadCertificate = "{0} certificate was rejected by the verifier because it is bad (certificate is corrupt, contains signatures that do not verify correctly, etc.).";
		public const string VerifierInvalidKeyUsage = "{0} certificate was rejected by the verifier because of invalid key usage.";
		public const string VerifierUnsupportedCertificate = "{0} certificate was rejected by the verifier because it is unsupported.";
		public const string VerifierRevokedCertificate = "{0} certificate was rejected by the verifier because it is revoked.";
		public const string VerifierExpiredCertificate = "{0} certificate was rejected by the verifier because it has expired.";
		public const string VerifierUnknownAuthority = "{0} certificate was rejected by the verifier because of an unknown certificate authority.";
		/// <summary>
		/// This one needs three arguments in order: the qualifier, the certificate's common name
		/// and the host name. string.Format with fewer than three throws FormatException. With
		/// Client, alpha and beta it ends "common name 'alpha' does not match the hostname 'beta'."
		/// </summary>
		public const string VerifierCommonNameMismatch = "{0} certificate was rejected by the verifier because the certificate's common name '{1}' does not match the hostname '{2}'.";
		public const string VerifierOtherProblem = "{0} certificate was rejected by the verifier because of other problem.";
		/// <summary>
		/// Here {0} sits mid-sentence after "the", unlike the other Verifier texts where it starts
		/// the sentence.
		/// </summary>
		public const string VerifierRevocationCheckFailed = "Unable to perform revocation check of the {0} certificate.";
		public const string VerifierUnsupportedSignatureAlgorithm = "{0} certificate signature algorithm is not supported on this platform.";
		/// <summary>
		/// This verifier text has no slot and is used as written.
		/// </summary>
		public const string VerifierUnknownServerName = "Certificate's common name could not be verified because the target host name is unknown.";

		/// <summary>
		/// {0} names the received message; this pair and the next line tell which side sent a
		/// message of the wrong direction.
		/// </summary>
		public const string ServerMessageFromClient = "Received {0} from a client.";
		public const string ClientMessageFromServer = "Received {0} from a server.";
		public const string NoServerCertificate = "Received ServerHelloDone, but the certificate was not received from the server.";
		public const string UnexpectedServerCertificate = "Received unexpected server certificate while negotiating anonymous cipher.";
		public const string UnsuitableServerCertificate = "Received unsuitable server certificate.";
		public const string AnotherHandshakePending = "Received ServerHelloDone, but another handshake is already pending.";
		public const string CannotVerifyKeyExchangeSignature = "Unable to verify ServerKeyExchange signature.";
		public const string ServerKeyExchangeMissing = "ServerKeyExchange message was not sent by the server.";
		public const string InvalidKeyLengthForExportableCipher = "Invalid key length for exportable cipher.";
		public const string SilentUnprotectImpossible = "Silent unprotect is not possible at the moment, because sending or receiving is in progress.";
		public const string Timeout = "The operation was not completed within the specified time limit.";
		public const string ArgumentTimeoutOutOfRange = "Timeout is out of range of valid values.";
		public const string ArgumentEmptyChain = "The chain is empty.";
		public const string ArgumentChainWithoutPrivateKey = "The first certificate in the chain does not have an associated private key.";
		public const string UnsupportedOperationOnThisSocket = "The operation is not supported on the underlying socket type.";
		public const string WeakDiffieHellmanPrime = "Ephemeral Diffie-Hellman prime received from the server is considered weak.";
		public const string UnspportedCurve = "Unsupported curve.";
		public const string ServerCertificateHasNoPrivateKey = "Specified server certificate has no associated private key.";
		public const string ServerCertificateNotSpecified = "Server certificate was not specified.";
		public const string InvalidExtensionData = "Invalid extension data.";
		public const string SniExtensionInvalid = "ClientHello.ServerName extension is invalid.";
		public const string AlpnExtensionInvalid = "ClientHello.ApplicationLayerProtocolNegotiation extension is invalid.";
		public const string ServerHelloAlpnExtensionInvalid = "ServerHello.ApplicationLayerProtocolNegotiation extension is invalid.";

		/// <summary>
		/// These four texts have no slots and are complete as written.
		/// </summary>
		public const string COULD_NOT_START_SECOND_RECEIVE_OPERATION_ERROR = "Another Receive operation is in progress.";
		public const string COULD_NOT_START_SECOND_SEND_OPERATION_ERROR = "Another Send operation is in progress.";
		public const string UNSUPPORTED_SEND_SESSION_TICKET_ERROR = "This operation requires TLS 1.3 or higher.";
		public const string SEND_SESSION_TICKET_SUPPORTED_ONLY_ON_SERVER_ERROR = "This operation requires server-side TLS 1.3 socket.";

		/// <summary>
		/// The constructor is private, so no code outside the class can create an instance.
		/// </summary>
		private TlsStrings() {
		}
	}

	/// <summary>
	/// Holds no state; its only method depends on nothing but its argument.
	/// </summary>
	internal static class Tls12EnumHelper {
		public static Optional<Tls12SignatureAlgorithm> FromStringToTls12SignatureAlgorithm(string name) {
			// This check comes first because calling ToLowerInvariant on null would throw
			// NullReferenceException. Empty strings also return here rather than reaching the
			// switch.
			if (string.IsNullOrEmpty(name)) return Optional<Tls12SignatureAlgorithm>.None;

			// Lowercasing with the invariant culture makes the match ignore case independent of
			// the current culture, so RSA_PKCS1_SHA256 and rsa_pkcs1_sha256 both map to
			// RsaPkcs1Sha256. Nothing is trimmed, so a name with surrounding spaces falls through
			// to default.
			switch (name.ToLowerInvariant()) {
				case "rsa_pkcs1_sha256":
					// The enum value converts implicitly to Optional<Tls12SignatureAlgorithm>, so
					// each case returns a filled Optional.
					return Tls12SignatureAlgorithm.RsaPkcs1Sha256;

				case "rsa_pkcs1_sha384":
					return Tls12SignatureAlgorithm.RsaPkcs1Sha384;

				case "rsa_pkcs1_sha512":
					return Tls12SignatureAlgorithm.RsaPkcs1Sha512;

				case "ecdsa_secp256r1_sha256":
					return Tls12SignatureAlgorithm.EcdsaSecp256R1Sha256;

				case "ecdsa_secp384r1_sha384":
					return Tls12SignatureAlgorithm.EcdsaSecp384R1Sha384;

				case "ecdsa_secp521r1_sha512":
					return Tls12SignatureAlgorithm.EcdsaSecp521R1Sha512;

				// The EdDSA names carry no hash suffix and must match exactly.
				case "ed25519":
					return Tls12SignatureAlgorithm.Ed25519;

				case "ed448":
					return Tls12SignatureAlgorithm.Ed448;

				// The SHA-1 names are matched the same way as the others; this parser does not
				// filter them out.
				case "rsa_pkcs1_sha1":
					return Tls12SignatureAlgorithm.RsaPkcs1Sha1;

				case "ecdsa_sha1":
					return Tls12SignatureAlgorithm.EcdsaSha1;

				case "dsa_sha1":
					return Tls12SignatureAlgorithm.DsaSha1;

				// Any other text, such as a misspelling or rsa_pss_rsae_sha256, ends as None
				// rather than an exception.
				default:
					return Optional<Tls12SignatureAlgorithm>.None;
			}
		}
	}
}
