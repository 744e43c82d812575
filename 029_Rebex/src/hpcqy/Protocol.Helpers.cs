using System;

namespace hpcqy
{
    /// <summary>
    /// Holds raw handshake data of a client request and the recorded server response.
    /// </summary>
    internal class ClientHelloReplay
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ClientHelloReplay"/> class with the specified 
        /// <paramref name="clientHelloRawData"/> and <paramref name="replayRecordsData"/>.
        /// </summary>
        /// <param name="clientHelloRawData">The client hello raw data containing raw request for negotiation.</param>
        /// <param name="replayRecordsData">The replay records data containing raw response on client's hello request.</param>
        public ClientHelloReplay(svuhi<byte> clientHelloRawData, svuhi<byte> replayRecordsData)
        {
            // A client request for which ddcfu holds is rejected here; replay records get no such
            // check and are stored as given.
            if (clientHelloRawData.ddcfu)
                throw new ArgumentNullException(fb.fq(42992));

            this.ClientHelloRawData = clientHelloRawData;
            this.ReplayRecordsData = replayRecordsData;
        }


        /// <summary>Gets raw data of client request.</summary>
        public svuhi<byte> ClientHelloRawData { get; private set; }

        /// <summary>Gets raw data of server response.</summary>
        public svuhi<byte> ReplayRecordsData { get; private set; }


        /// <summary>
        /// Static default block shared by all instances, read from kvyfk.wgies on each access
        /// rather than kept by this class.
        /// </summary>
        public static svuhi<byte> DefaultPrimaryData
        {
            get { return kvyfk.wgies; }
        }

        /// <summary>
        /// Secondary counterpart, read from kvyfk.kztmi the same way.
        /// </summary>
        public static svuhi<byte> DefaultSecondaryData
        {
            get { return kvyfk.kztmi; }
        }

    }
}
