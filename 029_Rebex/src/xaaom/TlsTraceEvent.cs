/*
 * Trace points across a TLS connection's life, numbered 0 to 39 in the listed order.
 */
using xaaom;

namespace xaaom
{
	internal enum TlsTraceEvent : int
	{
		None = 0,
		/// <summary>
		/// Connect and handshake start and completion events bracket the per-message events that
		/// follow.
		/// </summary>
		ConnectStarted = 1,
		ConnectCompleted = 2,
		HandshakeStarted = 3,
		HandshakeCompleted = 4,
		ClientHelloSent = 5,
		ClientHelloReceived = 6,
		ServerHelloSent = 7,
		ServerHelloReceived = 8,
		/// <summary>
		/// Most message events come in Sent/Received pairs with adjacent numbers, for example
		/// FinishedSent 19 and FinishedReceived 20.
		/// </summary>
		HelloRetryRequestSent = 9,
		HelloRetryRequestReceived = 10,
		EncryptedExtensionsSent = 11,
		EncryptedExtensionsReceived = 12,
		CertificateRequestSent = 13,
		CertificateRequestReceived = 14,
		CertificateSent = 15,
		CertificateReceived = 16,
		CertificateVerifySent = 17,
		CertificateVerifyReceived = 18,
		FinishedSent = 19,
		FinishedReceived = 20,
		NewSessionTicketSent = 21,
		NewSessionTicketReceived = 22,
		KeyUpdateSent = 23,
		KeyUpdateReceived = 24,
		EndOfEarlyDataSent = 25,
		EndOfEarlyDataReceived = 26,
		AlertSent = 27,
		AlertReceived = 28,
		ApplicationDataSent = 29,
		ApplicationDataReceived = 30,
		CloseNotifySent = 31,
		CloseNotifyReceived = 32,
		RenegotiationStarted = 33,
		RenegotiationCompleted = 34,
		SessionResumed = 35,
		SessionCached = 36,
		/// <summary>
		/// Shutdown and disposal events close the list.
		/// </summary>
		ShutdownStarted = 37,
		ShutdownCompleted = 38,
		Disposed = 39,
	}
}
