using System;

namespace aodgs
{
    /// <summary>
    /// Encapsulates data related to the TLS connection to be established.
    /// </summary>
    /// <threadsafety static="true" instance="false"/>
    class TlsConnectionInfo
    {
        /// <summary>
        /// Gets or sets client hello message encapsulated in the object.
        /// </summary>
        /// <value>
        /// A byte array containing raw client hello message.
        /// The whole message with a header.
        /// </value>
        public mqlaf<byte> ClientHelloRawData
        {
            get; private set;
        }

        /// <summary>
        /// Gets or sets a reply to Compact TLS request.
        /// </summary>
        /// <value>
        /// A byte array containing raw data.
        /// </value>
        public mqlaf<byte> CompactTlsReply
        {
            get; private set;
        }

        /// <summary>
        /// Both indicators return shared values from vsmkq rather than new arrays each time, so
        /// callers should not modify them.
        /// </summary>
        public static mqlaf<byte> TlsIndicator
        {
            get
            {
                return vsmkq.hhzud;
            }
        }

        public static mqlaf<byte> CompactTlsIndicator
        {
            get
            {
                return vsmkq.rvant;
            }
        }

        public TlsConnectionInfo(mqlaf<byte> clientHelloRawData, mqlaf<byte> compactTlsReply)
        {
            // Only the client hello is checked here. The compact reply is stored without any
            // check, so callers must allow for it being absent.
            if (clientHelloRawData.bfuah)
            {
                // The parameter name in the exception matches the constructor argument so callers
                // can see which input was rejected.
                throw new ArgumentNullException("clientHelloRawData");
            }

            // The setters are private, so both values are fixed once the constructor returns.
            ClientHelloRawData = clientHelloRawData;
            CompactTlsReply = compactTlsReply;
        }
    }
}
