/*
 * Collects fixed English texts about TLS socket, handshake and certificate problems as string
 * constants; the private constructor prevents instantiation. Texts holding {0}, {1} or {2} are
 * composite format templates whose arguments the caller supplies.
 */
namespace idwzl
{
	internal class xbgvf
	{
		/// <summary>
		/// The socket setup and state texts, running through fcqwn and aggai, describe misuse of
		/// the socket rather than protocol failures.
		/// </summary>
		public const string ioszv = "Cannot change parameters that are being used for a socket at the moment.";
		/// <summary>
		/// {0} is appended directly after End, so a method name such as Read gives "EndRead was
		/// already called for this operation."; odckh uses the same pattern.
		/// </summary>
		public const string agats = "End{0} was already called for this operation.";
		public const string povim = "Only stream sockets are supported.";
		public const string mitmq = "Non-blocking sockets are not supported.";
		public const string nogtw = "Only TCP sockets are supported.";
		public const string oeswq = "Unable to listen on a secured socket.";
		public const string fcqwn = "Socket is already secured.";
		public const string aggai = "Socket has not been secured yet.";
		public const string kfpqc = "This session was already added into session cache.";
		public const string llqmp = "An exception in secure communication has occurred.";
		/// <summary>
		/// Version texts up to weurm cover versions that are unspecified, deprecated, unsupported
		/// or not enabled on one side.
		/// </summary>
		public const string vuozb = "TLS/SSL protocol version not specified or not allowed.";
		public const string qdlnp = "SSL 3.0 has been deprecated. Use AllowDeprecatedVersions option to enable it.";
		public const string bzdfa = "Server is trying to use a version of TLS/SSL protocol that is not supported by the client.";
		public const string edmyh = "Server is trying to use a curve that is not supported by the client.";
		/// <summary>
		/// {0} fills the slot before the word protocol and names the protocol being refused; stzvh
		/// below does the same for the other side.
		/// </summary>
		public const string vdefm = "Server is trying to use {0} protocol that is not enabled at the client.";
		public const string jrnug = "Server is trying to use a higher version of the TLS/SSL protocol that requested by the client.";
		public const string vfbfb = "Client is trying to use a version of TLS/SSL protocol that is not enabled at the server.";
		public const string stzvh = "Client is trying to use {0} protocol that is not enabled at the server.";
		public const string dktfc = "Client is trying to use a version of TLS/SSL protocol that is not supported by the server.";
		public const string weurm = "Unsupported TLS/SSL protocol version.";
		/// <summary>
		/// Unsupported and Unexpected variants are separate constants, so callers choose the
		/// wording for each case.
		/// </summary>
		public const string znxyu = "Unsupported cipher suite.";
		public const string zrezg = "Unexpected cipher suite.";
		public const string ojply = "Unsupported MAC algorithm.";
		public const string ehpit = "Unsupported algorithm.";
		public const string flftk = "Unexpected algorithm.";
		public const string atarp = "Unsupported entity.";
		public const string divwj = "Unsupported key.";
		public const string cktum = "Unexpected input.";
		public const string rjrmc = "Renegotiation rejected by the remote connection end.";
		public const string xirku = "Secure renegotiation failure.";
		public const string klirl = "Negotiation failure.";
		public const string mxbjg = "Only PKCS #1 padding scheme is supported for client certificate authentication in TLS 1.2.";
		/// <summary>
		/// Handshake message texts; jdjxy takes the message name, so Finished gives "Invalid
		/// Finished message."
		/// </summary>
		public const string haccj = "Received Finished, but the preceding ChangeCipherSpec was missing.";
		public const string qbmay = "Received unknown handshake message.";
		public const string jdjxy = "Invalid {0} message.";
		public const string tqbgn = "Message with invalid SessionID.";
		public const string ttgry = "Invalid Finished verify data.";
		/// <summary>
		/// Texts for cases where no usable cipher suite, named group or signature algorithm
		/// remains, or where the client offers only one protocol version.
		/// </summary>
		public const string aubxm = "Client provided no supported cipher.";
		public const string bajaq = "All usable cipher suites have been disabled.";
		public const string infdv = "Unable to use TLS 1.3. No usable named groups are available.";
		public const string jyorp = "All usable signature algorithms have been disabled.";
		public const string ccveu = "Client only supports TLS 1.3 protocol.";
		public const string ugsok = "Client only supports the deprecated SSL 2.0 protocol";
		/// <summary>
		/// {0} is whatever was received, for example a message name.
		/// </summary>
		public const string piahk = "Received unexpected {0}.";
		public const string hxuxe = "Received unencrypted application data.";
		public const string mbxqx = "Received unsupported and deprecated SSL 2.0 message.";
		public const string xqngk = "Connection was closed by the remote connection end.";
		public const string qkljq = "Socket was closed.";
		public const string odckh = "Invalid argument for End{0} method.";
		/// <summary>
		/// In the rejected-certificate group, {0} is the word placed before "certificate", and each
		/// text names one reason.
		/// </summary>
		public const string pjqln = "An exception occurred in certificate verifier.";
		public const string qmlpw = "An exception occurred in certificate request handler.";
		public const string wedbw = "{0} certificate was rejected by the verifier because it is bad (certificate is corrupt, contains signatures that do not verify correctly, etc.).";
		public const string sulqi = "{0} certificate was rejected by the verifier because of invalid key usage.";
		public const string kiekh = "{0} certificate was rejected by the verifier because it is unsupported.";
		public const string htizn = "{0} certificate was rejected by the verifier because it is revoked.";
		public const string cwrqx = "{0} certificate was rejected by the verifier because it has expired.";
		public const string ezflq = "{0} certificate was rejected by the verifier because of an unknown certificate authority.";
		/// <summary>
		/// Takes three arguments: {0} is the word before "certificate", {1} the certificate's
		/// common name and {2} the expected hostname. Passing fewer makes the formatting throw a
		/// FormatException.
		/// </summary>
		public const string laifm = "{0} certificate was rejected by the verifier because the certificate's common name '{1}' does not match the hostname '{2}'.";
		public const string nashs = "{0} certificate was rejected by the verifier because of other problem.";
		public const string hkgsk = "Unable to perform revocation check of the {0} certificate.";
		public const string iskht = "{0} certificate signature algorithm is not supported on this platform.";
		public const string jjvts = "Certificate's common name could not be verified because the target host name is unknown.";
		/// <summary>
		/// kypim and qaiju take a message name and differ only in which end sent it.
		/// </summary>
		public const string kypim = "Received {0} from a client.";
		public const string qaiju = "Received {0} from a server.";
		public const string agyqd = "Received ServerHelloDone, but the certificate was not received from the server.";
		public const string znuty = "Received unexpected server certificate while negotiating anonymous cipher.";
		public const string frifb = "Received unsuitable server certificate.";
		public const string avrny = "Received ServerHelloDone, but another handshake is already pending.";
		public const string zsrxu = "Unable to verify ServerKeyExchange signature.";
		public const string xjlmu = "ServerKeyExchange message was not sent by the server.";
		public const string maxge = "Invalid key length for exportable cipher.";
		/// <summary>
		/// Timing texts: holmj is for an elapsed time limit and lnvyh for a timeout value outside
		/// the allowed range.
		/// </summary>
		public const string seavf = "Silent unprotect is not possible at the moment, because sending or receiving is in progress.";
		public const string holmj = "The operation was not completed within the specified time limit.";
		public const string lnvyh = "Timeout is out of range of valid values.";
		/// <summary>
		/// vigwp and lhejr concern the certificate chain passed in, while ikrco and rplaf concern
		/// the server's own certificate.
		/// </summary>
		public const string vigwp = "The chain is empty.";
		public const string lhejr = "The first certificate in the chain does not have an associated private key.";
		public const string nvmah = "The operation is not supported on the underlying socket type.";
		public const string oywhi = "Ephemeral Diffie-Hellman prime received from the server is considered weak.";
		public const string tjchl = "Unsupported curve.";
		public const string ikrco = "Specified server certificate has no associated private key.";
		public const string rplaf = "Server certificate was not specified.";
		/// <summary>
		/// Extension parsing texts; the ApplicationLayerProtocolNegotiation ones name the hello
		/// message, ClientHello or ServerHello, that carried the bad extension.
		/// </summary>
		public const string rkhky = "Invalid extension data.";
		public const string fptgg = "ClientHello.ServerName extension is invalid.";
		public const string pgqzw = "ClientHello.ApplicationLayerProtocolNegotiation extension is invalid.";
		public const string tdxbt = "ServerHello.ApplicationLayerProtocolNegotiation extension is invalid.";
		/// <summary>
		/// These texts report a Receive or Send started while another of the same kind is running.
		/// </summary>
		public const string bbsmh = "Another Receive operation is in progress.";
		public const string xtkmq = "Another Send operation is in progress.";
		/// <summary>
		/// OCSP texts: rhcst is for malformed CertificateStatus data, hxusf for a parse exception,
		/// and xzgxy below for a response the verifier does not accept.
		/// </summary>
		public const string rhcst = "Invalid CertificateStatus data.";
		public const string hxusf = "An exception occured while parsing OCSP response.";
		/// <summary>
		/// TLS 1.3-only operations: kgiys needs any TLS 1.3 socket, and xlauo needs a server-side
		/// one.
		/// </summary>
		public const string kgiys = "This operation requires TLS 1.3 or higher.";
		public const string xlauo = "This operation requires server-side TLS 1.3 socket.";
		public const string xzgxy = "{0} certificate was rejected by the verifier because the OCSP response is unacceptable.";

		private xbgvf()
		{
		}
	}
}
