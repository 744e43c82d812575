using System;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;
using Rebex.Net;
namespace cdwgg
{
    /// <summary>
    /// Class containing the optional essential parameters of a TLS/SSL session.
    /// </summary>
    internal class TlsParameters
    {
        private nvetz<byte> clientHelloRawData;
        private nvetz<byte> replayRecordsData;

        /// <summary>
        /// Creates new instance of TlsParameters class.
        /// </summary>
        /// <param name="clientHelloRawData">Data of the ClientHello handshake message of the session intended to be cloned.</param>
        /// <param name="replayRecordsData">Records sent by client including the ClientHello of the session intended to be cloned.</param>
        public TlsParameters(nvetz<byte> clientHelloRawData, nvetz<byte> replayRecordsData)
        {
            // The client hello is mandatory, and a value whose sufms flag is false is rejected as
            // if it were null.
            if (!clientHelloRawData.sufms)
            {
                throw new ArgumentNullException("clientHelloRawData");
            }
            this.ClientHelloRawData = clientHelloRawData;
            // Replay records are not checked, so any value is accepted here, including one whose
            // sufms flag is false.
            this.ReplayRecordsData = replayRecordsData;
        }

        ///<summary>
        /// Data of the ClientHello handshake message of the session intended to be cloned.
        ///</summary>
        public nvetz<byte> ClientHelloRawData
        {
            get
            {
                return this.clientHelloRawData;
            }
            // Both setters are private, so the two values are set only by the constructor and
            // cannot change afterwards.
            private set
            {
                this.clientHelloRawData = value;
            }
        }

        ///<summary>
        /// Records sent by client including the ClientHello of the session intended to be cloned.
        ///</summary>
        public nvetz<byte> ReplayRecordsData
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
        /// A new cast from iqbon.ibjqr is returned on every read, and nothing is cached in this
        /// class.
        /// </summary>
        public static nvetz<byte> FirstKnownData
        {
            get
            {
                return (nvetz<byte>)iqbon.ibjqr;
            }
        }

        /// <summary>
        /// Like FirstKnownData, this casts iqbon.ajogl on each access.
        /// </summary>
        public static nvetz<byte> SecondKnownData
        {
            get
            {
                return (nvetz<byte>)iqbon.ajogl;
            }
        }
    }
}
