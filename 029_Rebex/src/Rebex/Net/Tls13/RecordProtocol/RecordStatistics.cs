// Written from its callers (RecordCounter, the AEAD encryptors/decryptors, RecordSerializer/RecordDeserializer).
namespace Rebex.Net.Tls13.RecordProtocol
{
	/// <summary>
	/// Number of records read so far; the AEAD nonce of the next record is derived from it.
	/// </summary>
	internal interface IReadRecordStatistics
	{
		ulong ReadRecordsCount { get; }
	}

	/// <summary>
	/// Number of records written so far; the AEAD nonce of the next record is derived from it.
	/// </summary>
	internal interface IWriteRecordStatistics
	{
		ulong WriteRecordsCount { get; }
	}

	internal interface IReadRecordCounter : IReadRecordStatistics
	{
		ulong IncrementReadRecordsCount();
	}

	internal interface IWriteRecordCounter : IWriteRecordStatistics
	{
		ulong IncrementWriteRecordsCount();
	}
}
