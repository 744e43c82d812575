/*
 * Internal factory for TLS 1.3 handshake states. From a cipher suite and the peer's groups, it
 * creates server (xwjyf) or client (jzlae) states. The PSK variants omit signature algorithms.
 */
using Rebex.Net.Tls13;
namespace rumfr;

internal interface ITls13HandshakeProvider : rumfr.kyimr, System.IDisposable
{
    rumfr.xwjyf CreateServerState(Rebex.Net.Tls13.StandardCipherSuite cipherSuite, rumfr.hmmxc peerSupportedGroups, rumfr.rxyvm peerSupportedSignAlgos);
    rumfr.xwjyf CreateServerPskState(Rebex.Net.Tls13.StandardCipherSuite cipherSuite, rumfr.hmmxc peerSupportedGroups);
    rumfr.jzlae CreateClientState(Rebex.Net.Tls13.StandardCipherSuite cipherSuite, rumfr.hmmxc peerSupportedGroups, rumfr.rxyvm peerSupportedSignAlgos);
    rumfr.jzlae CreateClientPskState(Rebex.Net.Tls13.StandardCipherSuite cipherSuite, rumfr.hmmxc peerSupportedGroups);
}
