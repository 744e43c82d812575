/*
 * Holds the texts of the TLS/SSL error messages as compile-time constants, to be used as exception
 * messages or as format strings. They cover misuse of the socket, protocol and cipher negotiation,
 * handshake message order, certificate verification, remote alerts and timeouts. A few texts
 * contain {0} or {1} placeholders, so they must be passed through string.Format with the matching
 * number of arguments. The private constructor means the class is used only through its constants.
 */
using System.Resources;
using System.Threading;

namespace Rebex.Net
{
	/// <exclude/>
	internal class TlsStrings
	{
		/// <summary>
		/// EndAlreadyCalled and InvalidEndArgument take the rest of a method name: formatting
		/// "End{0}" with "Receive" gives "EndReceive". InvalidMessage, UnexpectedMessage,
		/// ServerMessageFromClient and ClientMessageFromServer take a message name, RemoteError
		/// takes the reported error, and VerifierCommonNameMismatch takes two arguments, first the
		/// certificate's common name and then the host name. The other texts have no placeholders
		/// and are used as they are. Because these are const fields, their values are copied into
		/// the code that uses them when it is compiled, so a changed text shows up only after that
		/// code is compiled again.
		/// </summary>
		public const string
			ParametersInUse = "Cannot change parameters that are being used for a socket at the moment.",
			EndAlreadyCalled = "End{0} was already called for this operation.",
			NotStreamSocket = "Only stream sockets are supported.",
			NotBlockingSocket = "Non-blocking sockets are not supported.",
			NotTcpSocket = "Only TCP sockets are supported.",
			CannotListenOnSecured = "Unable to listen on a secured socket.",
			AlreadySecured = "Socket is already secured.",
			NotSecured = "Socket has not been secured yet.",
			EmptyAuthorityList = "Certificate policy set to request client certificate, but no accepted certificate authorities were specified.",
			DuplicateSession = "This session was already added into session cache.",
			InvalidSessionObject = "The session cache contains an invalid object.",
			AsynchronousOperationError = "An exception in secure communication has occured.",

			DisallowedProtocol = "Disallowed TLS/SSL protocol version.",
			UnsupportedProtocol = "Unsupported TLS/SSL protocol version.",
			UnsupportedCipherSuite = "Unsupported cipher suite.",
			UnsupportedMacAlgorithm = "Unsupported MAC algorithm.",
			UnsupportedEntity = "Unsupported entity.",
			ProtocolNotSpecified = "At least one of available TLS/SSL protocol versions must be specified.",
			CipherSuiteNotSpecified = "At least one of available TLS/SSL cipher suites must be specified.",
			MissingVelranex = "Received Finished, but the preceeding ChangeCipherSpec was missing.",
			UnknownMessage = "Received unknown handshake message.",
			InvalidMessage = "Invalid {0} message.",
			InvalidSessionID = "Message with invalid SessionID.",
			InvalidVerifyData = "Invalid Finished verify data.",
			NoSupportedCipher = "Client provided no supported cipher.",
			ClientSsl2Only = "Client only supports the deprecated SSL 2.0 protocol",
			UnexpectedMessage = "Received unexpected {0}.",
			UnencryptedApplicationData = "Received unencrypted application data.",
			UnsupportedSsl2Message = "Received unsupported and deprecated SSL 2.0 message.",
			ConnectionClosed = "Secure connection was closed by the remote connection end.",
			SocketClosed = "Socket was closed.",
			InvalidEndArgument = "Invalid argument for End{0} method.",

			CertificateVerifierError = "An exception occured in certificate verifier.",
			CertificateRequestHandlerError = "An exception occured in certificate request handler.",

			VerifierBadCertificate = "Server certificate was rejected by the verifier because it is bad.",
			VerifierUnsupportedCertificate = "Server certificate was rejected by the verifier because it is unsupported.",
			VerifierRevokedCertificate = "Server certificate was rejected by the verifier because it is revoked.",
			VerifierExpiredCertificate = "Server certificate was rejected by the verifier because it has expired.",
			VerifierUnknownAuthority = "Server certificate was rejected by the verifier because of an unknown certificate authority.",
			VerifierCommonNameMismatch = "Server certificate was rejected by the verifier because the certificate's common name '{0}' does not match the hostname '{1}'.",
			VerifierOtherProblem = "Server certificate was rejected by the verifier because of other problem.",
			ServerMessageFromClient = "Received {0} from a client.",
			ClientMessageFromServer = "Received {0} from a server.",
			NoServerCertificate = "Received ServerHelloDone, but the certificate was not received from the server.",
			UnexpectedServerCertificate = "Received unexpected Certificate while negotiating anonymous cipher.",
			AnotherHandshakePending = "Received ServerHelloDone, but another handshake is already pending.",
			CannotVerifyKeyExchangeSignature = "Unable to verify ServerKeyExchange signature.",
			RemoteError = "Fatal error '{0}' has been reported by the remote connection end.",
			ServerKeyExchangeMissing = "ServerKeyExchange message was not sent by the server.",
			InvalidKeyLengthForExportableCipher = "Invalid key length for exportable cipher.",
			
			SilentUnprotectImpossible = "Silent unprotect is not possible at the moment, because sending or receiving is in progress.",
			
			Timeout = "The operation was not completed within the specified time limit.",
			ArgumentTimeoutOutOfRange = "Timeout is out of range of valid values.";

		/// <summary>
		/// This second group of texts covers argument checks on certificate chains: an empty chain,
		/// and a first certificate without a private key. It also covers an operation that the
		/// underlying socket type cannot perform. None of these texts contain placeholders.
		/// </summary>
		public const string
			ArgumentEmptyChain = "The chain is empty.",
			ArgumentChainWithoutPrivateKey = "The first certificate in the chain does not have an associated private key.",
			UnsupportedOperationOnThisSocket = "The operation is not supported on the undelying socket type.";

		/// <summary>
		/// The constructor is private so that no instance is ever created.
		/// </summary>
		private TlsStrings()
		{
		}
	}
}
