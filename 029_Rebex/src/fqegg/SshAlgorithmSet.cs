namespace fqegg
{
    /// <summary>
    /// Contains a set of SSH algorithms. SSH protocol defines different algorithms for different purposes. 
    /// There are eight different algorithm types:
    /// <list>
    /// <item><term><see cref="fqegg.SshAlgorithmSet.KeyExchangeAlgorithms"/></term><description>Key exchange methods.</description></item>
    /// <item><term><see cref="fqegg.SshAlgorithmSet.ServerHostKeyAlgorithms"/></term><description>Public key algorithms the server can use to send its public key in an Ssh session.</description></item>
    /// <item><term><see cref="fqegg.SshAlgorithmSet.EncryptionClientToServer"/></term><description>Encryption algorithms for the client-to-server data stream.</description></item>
    /// <item><term><see cref="fqegg.SshAlgorithmSet.EncryptionServerToClient"/></term><description>Encryption algorithms for the server-to-client data stream.</description></item>
    /// <item><term><see cref="fqegg.SshAlgorithmSet.MacClientToServer"/></term><description>Message authentication codes for the client-to-server data stream. These algorithms generate an integrity check sequence.</description></item>
    /// <item><term><see cref="fqegg.SshAlgorithmSet.MacServerToClient"/></term><description>Message authentication codes for the server-to-client data stream. These algorithms generate an integrity check sequence.</description></item>
    /// <item><term><see cref="fqegg.SshAlgorithmSet.CompressionClientToServer"/></term><description>Data compression preferences for the client-to-server data stream.</description></item>
    /// <item><term><see cref="fqegg.SshAlgorithmSet.CompressionServerToClient"/></term><description>Data compression preferences for the server-to-client data stream.</description></item>
    /// </list>
    /// This class is used in <see cref="fqegg.zptwe.fgonu"/> property of <see cref="fqegg.zptwe"/> class. 
    /// Those properties tell what algorithms your application supports. 
    /// The other way around, if you want to know what algorithms the server supports, you can use <see cref="fqegg.bloce.jgrgf">AlgorithmsProvided</see> property.
    /// </summary>
    public class SshAlgorithmSet
    {
        /// <summary>
        /// Takes the arrays as given, without copying, so the caller must not change them
        /// afterwards; changes would show through every property of this set. Used where the lists
        /// come from what a server announces, with one list per algorithm category in the same
        /// order as the parameters.
        /// </summary>
        internal SshAlgorithmSet(string[] kexAlgorithms, string[] serverHostKeyAlgorithms,
            string[] encryptionClientToServer, string[] encryptionServerToClient,
            string[] macClientToServer, string[] macServerToClient,
            string[] compressionClientToServer, string[] compressionServerToClient)
        {
            KeyExchangeAlgorithms = kexAlgorithms;
            ServerHostKeyAlgorithms = serverHostKeyAlgorithms;
            EncryptionClientToServer = encryptionClientToServer;
            EncryptionServerToClient = encryptionServerToClient;
            MacClientToServer = macClientToServer;
            MacServerToClient = macServerToClient;
            CompressionClientToServer = compressionClientToServer;
            CompressionServerToClient = compressionServerToClient;
        }

        /// <summary>
        /// Builds a snapshot of a client's settings. Each list is cloned so that later edits to the
        /// settings object do not alter this set, and edits to this set's arrays do not reach back
        /// into the settings.
        /// </summary>
        internal SshAlgorithmSet(zptwe settings)
        {
            // clone everything!
            CompressionClientToServer = (string[])settings.vkwqa.Clone();
            // Clone is shallow, but the elements are immutable strings, so a shallow copy of the
            // array is enough for full independence. A null list in the settings would throw here,
            // so every list must be set before this constructor runs.
            CompressionServerToClient = (string[])settings.ugfwu.Clone();
            EncryptionClientToServer = (string[])settings.eiplq.Clone();
            EncryptionServerToClient = (string[])settings.qbsre.Clone();
            // Assignment order has no effect, since each property is set from its own settings
            // field. This constructor reads the fields in a different order from the first one, so
            // when adding a category, check that every property is still assigned in both
            // constructors.
            KeyExchangeAlgorithms = (string[])settings.uflom.Clone();
            MacClientToServer = (string[])settings.ljwzs.Clone();
            MacServerToClient = (string[])settings.nqgpf.Clone();
            ServerHostKeyAlgorithms = (string[])settings.fubzf.Clone();
        }

        /// <summary>
        /// Gets compression algorithms for the client-to-server data stream.
        /// </summary>
        public string[] CompressionClientToServer { get; private set; }

        /// <summary>
        /// Gets compression algorithms for the server-to-client data stream.
        /// </summary>
        public string[] CompressionServerToClient { get; private set; }

        /// <summary>
        /// Gets encryption algorithms for the client-to-server data stream.
        /// </summary>
        public string[] EncryptionClientToServer { get; private set; }

        /// <summary>
        /// Gets encryption algorithms for the server-to-client data stream.
        /// </summary>
        public string[] EncryptionServerToClient { get; private set; }

        /// <summary>
        /// Gets key exchange methods.
        /// </summary>
        public string[] KeyExchangeAlgorithms { get; private set; }

        /// <summary>
        /// Gets message authentication codes for the client-to-server data stream.
        /// </summary>
        public string[] MacClientToServer { get; private set; }

        /// <summary>
        /// Gets message authentication codes for the server-to-client data stream.
        /// </summary>
        public string[] MacServerToClient { get; private set; }

        /// <summary>
        /// Gets public key algorithms the server is supposed to send its public key in an Ssh session.
        /// </summary>
        public string[] ServerHostKeyAlgorithms { get; private set; }
    }
}
