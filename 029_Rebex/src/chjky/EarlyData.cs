using System;

namespace chjky
{
    /// <summary>
    /// Represents <b>Early Data</b> data - records needed for 0-RTT session resumption (RFC 8446)
    /// </summary>
    /// <threadsafety static="true"/>
    /// <category>SSL/TLS</category>
    internal class EarlyData
    {
        private nzhnl<byte> clientHelloRaw;
        private nzhnl<byte> replayRecords;

        /// <summary>
        /// Initializes a new instance of the EarlyData class that stores the early data.
        /// </summary>
        /// <param name="clientHelloRawData">ClientHello handshake message data.</param>
        /// <param name="replayRecordsData">Anti-replay record data.</param>
        /// <exception cref="System.ArgumentNullException">
        /// <c>clientHelloRawData</c> cannot be <c>null</c>.
        /// </exception>
        public EarlyData(nzhnl<byte> clientHelloRawData, nzhnl<byte> replayRecordsData)
        {
            // Only the ClientHello data is checked here; replay records are stored even when their
            // tsepi flag is set, so readers of ReplayRecordsData must handle that case themselves.
            if (clientHelloRawData.tsepi)
            {
                // The message text comes from a lookup by number rather than a literal, matching
                // how other messages are built.
                throw new System.ArgumentNullException(global::et.fi(4874));
            }

            this.ClientHelloRawData = clientHelloRawData;
            this.ReplayRecordsData = replayRecordsData;
        }

        /// <summary>
        /// Gets ClientHello raw handshake data stored in this instance (handshake message data).
        /// </summary>
        public nzhnl<byte> ClientHelloRawData {
            get
            {
                return clientHelloRaw;
            }

            // Setters are private, so both values are fixed once the constructor returns.
            private set
            {
                this.clientHelloRaw = value;
            }	
        }

        /// <summary>
        /// Gets data of anti-replay records stored in this instance.
        /// </summary>
        public nzhnl<byte> ReplayRecordsData
        {
            get
            {
                return replayRecords;
            }

            private set
            {
                this.replayRecords = value;
            }
        }

        /// <summary>
        /// Static and independent of any instance, so every EarlyData object sees the same preset
        /// value from bmydy.
        /// </summary>
        public static nzhnl<byte> PresetPrimary
        {
            get
            {
                return bmydy.ovofp;
            }
        }

        public static nzhnl<byte> PresetSecondary
        {
            get
            {
                return bmydy.croby;
            }
        }
    }
}
