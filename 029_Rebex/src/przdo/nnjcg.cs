/*
 * Holds the message texts used by the TLS/SSL socket layer. They cover socket state, protocol
 * version negotiation, cipher suites and algorithms, handshake order, certificate verification,
 * timeouts, extensions and concurrent operations. The members are compile-time constants and the
 * constructor is private, so the class only groups them and is never created. Several texts are
 * composite format strings with {0} placeholders, and ewtce has three, to be filled with
 * string.Format.
 */
using global::System;
using global::System.Buffers;
using global::System.Collections;
using global::System.Collections.Concurrent;
using global::System.Collections.Generic;
using global::System.Diagnostics;
using global::System.Globalization;
using global::System.IO;
using global::System.IO.Pipes;
using global::System.Linq;
using global::System.Net;
using global::System.Net.NetworkInformation;
using global::System.Net.Sockets;
using global::System.Reflection;
using global::System.Runtime.CompilerServices;
using global::System.Runtime.ExceptionServices;
using global::System.Runtime.InteropServices;
using global::System.Security.Cryptography;
using global::System.Security.Cryptography.X509Certificates;
using global::System.Text;
using global::System.Text.RegularExpressions;
using global::Rebex.Security.Certificates;
using Rebex;
using Rebex.Dns;
using Rebex.IO;
using Rebex.Net;
using Rebex.Net.Tls13;
#pragma warning disable CS0162, CS0219
#nullable disable

