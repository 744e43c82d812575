/*
 * Groups the SSH algorithm name lists a connection works with: key exchange, server host key, and
 * encryption, MAC and compression, each of the last three split by direction. The lists are set
 * once at construction, either taken as given from eight arrays or copied from a uioul settings
 * object, and then read through the public getters.
 */
namespace dallenor
{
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
        /// Each getter returns the stored array itself, not a copy, so a caller that writes to its
        /// elements changes what this instance holds; the private setters are used only by the
        /// constructors.
        /// </summary>
        public string[] CompressionClientToServer
        {
            get
            {
                return compressionClientToServer;
            }
            private set
            {
                compressionClientToServer = value;
            }
        }

        public string[] CompressionServerToClient
        {
            get
            {
                return compressionServerToClient;
            }
            private set
            {
                compressionServerToClient = value;
            }
        }

        public string[] EncryptionClientToServer
        {
            get
            {
                return encryptionClientToServer;
            }
            private set
            {
                encryptionClientToServer = value;
            }
        }

        public string[] EncryptionServerToClient
        {
            get
            {
                return encryptionServerToClient;
            }
            private set
            {
                encryptionServerToClient = value;
            }
        }

        public string[] KexAlgorithms
        {
            get
            {
                return kexAlgorithms;
            }
            private set
            {
                kexAlgorithms = value;
            }
        }

        public string[] MacClientToServer
        {
            get
            {
                return macClientToServer;
            }
            private set
            {
                macClientToServer = value;
            }
        }

        public string[] MacServerToClient
        {
            get
            {
                return macServerToClient;
            }
            private set
            {
                macServerToClient = value;
            }
        }

        public string[] ServerHostKeyAlgorithms
        {
            get
            {
                return serverHostKeyAlgorithms;
            }
            private set
            {
                serverHostKeyAlgorithms = value;
            }
        }

        /// <summary>
        /// Parameters follow the order of the name-lists in the SSH KEXINIT message, without the
        /// language lists. The arrays are stored by reference, so later changes made to them by the
        /// caller show through here, and null arrays are kept as they are.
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
        /// Each array is cloned, so later changes to the settings object's arrays do not reach this
        /// instance, and the reverse holds too. The copies are shallow, which is enough because
        /// strings are immutable.
        /// </summary>
        internal SshAlgorithmLists(uioul settings)
        {
            // Each of these eight settings fields must be non-null, since calling Clone on a null
            // array throws NullReferenceException before the object is complete.
            CompressionClientToServer = (string[])settings.nbvfx.Clone();
            CompressionServerToClient = (string[])settings.sbyyz.Clone();
            EncryptionClientToServer = (string[])settings.myywc.Clone();
            EncryptionServerToClient = (string[])settings.bxoik.Clone();
            KexAlgorithms = (string[])settings.zepsh.Clone();
            MacClientToServer = (string[])settings.qyulo.Clone();
            MacServerToClient = (string[])settings.usole.Clone();
            ServerHostKeyAlgorithms = (string[])settings.pemcf.Clone();
        }
    }
}
