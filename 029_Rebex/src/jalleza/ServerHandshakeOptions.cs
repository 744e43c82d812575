/*
 * Holds two byte buffers for a server handshake, fixed at construction (a checked client hello and
 * an unchecked replay buffer), plus static presets read from pbcmg.
 */
using System;

namespace jalleza
{
    class ServerHandshakeOptions
    {
        holxl<byte> clientHelloRawData;
        holxl<byte> replayRecordsData;
        public ServerHandshakeOptions(holxl<byte> clientHelloRawData, holxl<byte> replayRecordsData)
        {
            // Only the first argument is checked: when its ljzfm flag is set, the constructor
            // throws ArgumentNullException, while the replay buffer is stored as given.
            if (clientHelloRawData.ljzfm) throw new ArgumentNullException("clientHelloRawData");
            this.ClientHelloRawData = clientHelloRawData;
            this.ReplayRecordsData = replayRecordsData;
        }

        public holxl<byte> ClientHelloRawData
        {
            get { return clientHelloRawData; }
            // The private setter leaves the value read-only once the constructor has run.
            private set { clientHelloRawData = value; }
        }
        public holxl<byte> ReplayRecordsData
        {
            get { return replayRecordsData; }
            private set { replayRecordsData = value; }
        }

        /// <summary>
        /// Each get casts the pbcmg member to holxl&lt;byte&gt; again.
        /// </summary>
        public static holxl<byte> PresetClientHelloRawData { get {return (holxl<byte>) pbcmg.ykmhq; } }
        public static holxl<byte> PresetReplayRecordsData { get {return (holxl<byte>) pbcmg.usnsh; } }
    }
}
