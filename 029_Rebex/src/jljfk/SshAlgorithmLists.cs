/*
 * Holds eight string arrays naming SSH algorithms by category: key exchange, server host key, and
 * encryption, MAC and compression for each direction. An instance is built either from arrays
 * passed in directly or by copying the arrays held by an acjww object, and the properties can be
 * set only inside the class.
 */
using Rebex;
using System;

namespace jljfk
{
    [System.Serializable]
    public class SshAlgorithmLists
    {
        /// <summary>
        /// Each array is stored by reference, so later changes the caller makes to its elements
        /// also show through these properties.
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
        /// Clone makes a shallow copy of each array, so later changes to the settings arrays leave
        /// this list unchanged; a null array here throws NullReferenceException.
        /// </summary>
        internal SshAlgorithmLists(acjww settings)
        {
            this.CompressionClientToServer = (string[])settings.katde.Clone();
            this.CompressionServerToClient = (string[])settings.qapkr.Clone();
            this.EncryptionClientToServer = (string[])settings.rbfss.Clone();
            this.EncryptionServerToClient = (string[])settings.jknan.Clone();
            this.KexAlgorithms = (string[])settings.tuviw.Clone();
            this.MacClientToServer = (string[])settings.wgmnk.Clone();
            this.MacServerToClient = (string[])settings.jremm.Clone();
            this.ServerHostKeyAlgorithms = (string[])settings.hugfn.Clone();
        }

        /// <summary>
        /// The private setter stops reassignment, but callers can still overwrite elements of the
        /// returned array.
        /// </summary>
        public string[] CompressionClientToServer { get; private set; }
        public string[] CompressionServerToClient { get; private set; }
        public string[] EncryptionClientToServer { get; private set; }
        public string[] EncryptionServerToClient { get; private set; }
        public string[] KexAlgorithms { get; private set; }
        public string[] MacClientToServer { get; private set; }
        public string[] MacServerToClient { get; private set; }
        public string[] ServerHostKeyAlgorithms { get; private set; }
    }
}
