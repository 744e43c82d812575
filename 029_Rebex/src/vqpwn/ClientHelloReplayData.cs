using System;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace vqpwn
{
    class ClientHelloReplayData
    {
        public ClientHelloReplayData(uvgpb<byte> clientHelloRawData, uvgpb<byte> replayRecordsData)
        {
            // Only the handshake message is checked; a missing replay-records value is accepted
            // and stored as given.
            if (clientHelloRawData.udmdn)
            {
                throw new ArgumentNullException("clientHelloRawData");
            }

            ClientHelloRawData = clientHelloRawData;
            ReplayRecordsData = replayRecordsData;
        }

        public uvgpb<byte> ClientHelloRawData { get; private set; }
        public uvgpb<byte> ReplayRecordsData { get; private set; }

        /// <summary>
        /// Both presets return shared instances held by cqvmx, so every caller gets the same value.
        /// </summary>
        public static uvgpb<byte> ClientHelloPreset
        { get { return cqvmx.zrfak; } }
        public static uvgpb<byte> ReplayRecordsPreset
        { get { return cqvmx.beooc; } }
    }
}
