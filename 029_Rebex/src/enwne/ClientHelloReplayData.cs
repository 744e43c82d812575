/*
 * Pairs raw ClientHello bytes with replay-records bytes in an immutable holder, filled by the
 * constructor and read through get-only public properties. Static properties expose default
 * buffers taken from xeara.
 */
using System;

using System.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Net.Sockets;

using Rebex;
using Rebex.Security.Cryptography;
using Rebex.Security.Certificates;

namespace enwne
{
    internal class ClientHelloReplayData
    {
        public ClientHelloReplayData(iprgn<byte> clientHelloRawData, iprgn<byte> replayRecordsData)
        {
            // Only the ClientHello buffer is checked. replayRecordsData is stored whatever its
            // vglid value, so readers of ReplayRecordsData can't rely on this check.
            if (clientHelloRawData.vglid)
            {
                throw new ArgumentNullException(ez.fo(56037));
            }
            this.ClientHelloRawData = clientHelloRawData;
            this.ReplayRecordsData = replayRecordsData;
        }

        public iprgn<byte> ClientHelloRawData
        {
            get
            {
                return this.clientHelloRawData;
            }
            // Only the constructor assigns these setters, so both buffers stay fixed after
            // construction.
            private set
            {
                this.clientHelloRawData = value;
            }
        }

        public iprgn<byte> ReplayRecordsData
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
        /// Each get reads the xeara field afresh, with no instance state involved.
        /// </summary>
        public static iprgn<byte> DefaultClientHelloData
        {
            get
            {
                return xeara.xhams;
            }
        }

        public static iprgn<byte> DefaultReplayRecordsData
        {
            get
            {
                return xeara.qzzbg;
            }
        }

        private iprgn<byte> clientHelloRawData;

        private iprgn<byte> replayRecordsData;
    }
}
