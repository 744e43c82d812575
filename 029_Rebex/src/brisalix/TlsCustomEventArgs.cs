using System;

namespace brisalix {
    /// <summary>
    /// Provides data for a custom TLS event.
    /// </summary>
    internal class TlsCustomEventArgs {
        private glkng<byte> clientHelloRawData;

        private glkng<byte> customHelloRawData;

        /// <summary>
        /// Initializes a new instance of the <see cref="TlsCustomEventArgs"/> class.
        /// </summary>
        /// <param name="clientHelloRawData">
        /// Contains the 'Client Hello' in raw data sent from client to server.</param>
        /// <param name="customHelloRawData">
        /// Data to send back to the client.</param>
        public TlsCustomEventArgs(glkng<byte> clientHelloRawData, glkng<byte> customHelloRawData) {
            // Only the client hello is checked, and the check tests bxytl on the value rather than
            // a null reference; customHelloRawData is stored as given, unchecked.
            if (clientHelloRawData.bxytl) {
                throw new ArgumentNullException(nameof(clientHelloRawData));
            } ClientHelloRawData = clientHelloRawData; CustomHelloRawData = customHelloRawData;
        }

        /// <summary>
        /// Gets client hello data.
        /// </summary>
        /// <value>
        /// Contains the 'Client Hello' in raw data sent from client to server.
        /// </value>
        public glkng<byte> ClientHelloRawData {
            get {
                return clientHelloRawData;
            }
            // The setter is private, so the client hello is fixed once the constructor has run.
            private set {
                clientHelloRawData = value;
            }
        }

        /// <summary>
        /// Gets data to send back to client.
        /// </summary>
        /// <value>
        /// An array of bytes that is returned to the caller.
        /// </value>
        public glkng<byte> CustomHelloRawData {
            get {
                return customHelloRawData;
            }
            // The setter is private, so the reply is fixed at construction; handlers cannot
            // replace it through this property.
            private set {
                customHelloRawData = value;
            }
        }

        /// <summary>
        /// Predefined data usable as a response to the client hello.
        /// </summary>
        public static glkng<byte> DefaultCustomHello {
            get {
                // Each read returns uzjno.ntffk directly rather than building a new value, so
                // every caller gets what that field holds.
                return uzjno.ntffk;
            }
        }

        /// <summary>
        /// Alternative predefined data usable as a response to the client hello.
        /// </summary>
        public static glkng<byte> AlternateCustomHello {
            get {
                return uzjno.kgdxb;
            }
        }
    }
}
