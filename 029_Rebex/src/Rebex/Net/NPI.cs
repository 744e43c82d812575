/*
 * Collects fixed English texts used as socket and TLS error messages, each stored as a public
 * const string. Because they are const, each text is copied into every use at compile time.
 * Several texts are composite format strings and need arguments before display: B, XB, TB, RB, GW
 * and IW take one, and DB takes two.
 */
namespace Rebex.Net
{
	using System.Net.Sockets;
	using System.Resources;
	using System.Threading;

    internal class NPI
    {
		/// <summary>
		/// Q through N report invalid socket use: changing parameters in use, a repeated End call,
		/// and unsupported socket kinds.
		/// </summary>
		public const string Q = "Cannot change parameters that are being used for a socket at the moment.";
		public const string B = "End{0} was already called for this operation.";
		public const string W = "Only stream sockets are supported.";
		public const string I = "Non-blocking sockets are not supported.";
		public const string L = "Only TCP sockets are supported.";
		public const string N = "Unable to listen on a secured socket.";
		/// <summary>
		/// V and U cover the secured state of a socket, while M and A cover certificate policy
		/// setup and session cache misuse.
		/// </summary>
		public const string V = "Socket is already secured.";
		public const string U = "Socket has not been secured yet.";
		public const string M = "Certificate policy set to request client certificate, but no accepted certificate authorities were specified.";
		public const string A = "This session was already added into session cache.";
		public const string T = "An exception in secure communication has occurred.";
		/// <summary>
		/// O through D report protocol version mismatches between what was requested, enabled and
		/// supported.
		/// </summary>
		public const string O = "TLS/SSL protocol version not specified or not allowed.";
		public const string R = "Server is trying to use a version of TLS/SSL protocol that is not enabled at the client.";
		public const string J = "Server is trying to use a version of TLS/SSL protocol that is not supported by the client.";
		public const string Z = "Server is trying to use a higher version of the TLS/SSL protocol that requested by the client.";
		public const string C = "Disallowed TLS/SSL protocol version.";
		public const string D = "Unsupported TLS/SSL protocol version.";
		/// <summary>
		/// QB through IB name an unsupported or unexpected algorithm or entity.
		/// </summary>
		public const string QB = "Unsupported cipher suite.";
		public const string BB = "Unsupported MAC algorithm.";
		public const string WB = "Unsupported algorithm.";
		public const string GB = "Unexpected algorithm.";
		public const string IB = "Unsupported entity.";
		/// <summary>
		/// LB through EB report handshake and record problems; XB and TB take one argument at {0}.
		/// </summary>
		public const string LB = "Received Finished, but the preceding ChangeCipherSpec was missing.";
		public const string NB = "Received unknown handshake message.";
		public const string XB = "Invalid {0} message.";
		public const string VB = "Message with invalid SessionID.";
		public const string UB = "Invalid Finished verify data.";
		public const string MB = "Client provided no supported cipher.";
		public const string AB = "Client only supports the deprecated SSL 2.0 protocol";
		public const string TB = "Received unexpected {0}.";
		public const string FB = "Received unencrypted application data.";
		public const string EB = "Received unsupported and deprecated SSL 2.0 message.";
		public const string OB = "Connection was closed by the remote connection end.";
		public const string SB = "Socket was closed.";
		/// <summary>
		/// RB, like B, appends its argument directly after End, with no space between.
		/// </summary>
		public const string RB = "Invalid argument for End{0} method.";
		public const string JB = "An exception occurred in certificate verifier.";
		public const string KB = "An exception occurred in certificate request handler.";
		/// <summary>
		/// YB through QW give one rejection reason each for a server certificate; DB's arguments
		/// are the common name first, then the hostname, in the order the text uses them.
		/// </summary>
		public const string YB = "Server certificate was rejected by the verifier because it is bad.";
		public const string ZB = "Server certificate was rejected by the verifier because it is unsupported.";
		public const string HB = "Server certificate was rejected by the verifier because it is revoked.";
		public const string PB = "Server certificate was rejected by the verifier because it has expired.";
		public const string CB = "Server certificate was rejected by the verifier because of an unknown certificate authority.";
		public const string DB = "Server certificate was rejected by the verifier because the certificate's common name '{0}' does not match the hostname '{1}'.";
		public const string QW = "Server certificate was rejected by the verifier because of other problem.";
		public const string BW = "Unable to perform revocation check of the server certificate.";
		public const string WW = "Server certificate signature uses a hash algorithm that is not supported on this platform.";
		/// <summary>
		/// GW and IW take the same single argument and differ only in whether it came from a client
		/// or a server.
		/// </summary>
		public const string GW = "Received {0} from a client.";
		public const string IW = "Received {0} from a server.";
		public const string LW = "Received ServerHelloDone, but the certificate was not received from the server.";
		public const string NW = "Received unexpected Certificate while negotiating anonymous cipher.";
		public const string XW = "Received ServerHelloDone, but another handshake is already pending.";
		public const string VW = "Unable to verify ServerKeyExchange signature.";
		public const string UW = "ServerKeyExchange message was not sent by the server.";
		public const string MW = "Invalid key length for exportable cipher.";
		public const string AW = "Silent unprotect is not possible at the moment, because sending or receiving is in progress.";
		/// <summary>
		/// TW and FW cover timeouts; EW and OW cover a certificate chain that is empty or whose
		/// first certificate lacks a private key.
		/// </summary>
		public const string TW = "The operation was not completed within the specified time limit.";
		public const string FW = "Timeout is out of range of valid values.";
		public const string EW = "The chain is empty.";
		public const string OW = "The first certificate in the chain does not have an associated private key.";
		public const string SW = "The operation is not supported on the undelying socket type.";
		public const string RW = "Ephemeral Diffie-Hellman prime received from the server is considered weak.";
		
		/// <summary>
		/// Private, so no instance can be made outside this class; all members are const and need
		/// no instance.
		/// </summary>
		private NPI() 
		{
		}
	}
}
