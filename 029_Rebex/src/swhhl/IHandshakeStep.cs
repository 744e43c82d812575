/*
 * One handshake action run against a TLS connection.
 */
namespace swhhl {
internal interface IHandshakeStep {
	smsua Execute(ITlsConnection connection);
}
}
