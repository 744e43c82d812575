/*
 * Holds the eight algorithm name lists of an SSH negotiation: key exchange, server host key, and
 * encryption, MAC and compression for each direction. Instances can be created only inside the
 * assembly, through two internal constructors. One constructor stores the eight arrays as given;
 * the other clones the arrays held by a ygnio. Public getters then return the stored arrays
 * themselves, not copies.
 */
using System;

namespace vfowy
{
    /// <summary>
    /// Marked serializable so all eight array fields go with the object when runtime serialization
    /// is used.
    /// </summary>
    [Serializable]
    public class SshAlgorithmLists
    {
        private string[] compressionClientToServerAlgorithms;
        private string[] compressionServerToClientAlgorithms;
        private string[] encryptionClientToServerAlgorithms;
        private string[] encryptionServerToClientAlgorithms;
        private string[] keyExchangeAlgorithms;
        private string[] macClientToServerAlgorithms;
        private string[] macServerToClientAlgorithms;
        private string[] serverHostKeyAlgorithms;
        /// <summary>
        /// Keeps each argument by reference, so later changes the caller makes to its arrays show
        /// through the properties. A null argument leaves that list null.
        /// </summary>
        internal SshAlgorithmLists(string[] kexAlgorithms, string[] serverHostKeyAlgorithms, string[] encryptionClientToServer, string[] encryptionServerToClient, string[] macClientToServer, string[] macServerToClient, string[] compressionClientToServer, string[] compressionServerToClient)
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
        /// Clone makes a shallow copy, which is enough because strings are immutable, so changes to
        /// the source's arrays afterwards do not reach this instance. If any of the source's arrays
        /// is null, the Clone call on it throws NullReferenceException.
        /// </summary>
        internal SshAlgorithmLists(ygnio source)
        {
            CompressionClientToServer = (string[])source.tuqrn.Clone();
            CompressionServerToClient = (string[])source.mfyez.Clone();
            EncryptionClientToServer = (string[])source.ogeqb.Clone();
            EncryptionServerToClient = (string[])source.swebc.Clone();
            KeyExchangeAlgorithms = (string[])source.pfehq.Clone();
            MacClientToServer = (string[])source.rzmdv.Clone();
            MacServerToClient = (string[])source.ckmwi.Clone();
            ServerHostKeyAlgorithms = (string[])source.dmtme.Clone();
        }

        /// <summary>
        /// Each getter hands out the stored array, and each setter is private and used only by the
        /// constructors.
        /// </summary>
        public string[] CompressionClientToServer
        {
            get
            {
                return compressionClientToServerAlgorithms;
            }
            private set
            {
                compressionClientToServerAlgorithms = value;
            }
        }

        public string[] CompressionServerToClient
        {
            get
            {
                return compressionServerToClientAlgorithms;
            }
            private set
            {
                compressionServerToClientAlgorithms = value;
            }
        }

        public string[] EncryptionClientToServer
        {
            get
            {
                return encryptionClientToServerAlgorithms;
            }
            private set
            {
                encryptionClientToServerAlgorithms = value;
            }
        }

        public string[] EncryptionServerToClient
        {
            get
            {
                return encryptionServerToClientAlgorithms;
            }
            private set
            {
                encryptionServerToClientAlgorithms = value;
            }
        }

        /// <summary>
        /// Same pattern as the other lists, for the key exchange names.
        /// </summary>
        public string[] KeyExchangeAlgorithms
        {
            get
            {
                return keyExchangeAlgorithms;
            }
            private set
            {
                keyExchangeAlgorithms = value;
            }
        }

        public string[] MacClientToServer
        {
            get
            {
                return macClientToServerAlgorithms;
            }
            private set
            {
                macClientToServerAlgorithms = value;
            }
        }

        public string[] MacServerToClient
        {
            get
            {
                return macServerToClientAlgorithms;
            }
            private set
            {
                macServerToClientAlgorithms = value;
            }
        }

        /// <summary>
        /// The last list follows the same rule, so no list can be swapped for another array after
        /// construction.
        /// </summary>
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
    }
}
