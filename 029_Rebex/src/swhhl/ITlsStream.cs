/*
 * TLS stream: negotiate, send and receive, shut down, query the protocol version, then close.
 */
namespace swhhl {
internal interface ITlsStream : qzrus, gdnyu, System.IDisposable, kamxo {
	smsua Negotiate();
	zeodo<int> Send(System.ArraySegment<byte> buffer);
	zeodo<int> Receive(System.ArraySegment<byte> buffer);
	smsua Shutdown();
	zeodo<psikz<Rebex.Net.TlsVersion>> GetProtocolVersion();
	smsua Close();
}
}
