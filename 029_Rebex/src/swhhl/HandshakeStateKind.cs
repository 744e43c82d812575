/*
 * Handshake states in numeric order: 1–8 follow the client path to ClientConnected, 9–17 the
 * server path to ServerConnected, and 18–19 are terminal.
 */
namespace swhhl {
internal enum HandshakeStateKind : int {
	None =	0,
	ClientStart =	1,
	WaitServerHello =	2,
	WaitEncryptedExtensions =	3,
	WaitCertificateOrRequest =	4,
	WaitCertificate =	5,
	WaitCertificateVerify =	6,
	WaitFinished =	7,
	ClientConnected =	8,
	ServerStart =	9,
	ReceivedClientHello =	10,
	Negotiated =	11,
	WaitEndOfEarlyData =	12,
	WaitFlight2 =	13,
	WaitClientCertificate =	14,
	WaitClientCertificateVerify =	15,
	WaitClientFinished =	16,
	ServerConnected =	17,
	Closed =	18,
	Failed =	19,
}
}
