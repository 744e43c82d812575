/*
 * Keeps the raw client and server hello messages captured for one TLS session and exposes them
 * read-only. It also passes through two key-schedule inputs taken from TLS13KeyScheduleManager.
 */
using System;

namespace Rebex.Net
{
    internal class TlsSession
    {
        private ReadOnlyArray<byte> m_clientHelloRawData;
        private ReadOnlyArray<byte> m_serverHelloRawData;
    
        /// <summary>
        /// Initializes a new instance with raw hello messages (if present).
        /// </summary>
        /// <param name="clientHelloRawData">Client hello message, cannot be empty</param>
        /// <param name="serverHelloRawData">Server hello message, allowed to be empty</param>
        public TlsSession(ReadOnlyArray<byte> clientHelloRawData, ReadOnlyArray<byte> serverHelloRawData)
        {
            // An empty client hello is rejected with ArgumentNullException even though the value
            // is not null. The server hello is not checked.
            if (clientHelloRawData.IsEmpty)
            {
                throw new ArgumentNullException(nameof(clientHelloRawData));
            }
    
            this.ClientHelloRawData = clientHelloRawData;
            // Both setters are private, so the stored messages cannot change after construction.
            this.ServerHelloRawData = serverHelloRawData;
        }
    
        public ReadOnlyArray<byte> ClientHelloRawData
        {
            get { return m_clientHelloRawData; }
            private set { m_clientHelloRawData = value; }
        }
    
        public ReadOnlyArray<byte> ServerHelloRawData
        {
            get { return m_serverHelloRawData; }
            private set { m_serverHelloRawData = value; }
        }
    
        /// <summary>
        /// Static, so every session gets the same value, returned unchanged from
        /// TLS13KeyScheduleManager.
        /// </summary>
        public static ReadOnlyArray<byte> EarlySecretDerivedContext
        {
            get { return TLS13KeyScheduleManager.EmptyHash; }
        }
    
        /// <summary>
        /// Static pass-through of TLS13KeyScheduleManager.ZeroLengthHashValue, independent of any
        /// session's hello data.
        /// </summary>
        public static ReadOnlyArray<byte> EarlySecretHkdfIkm
        {
            get { return TLS13KeyScheduleManager.ZeroLengthHashValue; }
        }
    }
}