namespace przdo
{
	internal class nnjcg
	{
		/// <summary>
		/// Messages about the state of the socket and the session: parameters in use, unsupported
		/// socket kinds, securing twice or too early, and adding a session to the cache twice.
		/// </summary>
		public const string fngpl = "Cannot change parameters that are being used for a socket at the moment.";
		/// <summary>
		/// {0} is filled with an operation suffix; with "Receive" the text reads "EndReceive was
		/// already called for this operation."
		/// </summary>
		public const string xlxqo = "End{0} was already called for this operation.";
		public const string ikslh = "Only stream sockets are supported.";
		public const string fnagi = "Non-blocking sockets are not supported.";
		public const string vrevq = "Only TCP sockets are supported.";
		public const string fozgu = "Unable to listen on a secured socket.";
		public const string onrmn = "Socket is already secured.";
		public const string jcwgy = "Socket has not been secured yet.";
		public const string cgwdz = "This session was already added into session cache.";
		public const string fkqwv = "An exception in secure communication has occurred.";
		/// <summary>
		/// Messages about protocol version negotiation. Those mentioning "not enabled" cover a
		/// version the peer supports but that is turned off by configuration, while the "not
		/// supported" ones cover a version the peer cannot handle at all.
		/// </summary>
		public const string mfkga = "TLS/SSL protocol version not specified or not allowed.";
		public const string brbze = "Server is trying to use a version of TLS/SSL protocol that is not enabled at the client.";
		public const string nzhnp = "Server is trying to use a version of TLS/SSL protocol that is not supported by the client.";
		public const string xnqgc = "Server is trying to use a curve that is not supported by the client.";
		/// <summary>
		/// {0} names the protocol; cpcdg is the same message seen from the server side.
		/// </summary>
		public const string rqwxu = "Server is trying to use {0} protocol that is not enabled at the client.";
		public const string mvqwa = "Server is trying to use a higher version of the TLS/SSL protocol that requested by the client.";
		public const string gksxk = "Client is trying to use a version of TLS/SSL protocol that is not enabled at the server.";
		public const string cpcdg = "Client is trying to use {0} protocol that is not enabled at the server.";
		public const string kcdsj = "Unsupported TLS/SSL protocol version.";
		/// <summary>
		/// Messages about unsupported or unexpected cipher suites, MAC algorithms, other
		/// algorithms, entities, keys and input.
		/// </summary>
		public const string szopm = "Unsupported cipher suite.";
		public const string rwdny = "Unexpected cipher suite.";
		public const string cutwh = "Unsupported MAC algorithm.";
		public const string qbxmt = "Unsupported algorithm.";
		public const string kjkea = "Unexpected algorithm.";
		public const string gizsd = "Unsupported entity.";
		public const string oxjzw = "Unsupported key.";
		public const string eqwdl = "Unexpected input.";
		/// <summary>
		/// Messages for renegotiation that is rejected or fails, and for negotiation that fails in
		/// general.
		/// </summary>
		public const string awlrr = "Renegotiation rejected by the remote connection end.";
		public const string cxuuw = "Secure renegotiation failure.";
		public const string gsbee = "Negotiation failure.";
		public const string mdgpu = "Only PKCS #1 padding scheme is supported for client certificate authentication in TLS 1.2.";
		/// <summary>
		/// Messages about invalid or out-of-order handshake messages.
		/// </summary>
		public const string metik = "Received Finished, but the preceding ChangeCipherSpec was missing.";
		public const string kldrz = "Received unknown handshake message.";
		/// <summary>
		/// {0} takes a message name; with "ServerHello" it reads "Invalid ServerHello message."
		/// </summary>
		public const string lkunx = "Invalid {0} message.";
		public const string qolyp = "Message with invalid SessionID.";
		public const string tulaz = "Invalid Finished verify data.";
		public const string rnuue = "Client provided no supported cipher.";
		/// <summary>
		/// Messages for a configuration that leaves no cipher suite, named group or signature
		/// algorithm to offer.
		/// </summary>
		public const string jxqag = "All usable cipher suites have been disabled.";
		public const string ppege = "All usable named groups have been disabled.";
		public const string znnnq = "All usable signature algorithms have been disabled.";
		public const string afgcc = "Client only supports the deprecated SSL 2.0 protocol";
		/// <summary>
		/// {0} names whatever arrived that was not expected at that point.
		/// </summary>
		public const string ocjiz = "Received unexpected {0}.";
		public const string svbhd = "Received unencrypted application data.";
		public const string tfgpi = "Received unsupported and deprecated SSL 2.0 message.";
		/// <summary>
		/// Messages for a connection closed by the remote end and for a socket closed locally.
		/// </summary>
		public const string vkeql = "Connection was closed by the remote connection end.";
		public const string aztrz = "Socket was closed.";
		public const string cyvro = "Invalid argument for End{0} method.";
		/// <summary>
		/// Messages for exceptions raised inside the certificate verifier or the certificate
		/// request handler callbacks.
		/// </summary>
		public const string penxv = "An exception occurred in certificate verifier.";
		public const string gjaem = "An exception occurred in certificate request handler.";
		/// <summary>
		/// Certificate rejection messages; {0} is the leading word naming which certificate was
		/// rejected, and each text gives a different reason.
		/// </summary>
		public const string uunev = "{0} certificate was rejected by the verifier because it is bad (certificate is corrupt, contains signatures that do not verify correctly, etc.).";
		public const string tkgji = "{0} certificate was rejected by the verifier because of invalid key usage.";
		public const string jkkad = "{0} certificate was rejected by the verifier because it is unsupported.";
		public const string qmhvf = "{0} certificate was rejected by the verifier because it is revoked.";
		public const string wknlq = "{0} certificate was rejected by the verifier because it has expired.";
		public const string ibcbq = "{0} certificate was rejected by the verifier because of an unknown certificate authority.";
		/// <summary>
		/// {0} names the certificate, {1} is the common name found in the certificate and {2} is
		/// the host name it was compared with.
		/// </summary>
		public const string ewtce = "{0} certificate was rejected by the verifier because the certificate's common name '{1}' does not match the hostname '{2}'.";
		public const string vznvi = "{0} certificate was rejected by the verifier because of other problem.";
		/// <summary>
		/// Messages for a revocation check that could not be run and for a signature algorithm the
		/// platform cannot verify.
		/// </summary>
		public const string fqqqb = "Unable to perform revocation check of the {0} certificate.";
		public const string anpay = "{0} certificate signature algorithm is not supported on this platform.";
		/// <summary>
		/// Used when the common name cannot be checked because no target host name is known.
		/// </summary>
		public const string shckr = "Certificate's common name could not be verified because the target host name is unknown.";
		/// <summary>
		/// {0} is a message name that arrived from the wrong side of the connection; bmfhx is the
		/// same message for the server side.
		/// </summary>
		public const string ftoap = "Received {0} from a client.";
		public const string bmfhx = "Received {0} from a server.";
		/// <summary>
		/// Messages about ServerHelloDone, the server certificate and ServerKeyExchange arriving in
		/// the wrong order or failing.
		/// </summary>
		public const string zethi = "Received ServerHelloDone, but the certificate was not received from the server.";
		public const string iyith = "Received unexpected server certificate while negotiating anonymous cipher.";
		public const string mekup = "Received unsuitable server certificate.";
		public const string dptmd = "Received ServerHelloDone, but another handshake is already pending.";
		public const string gmeku = "Unable to verify ServerKeyExchange signature.";
		public const string tlbrx = "ServerKeyExchange message was not sent by the server.";
		public const string pmyba = "Invalid key length for exportable cipher.";
		/// <summary>
		/// Used when silent unprotect is requested while a send or receive is still running.
		/// </summary>
		public const string hyksd = "Silent unprotect is not possible at the moment, because sending or receiving is in progress.";
		/// <summary>
		/// Messages for an operation that ran out of time and for a timeout value outside the
		/// accepted range.
		/// </summary>
		public const string votkd = "The operation was not completed within the specified time limit.";
		public const string lqaer = "Timeout is out of range of valid values.";
		/// <summary>
		/// Messages about a certificate chain or server certificate that is missing, empty or has
		/// no private key.
		/// </summary>
		public const string esseb = "The chain is empty.";
		public const string wncal = "The first certificate in the chain does not have an associated private key.";
		public const string xpepw = "The operation is not supported on the underlying socket type.";
		/// <summary>
		/// Used when the ephemeral Diffie-Hellman prime received from the server is judged weak.
		/// </summary>
		public const string etmwv = "Ephemeral Diffie-Hellman prime received from the server is considered weak.";
		public const string vasud = "Unsupported curve.";
		public const string nnvzv = "Specified server certificate has no associated private key.";
		public const string ldlis = "Server certificate was not specified.";
		/// <summary>
		/// Messages for malformed extension data, including the ServerName and ALPN extensions.
		/// </summary>
		public const string tqkyg = "Invalid extension data.";
		public const string bsfme = "ClientHello.ServerName extension is invalid.";
		public const string zlrso = "ClientHello.ApplicationLayerProtocolNegotiation extension is invalid.";
		public const string bnfiu = "ServerHello.ApplicationLayerProtocolNegotiation extension is invalid.";
		/// <summary>
		/// Messages for a second Receive or Send started while one is still running.
		/// </summary>
		public const string wutam = "Another Receive operation is in progress.";
		public const string abpdz = "Another Send operation is in progress.";
		/// <summary>
		/// Messages for invalid CertificateStatus data and for errors while parsing an OCSP
		/// response.
		/// </summary>
		public const string yirzb = "Invalid CertificateStatus data.";
		public const string epceo = "An exception occured while parsing OCSP response.";
		/// <summary>
		/// Messages for operations that need TLS 1.3, or a server-side TLS 1.3 socket.
		/// </summary>
		public const string cimuz = "This operation requires TLS 1.3 or higher.";
		public const string bmvkd = "This operation requires server-side TLS 1.3 socket.";
		/// <summary>
		/// {0} names the certificate whose OCSP response was not accepted.
		/// </summary>
		public const string emudg = "{0} certificate was rejected by the verifier because the OCSP response is unacceptable.";

		private nnjcg()
		{
		}
	}
}
