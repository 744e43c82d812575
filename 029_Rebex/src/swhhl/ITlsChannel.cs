/*
 * TLS channel that sends and receives over ArraySegment buffers.
 */
namespace swhhl {
internal interface ITlsChannel : zvoph, fdxxg, edwtk, System.IDisposable, kamxo, sgpso {
	yyulo<int> Send(System.ArraySegment<byte> buffer);
	yyulo<int> Receive(System.ArraySegment<byte> buffer);
}
}
