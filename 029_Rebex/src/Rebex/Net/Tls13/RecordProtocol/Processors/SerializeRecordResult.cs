/*
 * Carries serialized record bytes together with the number of records they contain; both values
 * are stored exactly as given, with no checking.
 */
using System;
using Rebex.Utils;

namespace Rebex.Net.Tls13.RecordProtocol.Processors
{
	internal struct SerializeRecordResult
	{
		[ReadOnlyField]
		private ArrayView<byte> _records;

		[ReadOnlyField]
		private UInt64 _recordsCount;

		public SerializeRecordResult(ArrayView<byte> records, UInt64 recordsCount)
		{
			_records = records;
			_recordsCount = recordsCount;
		}

		public ArrayView<byte> Records => _records;

		public UInt64 RecordsCount => _recordsCount;
	}
}
