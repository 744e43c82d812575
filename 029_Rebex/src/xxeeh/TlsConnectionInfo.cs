/*
 * Holds the raw ClientHello bytes of a TLS connection and the records to replay, both set once in
 * the constructor because the setters are private. Static properties expose sample values taken
 * from babow.
 */
namespace xxeeh
{
    using System;

    internal class TlsConnectionInfo
    {
        private dyukw<byte> rawClientHello; // raw ClientHello
        private dyukw<byte> replayRecordsData; // records to replay
        /// <summary>
        /// Creates a new instance of the <see cref="TlsConnectionInfo"/> class.
        /// </summary>
        /// <param name="clientHelloRawData">Raw ClientHello data</param>
        /// <param name="replayRecordsData">Records to replay</param>
        /// <exception cref="ArgumentNullException"></exception>
        public TlsConnectionInfo(dyukw<byte> clientHelloRawData, dyukw<byte> replayRecordsData)
        {
            // Only the ClientHello argument is checked: when its ludni flag is set the constructor
            // throws, while the replay records are stored as given.
            if (clientHelloRawData.ludni) throw new ArgumentNullException("clientHelloRawData");
            RawClientHello = clientHelloRawData;
            ReplayRecordsData = replayRecordsData;
        }

        public dyukw<byte> RawClientHello
        {
            get { return rawClientHello; }
            private set { rawClientHello = value; }
        }

        public dyukw<byte> ReplayRecordsData
        {
            get { return replayRecordsData; }
            private set { replayRecordsData = value; }
        }

        /// <summary>
        /// Casts babow.pmljh to a byte dyukw on every read.
        /// </summary>
        public static dyukw<byte> SampleClientHello
        {
            get { return (dyukw<byte>)babow.pmljh; }
        }

        /// <summary>
        /// Same as SampleClientHello, but reads babow.elibb.
        /// </summary>
        public static dyukw<byte> SampleReplayRecords
        {
            get { return (dyukw<byte>)babow.elibb; }
        }
    }
}
