/*
 * Holds eight arrays of algorithm names, grouped by category, with most categories split into a
 * client-to-server and a server-to-client list. One constructor keeps the arrays it is given. The
 * other makes a copy of each array from a `noous` instance. After construction, the properties can
 * only be read from outside.
 */
using System;

namespace kjyax
{
    /// <summary>
    /// Marks the eight private array fields as the state that gets serialized.
    /// </summary>
    [Serializable]
    public class SshAlgorithmSet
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
        /// Keeps each array reference exactly as passed, with no copying and no null check. A
        /// caller who later changes one of these arrays changes this set as well.
        /// </summary>
        internal SshAlgorithmSet(string[] kexAlgorithms, string[] serverHostKeyAlgorithms, string[] encryptionClientToServer, string[] encryptionServerToClient, string[] macClientToServer, string[] macServerToClient, string[] compressionClientToServer, string[] compressionServerToClient)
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
        /// Each `Clone` call makes a new array, so later edits to the source's arrays do not reach
        /// this set. If any source field is null, this constructor throws `NullReferenceException`.
        /// </summary>
        internal SshAlgorithmSet(noous source)
        {
            this.CompressionClientToServer = (string[])source.rdnrt.Clone();
            this.CompressionServerToClient = (string[])source.kwwvg.Clone();
            this.EncryptionClientToServer = (string[])source.jnvnt.Clone();
            this.EncryptionServerToClient = (string[])source.mxdcj.Clone();
            this.KexAlgorithms = (string[])source.rgski.Clone();
            this.MacClientToServer = (string[])source.qvyyy.Clone();
            this.MacServerToClient = (string[])source.dvlvp.Clone();
            ServerHostKeyAlgorithms = (string[])source.tdndk.Clone();
        }

        /// <summary>
        /// Only the constructors can assign these properties. Each getter returns the stored array
        /// itself rather than a copy, so writing into the returned array changes this set.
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
