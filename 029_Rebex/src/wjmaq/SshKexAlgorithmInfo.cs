using System.Runtime;

namespace wjmaq
{
    /// <summary>
    /// Contains the algorithm lists relevant to an SSH key exchange.
    /// </summary>
    public class SshKexAlgorithmInfo
    {

        /// <summary>
        /// Gets the compression algorithms for the client-to-server direction.
        /// </summary>
        public string[] CompressionClientToServer { get; private set; }

        /// <summary>
        /// Gets the compression algorithms for the server-to-client direction.
        /// </summary>
        public string[] CompressionServerToClient { get; private set; }

        /// <summary>
        /// Gets the encryption algorithms for the client-to-server direction.
        /// </summary>
        public string[] EncryptionClientToServer { get; private set; }

        /// <summary>
        /// Gets the encryption algorithms for the server-to-client direction.
        /// </summary>
        public string[] EncryptionServerToClient { get; private set; }

        /// <summary>
        /// Gets the key exchange algorithms.
        /// </summary>
        public string[] KexAlgorithms { get; private set; }

        /// <summary>
        /// Gets the message authentication code algorithms for the client-to-server direction.
        /// </summary>
        public string[] MacClientToServer { get; private set; }

        /// <summary>
        /// Gets the message authentication code algorithms for the server-to-client direction.
        /// </summary>
        public string[] MacServerToClient { get; private set; }

        /// <summary>
        /// Gets the server host key algorithms.
        /// </summary>
        public string[] ServerHostKeyAlgorithms { get; private set; }

        /// <summary>
        /// Stores the given arrays as they are, without copying, so later changes to them by the
        /// caller show through these properties. Null arguments are not checked and pass through as
        /// null properties.
        /// </summary>
        internal SshKexAlgorithmInfo(string[] kexAlgorithms, string[] serverHostKeyAlgorithms, string[] encryptionClientToServer, string[] encryptionServerToClient, string[] macClientToServer, string[] macServerToClient, string[] compressionClientToServer, string[] compressionServerToClient)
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
        /// Builds a snapshot of the algorithm lists held by a key exchange in progress.
        /// </summary>
        internal SshKexAlgorithmInfo(ypfhd kex)
        {
            // Each list is cloned, so the exposed arrays are separate from the key exchange's own
            // arrays. Changing an element here does not alter what the exchange uses, and the
            // exchange changing its arrays does not alter this object. A null list on the key
            // exchange throws a NullReferenceException here. Clone is shallow, but the strings
            // themselves are immutable, so the copies stay independent.
            this.CompressionClientToServer = (string[])kex.huhqf.Clone();
            this.CompressionServerToClient = (string[])kex.qtzgs.Clone();
            this.EncryptionClientToServer = (string[])kex.jcoso.Clone();
            this.EncryptionServerToClient = (string[])kex.hadtm.Clone();
            this.KexAlgorithms = (string[])kex.waizx.Clone();
            this.MacClientToServer = (string[])kex.tcfgi.Clone();
            this.MacServerToClient = (string[])kex.jndgi.Clone();
            this.ServerHostKeyAlgorithms = (string[])kex.ldjnr.Clone();
        }
    }
}
