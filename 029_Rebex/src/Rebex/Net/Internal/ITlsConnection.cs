/*
 * Combines record reading and writing, connection info, handshake and alert sinks, and sync and
 * async disposal in one TLS connection type. It sends alerts, processes handshake messages,
 * attaches a stream handler, and reads into inbound and outbound record lists. One read overload
 * takes a waitForData flag.
 */
using System;
using System.Threading.Tasks;

namespace Rebex.Net.Internal
{
	internal interface ITlsConnection : IRecordReader, IRecordWriter, IConnectionInfo, IDisposable, IAsyncDisposable, IHandshakeSink, IAlertSink
	{
		Task SendAlertAsync(AlertMessage alert);
		Task ProcessAsync(HandshakeMessage message);
		Task AttachAsync(IStreamHandler handler);
		Task<int> ReadAsync(ReadRequest request, ItemList<TlsRecord> inbound, ItemList<TlsRecord> outbound);
		Task<int> ReadAsync(ReadRequest request, ItemList<TlsRecord> inbound, ItemList<TlsRecord> outbound, bool waitForData);
		Task<RecordReader> CreateReaderAsync();
		Task WriteAsync(ItemList<TlsRecord> records);
	}
}
