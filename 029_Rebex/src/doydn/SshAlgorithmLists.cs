/*
 * Holds the algorithm name lists for SSH negotiation, one string array per category, with
 * encryption, MAC and compression split by direction. One constructor takes arrays from the caller
 * and stores them as given. The other copies each array out of a dsapn message, so later changes
 * to that message's arrays do not reach this object. The properties only expose the stored arrays.
 */
using System;

namespace doydn
{
    /// <summary>
    /// Serialization works on the eight private fields below, not on the properties.
    /// </summary>
    [Serializable]
    public class SshAlgorithmLists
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
        /// Stores each argument reference without copying or null checks, so the caller's arrays
        /// and this object share the same instances.
        /// </summary>
        internal SshAlgorithmLists(string[] kexAlgorithms, string[] serverHostKeyAlgorithms, string[] encryptionClientToServer, string[] encryptionServerToClient, string[] macClientToServer, string[] macServerToClient, string[] compressionClientToServer, string[] compressionServerToClient)
        {
            this.KexAlgorithms = kexAlgorithms;
            this.ServerHostKeyAlgorithms = serverHostKeyAlgorithms;
            this.EncryptionClientToServer = encryptionClientToServer;
            this.EncryptionServerToClient = encryptionServerToClient;
            this.MacClientToServer = macClientToServer;
            this.MacServerToClient = macServerToClient;
            this.CompressionClientToServer = compressionClientToServer;
            this.CompressionServerToClient = compressionServerToClient;
        }

        /// <summary>
        /// Clone makes a new array holding the same strings; a null list in the message throws
        /// NullReferenceException here.
        /// </summary>
        internal SshAlgorithmLists(dsapn message)
        {
            CompressionClientToServer = (string[])message.klqed.Clone();
            CompressionServerToClient = (string[])message.esttu.Clone();
            EncryptionClientToServer = (string[])message.kkabh.Clone();
            EncryptionServerToClient = (string[])message.zxquo.Clone();
            KexAlgorithms = (string[])message.mknsx.Clone();
            MacClientToServer = (string[])message.hjaub.Clone();
            MacServerToClient = (string[])message.gmgma.Clone();
            ServerHostKeyAlgorithms = (string[])message.orlmb.Clone();
        }

        /// <summary>
        /// Setters are private and used only by the constructors, so the references are fixed after
        /// construction; getters return the stored array itself, not a copy.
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
