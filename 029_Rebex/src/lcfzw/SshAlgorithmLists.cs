/*
 * Holds eight SSH algorithm name lists: key exchange, server host key, and encryption, MAC and
 * compression, each of the last three given once per direction. Both constructors set all eight
 * properties, and the private setters stop outside code from replacing them later.
 */
namespace lcfzw
{
    public class SshAlgorithmLists
    {
        /// <summary>
        /// Callers get the stored array itself, so writing to an element changes the list held
        /// here.
        /// </summary>
        public string[] CompressionClientToServer { get; private set; }

        public string[] CompressionServerToClient { get; private set; }

        public string[] EncryptionClientToServer { get; private set; }

        public string[] EncryptionServerToClient { get; private set; }

        public string[] KeyExchangeAlgorithms { get; private set; }

        public string[] MacClientToServer { get; private set; }

        public string[] MacServerToClient { get; private set; }

        public string[] ServerHostKeyAlgorithms { get; private set; }

        /// <summary>
        /// Keeps the caller's arrays without copying them, so later changes to those arrays show
        /// through these properties. Null arguments are stored as null.
        /// </summary>
        internal SshAlgorithmLists(
            string[] kexAlgorithms,
            string[] serverHostKeyAlgorithms,
            string[] encryptionClientToServer,
            string[] encryptionServerToClient,
            string[] macClientToServer,
            string[] macServerToClient,
            string[] compressionClientToServer,
            string[] compressionServerToClient)
        {
            this.KeyExchangeAlgorithms = kexAlgorithms;
            this.ServerHostKeyAlgorithms = serverHostKeyAlgorithms;
            this.EncryptionClientToServer = encryptionClientToServer;
            this.EncryptionServerToClient = encryptionServerToClient;
            this.MacClientToServer = macClientToServer;
            this.MacServerToClient = macServerToClient;
            this.CompressionClientToServer = compressionClientToServer;
            this.CompressionServerToClient = compressionServerToClient;
        }

        /// <summary>
        /// Clones each array from the bcuvm, so this object and its source no longer share arrays.
        /// A shallow copy is enough because strings are immutable. A null source or a null array
        /// field throws here.
        /// </summary>
        internal SshAlgorithmLists(bcuvm negotiatedAlgorithms)
        {
            this.CompressionClientToServer = (string[])negotiatedAlgorithms.saxht.Clone();
            this.CompressionServerToClient = (string[])negotiatedAlgorithms.btlwu.Clone();
            this.EncryptionClientToServer = (string[])negotiatedAlgorithms.ivasz.Clone();
            this.EncryptionServerToClient = (string[])negotiatedAlgorithms.jotvd.Clone();
            this.KeyExchangeAlgorithms = (string[])negotiatedAlgorithms.vigys.Clone();
            this.MacClientToServer = (string[])negotiatedAlgorithms.gvuax.Clone();
            this.MacServerToClient = (string[])negotiatedAlgorithms.jopms.Clone();
            this.ServerHostKeyAlgorithms = (string[])negotiatedAlgorithms.osicd.Clone();
        }
    }
}
