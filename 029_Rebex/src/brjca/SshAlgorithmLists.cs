/*
 * Holds eight lists of SSH algorithm names: key exchange and server host key, plus encryption, MAC
 * and compression for each direction. The lists come either from arrays passed in directly or from
 * copies of a wgoac settings object's arrays.
 */
namespace brjca
{
    public class SshAlgorithmLists
    {
        /// <summary>
        /// Stores each given array reference as is, so this object and the caller share the same
        /// arrays, and a null argument stays null.
        /// </summary>
        internal SshAlgorithmLists(string[] kexAlgorithms, string[] serverHostKeyAlgorithms, string[] encryptionClientToServer, string[] encryptionServerToClient, string[] macClientToServer, string[] macServerToClient, string[] compressionClientToServer, string[] compressionServerToClient)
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
        /// Clone makes a shallow copy of each array, so later changes to the settings arrays do not
        /// appear here. A null settings object or a null array field throws NullReferenceException.
        /// </summary>
        internal SshAlgorithmLists(wgoac settings)
        {
            CompressionClientToServer = (string[])settings.jnups.Clone();
            CompressionServerToClient = (string[])settings.oidtj.Clone();
            EncryptionClientToServer = (string[])settings.ztpue.Clone();
            EncryptionServerToClient = (string[])settings.hassu.Clone();
            KexAlgorithms = (string[])settings.xzwcd.Clone();
            MacClientToServer = (string[])settings.qrbiv.Clone();
            MacServerToClient = (string[])settings.rhqrm.Clone();
            ServerHostKeyAlgorithms = (string[])settings.jwflu.Clone();
        }

        /// <summary>
        /// Private setters leave the constructors as the only place these properties are assigned.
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
