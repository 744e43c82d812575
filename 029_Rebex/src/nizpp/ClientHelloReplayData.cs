/*
 * Holds a raw ClientHello byte sequence together with replay record bytes, both fixed at
 * construction because the setters are private, and exposes static default values read from pzxps.
 */
using Rebex.Net;
using System;
namespace nizpp
{
    internal class ClientHelloReplayData
    {
        private vyyac<byte> clientHelloRawData;

        private vyyac<byte> replayRecordsData;

        /// <summary>
        /// Throws ArgumentNullException when the client hello argument's hsych flag is true, while
        /// the replay records argument is stored without any check.
        /// </summary>
        public ClientHelloReplayData(vyyac<byte> clientHelloRawData, vyyac<byte> replayRecordsData)
        {
            if (clientHelloRawData.hsych == true)
            {
                throw new ArgumentNullException("clientHelloRawData");
            }
            this.ClientHelloRawData = clientHelloRawData;
            this.ReplayRecordsData = replayRecordsData;
        }

        public vyyac<byte> ClientHelloRawData
        {
            get
            {
                return this.clientHelloRawData;
            }

            private set
            {
                this.clientHelloRawData = value;
            }
        }

        public vyyac<byte> ReplayRecordsData
        {
            get
            {
                return this.replayRecordsData;
            }

            private set
            {
                this.replayRecordsData = value;
            }
        }

        /// <summary>
        /// Each read returns whatever pzxps.hkdjh holds at that moment, since nothing is cached
        /// here.
        /// </summary>
        public static vyyac<byte> DefaultRawData
        {
            get
            {
                return pzxps.hkdjh;
            }
        }

        public static vyyac<byte> DefaultRecordsData
        {
            get
            {
                return pzxps.fxdqg;
            }
        }
    }
}
