using System;

namespace uwgxd
{
    /// <summary>
    /// Holds the raw data of the handshake Client Hello and Server Hello messages.
    /// </summary>
    internal class HelloMessagesRawData
    {
        ayygx<byte> clientHelloRawData;
        ayygx<byte> serverHelloRawData;

        /// <summary>
        /// Creates a new instance of the <see cref="HelloMessagesRawData"/> class.
        /// </summary>
        /// <param name="clientHelloRawData">See <see cref="ClientHelloRawData"/>.</param>
        /// <param name="serverHelloRawData">See <see cref="ServerHelloRawData"/>.</param>
        public HelloMessagesRawData(ayygx<byte> clientHelloRawData, ayygx<byte> serverHelloRawData)
        {
            // A client message for which jfyav is set is rejected here, while the server message
            // gets no such check, so ServerHelloRawData may hold one.
            if (clientHelloRawData.jfyav)
                throw new ArgumentNullException(nameof(clientHelloRawData));

            // serverHelloRawData can be empty;

            this.ClientHelloRawData = clientHelloRawData;
            // Both values are stored as given, with nothing copied or trimmed, so later reads see
            // exactly what the caller passed.
            this.ServerHelloRawData = serverHelloRawData;
        }

        /// <summary>
        /// The raw data of the handshake Client Hello message.
        /// </summary>
        public ayygx<byte> ClientHelloRawData
        {
            get { return this.clientHelloRawData; }
            // The setters are private, so both messages stay fixed after construction.
            private set { this.clientHelloRawData = value; }
        }

        /// <summary>
        /// The raw data of the handshake Server Hello message.
        /// </summary>
        public ayygx<byte> ServerHelloRawData
        {
            get { return this.serverHelloRawData; }
            private set { this.serverHelloRawData = value; }
        }

        /// <summary>
        /// The presets are shared static defaults, and every caller gets the value from kzluq
        /// rather than a fresh one.
        /// </summary>
        public static ayygx<byte> ClientHelloPreset
        {
            get { return kzluq.homzj; }
        }

        public static ayygx<byte> ServerHelloPreset
        {
            get { return kzluq.mdkjj; }
        }
    }
}
