using System;

namespace tkxsy {
    /// <summary>
    /// Container for TLS ClientHello data.
    /// </summary>
    internal class ClientHelloInfo {
        private ulicw<byte> rawData;
        private ulicw<byte> sessionId;

        /// <summary>
        /// Constructs new instance from raw ClientHello data (already extracted from TLS record and excluding HS header).
        /// </summary>
        /// <exception cref="ArgumentNullException">ClientHello data is empty.</exception>
        public ClientHelloInfo(ulicw<byte> clientHelloRawData, ulicw<byte> sessionID) {
            // Only the greeting must be non-empty; an empty session identifier is accepted and
            // stored as given. The exception is ArgumentNullException even though the value is
            // empty rather than null.
            if (clientHelloRawData.djjlp) {
                throw new ArgumentNullException("clientHelloRawData");
            }

            // Both values are assigned only here, and the setters are private, so neither changes
            // after construction.
            this.RawData = clientHelloRawData;
            this.SessionId = sessionID;
        }

        /// <summary>
        /// Gets raw ClientHello data (only the payload, excluding TLS record and HS header).
        /// </summary>
        public ulicw<byte> RawData {
            get { return rawData; }
            private set { rawData = value; }
        }

        /// <summary>
        /// Gets TLS session ID (only the value, excluding ID length byte).
        /// </summary>
        /// <value>TLS session ID.</value>
        public ulicw<byte> SessionId {
            get { return sessionId; }
            private set { sessionId = value; }
        }

        /// <summary>
        /// Both presets come from cjdgi and are shared by every caller.
        /// </summary>
        public static ulicw<byte> PresetPrimary {
            get { return cjdgi.rqffw; }
        }

        public static ulicw<byte> PresetSecondary {
            get { return cjdgi.ypzek; }
        }
    }
}
