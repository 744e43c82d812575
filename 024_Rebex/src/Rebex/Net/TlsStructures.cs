/*
 * Byte values for SSL/TLS alert levels, alert descriptions, record content types and handshake
 * message types, plus the connection's lifecycle states. The byte-backed enums carry the numbers
 * defined by the protocol specifications, so changing any value would break interoperability with
 * peers.
 */
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Rebex.Security.Cryptography;

namespace Rebex.Net
{
	#region underlying protocol structures

	internal enum AlertLevel : byte
	{
		Warning = 1,
		Fatal = 2,
	}

	/// <summary>
	/// Entries are grouped by meaning, not sorted by value; for example, DecodeError (50) is listed
	/// after InternalError (80).
	/// </summary>
	internal enum AlertDescription : byte
	{
		/* Alert Messages */
		CloseNotify = (byte)0,

		UnexpectedMessage = (byte)10,

		BadRecordMac = (byte)20,
		DecryptionFailed = (byte)21,
		RecordOverflow = (byte)22,

		DecompressionFailure = (byte)30,
		HandshakeFailure = (byte)40,
		NoCertificate = (byte)41,

		BadCertificate = (byte)42,
		UnsupportedCertificate = (byte)43,
		CertificateRevoked = (byte)44,
		CertificateExpired = (byte)45,
		CertificateUnknown = (byte)46,

		IllegalParameter = (byte)47,
		UnknownCa = (byte)48,
		AccessDenied = (byte)49,

		ProtocolVersion = (byte)70,
		InternalError = (byte)80,

		DecodeError = (byte)50,

		DecryptError = (byte)51,
		InsufficientSecurity = (byte)71,
		UserCanceled = (byte)90,

		ExportRestriction = (byte)60,
		NoRenegotiation = (byte)100,
	}

	internal enum ContentType : byte
	{
		ChangeCipherSpec = (byte)20,
		Alert = (byte)21,
		Handshake = (byte)22,
		ApplicationData = (byte)23,
	}


	internal enum HandshakeType : byte
	{
		HelloRequest = (byte)0,
		ClientHello = (byte)1,
		ServerHello = (byte)2,
		Certificate = (byte)11,
		ServerKeyExchange = (byte)12,
		CertificateRequest = (byte)13,
		ServerHelloDone = (byte)14,
		CertificateVerify = (byte)15,
		ClientKeyExchange = (byte)16,
		Finished = (byte)20,
	}

	#endregion

	#region other SSL/TLS structures

	/// <summary>
	/// Unlike the protocol enums above, this one is int-backed and describes local connection
	/// state.
	/// </summary>
	internal enum TlsConnectionState
	{
		Unsecured = 0,
		Negotiating = 1,
		Secure = 2,
		Closed = 3
	}
	#endregion
}
