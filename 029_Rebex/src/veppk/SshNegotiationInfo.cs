/*
 * Holds the SSH algorithm name lists for key exchange, server host keys, and encryption, MAC and
 * compression in each direction, as eight string arrays. Either constructor fills all eight, and
 * the read-only properties expose them afterwards, since every setter is private.
 */
namespace veppk
{
    /// <summary>
    /// With this attribute, formatters that honor it can serialize the eight array fields below.
    /// </summary>
    [System.Serializable]
    public class SshNegotiationInfo
    {
        private string[] compressionClientToServer;
        private string[] compressionServerToClient;
        private string[] encryptionClientToServer;
        private string[] encryptionServerToClient;
        private string[] kexAlgorithms;
        private string[] macClientToServer;
        private string[] macServerToClient;
        private string[] serverHostKeyAlgorithms;
        /// <summary>
        /// Keeps the references to the caller's arrays rather than copies, so later changes to
        /// those arrays' elements show through the properties.
        /// </summary>
        internal SshNegotiationInfo(string[] kexAlgorithms, string[] serverHostKeyAlgorithms, string[] encryptionClientToServer, string[] encryptionServerToClient, string[] macClientToServer, string[] macServerToClient, string[] compressionClientToServer, string[] compressionServerToClient)
        {
            KexAlgorithms = kexAlgorithms;
            ServerHostKeyAlgorithms = serverHostKeyAlgorithms;
            EncryptionClientToServer = encryptionClientToServer;
            EncryptionServerToClient = encryptionServerToClient;
            MacClientToServer = macClientToServer;
            MacServerToClient = macServerToClient;
            CompressionClientToServer = compressionClientToServer;
            CompressionServerToClient = compressionServerToClient;
        }
        /// <summary>
        /// Copies each of the object's eight arrays with Clone, a shallow copy that is enough for
        /// immutable strings. Later element changes in tki's arrays therefore don't reach this
        /// instance, but any field that is null throws here.
        /// </summary>
        internal SshNegotiationInfo(ksbrk tki)
        {
            CompressionClientToServer = (string[])tki.dfjhe.Clone();
            CompressionServerToClient = (string[])tki.divbv.Clone();
            EncryptionClientToServer = (string[])tki.fsiky.Clone();
            EncryptionServerToClient = (string[])tki.sqbiz.Clone();
            KexAlgorithms = (string[])tki.kteyy.Clone();
            MacClientToServer = (string[])tki.igknh.Clone();
            MacServerToClient = (string[])tki.dvxeh.Clone();
            ServerHostKeyAlgorithms = (string[])tki.ttgca.Clone();
        }
        /// <summary>
        /// Each getter returns the stored array itself, not a copy, so a caller can still overwrite
        /// its elements.
        /// </summary>
        public string[] CompressionClientToServer { get { return compressionClientToServer; } private set { compressionClientToServer = value; } }
        public string[] CompressionServerToClient { get { return compressionServerToClient; } private set { compressionServerToClient = value; } }
        public string[] EncryptionClientToServer { get { return encryptionClientToServer; } private set { encryptionClientToServer = value; } }
        public string[] EncryptionServerToClient { get { return encryptionServerToClient; } private set { encryptionServerToClient = value; } }
        public string[] KexAlgorithms { get { return kexAlgorithms; } private set { kexAlgorithms = value; } }
        public string[] MacClientToServer { get { return macClientToServer; } private set { macClientToServer = value; } }
        public string[] MacServerToClient { get { return macServerToClient; } private set { macServerToClient = value; } }
        public string[] ServerHostKeyAlgorithms { get { return serverHostKeyAlgorithms; } private set { serverHostKeyAlgorithms = value; } }
    }
}
