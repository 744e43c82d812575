/*
 * Holds a raw client hello buffer and a replay records buffer, both set only in the constructor
 * and read through getters, while static properties cast embedded asset values into sample
 * buffers.
 */
namespace Rebex.Net.Tls
{
internal class TlsHelloReplay
{
	private DataBuffer<byte> _clientHelloRawData;
	private DataBuffer<byte> _replayRecordsData;

	public DataBuffer<byte> ClientHelloRawData
	{
		get => _clientHelloRawData;
		private set => _clientHelloRawData = value;
	}

	public DataBuffer<byte> ReplayRecordsData
	{
		get => _replayRecordsData;
		private set => _replayRecordsData = value;
	}

	public static DataBuffer<byte> SampleClientHelloRawData => (DataBuffer<byte>)EmbeddedAssests.ReplayImbalanced;

	public static DataBuffer<byte> SampleReplayRecordsData => (DataBuffer<byte>)EmbeddedAssests.ReplayBalanced;

	public TlsHelloReplay(DataBuffer<byte> clientHelloRawData, DataBuffer<byte> replayRecordsData)
	{
		// Only the client hello buffer is checked, so a replay records buffer whose IsNull is true
		// is still stored.
		if (clientHelloRawData.IsNull)
		{
			throw new System.ArgumentNullException(nameof(clientHelloRawData));
		}

		this.ClientHelloRawData = clientHelloRawData;
		this.ReplayRecordsData = replayRecordsData;
	}
}
}
