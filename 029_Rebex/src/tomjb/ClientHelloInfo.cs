using System;

namespace tomjb
{
    /// <summary>
    /// Holds the raw data of a client hello together with the server session id.
    /// </summary>
    internal class ClientHelloInfo
    {
        /// <summary>
        /// Initialize a new instance of the ClientHelloInfo class.
        /// </summary>
        /// <param name="clientHelloRawData">The raw data of the client hello.</param>
        /// <param name="serverSessionId">The server session id.</param>
        /// <exception cref="System.ArgumentNullException">The client hello raw data is empty.</exception>
        public ClientHelloInfo(ByteView clientHelloRawData, ByteView serverSessionId)
        {
            // Verify the raw data of the client hello.
            if (clientHelloRawData.IsEmpty)
            {
                // The check happens before any property is set, so an instance never holds empty
                // client hello data. An empty view is reported as ArgumentNullException rather
                // than ArgumentException, and callers catching by type should expect that.
                throw new ArgumentNullException(nameof(clientHelloRawData));
            }

            // Set the properties.
            this.ClientHelloRawData = clientHelloRawData;
            // The server session id is stored without any check, so an empty view is accepted
            // here, unlike the client hello data.
            this.ServerSessionId = serverSessionId;
        }

        /// <summary>
        /// Gets the raw data of the client hello.
        /// </summary>
        public ByteView ClientHelloRawData { get; private set; }

        /// <summary>
        /// Gets the server session id.
        /// </summary>
        public ByteView ServerSessionId { get; private set; }

        /// <summary>
        /// Gets the protocol specific client hello hash.
        /// </summary>
        public static ByteView ProtocolSpecificClientHelloHash => recvx.ProtocolSpecificClientHelloHash;

        /// <summary>
        /// Gets the legacy client hello hash.
        /// </summary>
        public static ByteView LegacyClientHelloHash => recvx.LegacyClientHelloHash;
    }
}
