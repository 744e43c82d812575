/*
 * Holds the eight algorithm name lists of an SSH negotiation: key exchange, host key, and
 * encryption, MAC and compression for each direction. The snapshot is filled either from arrays
 * the caller passes in or by copying them out of a qdrqq settings object.
 */
namespace whoax
{
    // Read-only snapshot of the algorithm lists used during negotiation.
    public class SshAlgorithmSnapshot
    {
        /// <summary>
        /// Stores the given arrays as they are, without copying, so the snapshot and the caller
        /// share them. Null arguments are stored as null.
        /// </summary>
        internal SshAlgorithmSnapshot(string[] kexAlgorithms,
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

        internal SshAlgorithmSnapshot(qdrqq settings)
        {
            // Each list is a shallow Clone, so later changes to the settings arrays do not show up
            // in the snapshot. A null settings field would throw NullReferenceException here.
            this.CompressionClientToServer = (string[])settings.xnokv.Clone();
            this.CompressionServerToClient = (string[])settings.cpikn.Clone();
            this.EncryptionClientToServer = (string[])settings.quwzz.Clone();
            this.EncryptionServerToClient = (string[])settings.pekcf.Clone();
            this.KeyExchangeAlgorithms = (string[])settings.iwhoj.Clone();
            this.MacClientToServer = (string[])settings.foder.Clone();
            this.MacServerToClient = (string[])settings.imced.Clone();
            this.ServerHostKeyAlgorithms = (string[])settings.ihdeo.Clone();
        }

        /// <summary>
        /// The setters are private, so only the two constructors assign these properties.
        /// </summary>
        public string[] CompressionClientToServer { get; private set; }
        public string[] CompressionServerToClient { get; private set; }
        public string[] EncryptionClientToServer { get; private set; }
        public string[] EncryptionServerToClient { get; private set; }
        public string[] KeyExchangeAlgorithms { get; private set; }
        public string[] MacClientToServer { get; private set; }
        public string[] MacServerToClient { get; private set; }
        public string[] ServerHostKeyAlgorithms { get; private set; }
    }
}
