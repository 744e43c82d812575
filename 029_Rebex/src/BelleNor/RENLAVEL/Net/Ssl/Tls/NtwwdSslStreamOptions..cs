using System;

namespace BelleNor.RENLAVEL.Net.Ssl.Tls
{
    /// <summary>
    /// Immutable once built: both buffers are stored as passed, with private setters, so later
    /// changes to the caller's underlying arrays show through.
    /// </summary>
    internal class NtwwdSslStreamOptions
    {
        ReadOnlyMemory<byte> clientHelloRawData_cached;
        ReadOnlyMemory<byte> previousRecords_cached;

        /// <summary>
        /// Initializes a NtwwdSslStreamOptions.
        /// </summary>
        /// <param name="clientHelloRawData">The raw data of ClientHello received from TLS client.</param>
        /// <param name="replayRecordsData">The full data of Records(TLS packets) from receiving client before the current one. For example, the ClientHello package is the 2nd Record from the client. Then the contents of 'Record-0' should be the previous records.<br/>If you don't have any previous record, use <see cref="NullPreviousRecord"/>.</param>
        public NtwwdSslStreamOptions(ReadOnlyMemory<byte> clientHelloRawData, ReadOnlyMemory<byte> replayRecordsData)
        {
            // An empty handshake is rejected with ArgumentNullException, not ArgumentException, so
            // callers catching by type must expect that. Empty previous records are accepted as
            // given.
            if (clientHelloRawData.Span.IsEmpty) throw new ArgumentNullException(nameof(clientHelloRawData));

            ClientHelloRawData = clientHelloRawData;
            PreviousRecordsData = replayRecordsData;
        }

        /// <summary>
        /// The raw data of ClientHello received from TLS client.
        /// </summary>
        public ReadOnlyMemory<byte> ClientHelloRawData
        {
            get => clientHelloRawData_cached; private set { clientHelloRawData_cached = value; }
        }

        /// <summary>
        /// The data of Records(TLS packets) from receiving client before the current one.
        /// </summary>
        public ReadOnlyMemory<byte> PreviousRecordsData
        {
            get => previousRecords_cached;
            private set
            {
                previousRecords_cached = value;
            }
        }

        /// <summary>
        /// Pass this as replayRecordsData when the handshake was the client's first record.
        /// </summary>
        public static ReadOnlyMemory<byte> NullPreviousRecord => TlsRecordData.NullRecord;

        /// <summary>
        /// Shared default for replayRecordsData; its contents come from
        /// TlsRecordData.DefaultRecord.
        /// </summary>
        public static ReadOnlyMemory<byte> DefaultPreviousRecord => TlsRecordData.DefaultRecord;
    }
}
