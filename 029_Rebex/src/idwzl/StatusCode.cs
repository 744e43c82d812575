/*
 * Status codes: small values mark an operation's progress, and larger ones are error codes grouped
 * by their high bits.
 */
using Rebex;

namespace idwzl
{
	internal enum StatusCode
	{


		Pending =	1,
		Completed =	2,
		Cancelled =	4,
		/// <summary>
		/// Connection errors run from GeneralError (0x00011000) up to LastConnectionError
		/// (0x00011fff); for example, Timeout (0x0001100c) lies inside that block.
		/// </summary>
		GeneralError =	0x00011000,
		ConnectionFailed =	0x00011001,
		ConnectionClosed =	0x00011002,
		ProtocolError =	0x0001100b,
		Timeout =	0x0001100c,
		Aborted =	0x0001100d,
		NameResolutionFailed =	0x0001100e,
		ProxyError =	0x0001100f,
		TlsError =	0x00011010,
		CertificateError =	0x00011014,
		AuthenticationFailed =	0x00011016,
		LastConnectionError =	0x00011fff,
		InvalidOperation =	0x00020001,
		SendFailed =	0x00031001,
		ReceiveFailed =	0x00031002,
		ShutdownFailed =	0x00031003,
		Unknown =	0x00040001,
	}
}
