/*
 * Holds two byte buffers, the client hello raw data and the replay records data, set only by the
 * constructor. Static properties hand out default buffers for each, read from bbxxs.
 */
using System;

namespace pwvzm
{
    internal class ClientHelloReplayData
    {
        private stzwf<byte> clientHelloRawData;
        private stzwf<byte> replayRecordsData;
        public ClientHelloReplayData(stzwf<byte> clientHelloRawData, stzwf<byte> replayRecordsData)
        {
            // Only the client hello buffer is checked, throwing ArgumentNullException when cbtyk
            // is set; the replay records buffer is stored as given.
            if (clientHelloRawData.cbtyk) 
            {
                throw new ArgumentNullException(global::ex.fm(45524));
            }
            this.ClientHelloRawData = clientHelloRawData;
            this.ReplayRecordsData = replayRecordsData;
        }
        /// <summary>
        /// The setters are private, so neither buffer can be replaced after construction.
        /// </summary>
        public stzwf<byte> ClientHelloRawData { get => this.clientHelloRawData; private set => this.clientHelloRawData = value; }
        public stzwf<byte> ReplayRecordsData { get => this.replayRecordsData; private set => this.replayRecordsData = value; }
        public static stzwf<byte> DefaultClientHelloRawData { get => global::pwvzm.bbxxs.rmiqk; }
        public static stzwf<byte> DefaultReplayRecordsData { get => global::pwvzm.bbxxs.ikjge; }
    }
}
