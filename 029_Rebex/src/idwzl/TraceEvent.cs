/*
 * Trace event kinds numbered upward from Unknown (0). They cover socket calls, the TLS handshake
 * and record activity, proxy steps, and log levels from Error to Verbose.
 */
using System.Net.Sockets;
using Rebex;

namespace idwzl
{
	internal enum TraceEvent
	{

		Unknown = 0,

		/// <summary>
		/// Every member after Unknown takes an implicit value in declaration order, so inserting a
		/// member shifts the number of every later one.
		/// </summary>
		Connect,

		Accept,

		Bind,

		Listen,

		Send,

		Receive,

		Shutdown,

		Close,

		Resolve,

		Negotiate,

		Renegotiate,

		HandshakeStart,

		HandshakeEnd,

		ReadRecord,

		WriteRecord,

		ReadAlert,

		WriteAlert,

		CertificateReceived,

		CertificateValidated,

		KeyExchange,

		ChangeCipherSpec,

		SessionResumed,

		SessionCreated,

		ProxyConnect,

		ProxyAuthenticate,

		ProxyReply,

		Timeout,

		Cancel,

		Dispose,

		Poll,

		Select,

		Flush,

		Error,

		Warning,

		Info,

		Debug,

		Verbose,

		Data,

		Custom,
	}
}
