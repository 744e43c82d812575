/*
 * Holds the eight lists of SSH algorithm names, one per negotiation category: key exchange, server
 * host key, and encryption, MAC and compression in each direction. One constructor takes the
 * arrays directly and the other copies them out of a vcrnq instance. Both constructors are
 * internal and every setter is private, so only these constructors assign the lists.
 */
using System;

namespace euvou
{
    /// <summary>
    /// Runtime serialization writes the eight private array fields, because the properties have no
    /// state of their own.
    /// </summary>
    [Serializable]
    public class SshAlgorithmLists
    {
        /// <summary>
        /// Each field is read and written only through the property of the matching name.
        /// </summary>
        private string[] compressionClientToServer;

        private string[] compressionServerToClient;

        private string[] encryptionClientToServer;

        private string[] encryptionServerToClient;

        private string[] kexAlgorithms;

        private string[] macClientToServer;

        private string[] macServerToClient;

        private string[] serverHostKeyAlgorithms;

        /// <summary>
        /// The getters return the stored array itself, so a caller that changes its elements
        /// changes what this object holds.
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
        /// Keeps the caller's arrays by reference in the given order (key exchange, host key,
        /// encryption, MAC, compression), and a null argument is stored unchecked.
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
        /// Clone makes a shallow copy, so each new array is separate but shares its strings, and
        /// later edits to tki's arrays do not reach this object. A null field in tki throws
        /// NullReferenceException at its line.
        /// </summary>
        internal SshAlgorithmLists(vcrnq tki)
        {
            // The assignments run in a different order from the other constructor, but each tki
            // field feeds exactly one property, e.g. wqifx goes to CompressionClientToServer.
            CompressionClientToServer = (string[])tki.wqifx.Clone();
            CompressionServerToClient = (string[])tki.xamsu.Clone();
            EncryptionClientToServer = (string[])tki.qezul.Clone();
            EncryptionServerToClient = (string[])tki.okutw.Clone();
            KexAlgorithms = (string[])tki.akhkd.Clone();
            MacClientToServer = (string[])tki.mbrif.Clone();
            MacServerToClient = (string[])tki.woitj.Clone();
            ServerHostKeyAlgorithms = (string[])tki.wjron.Clone();
        }
    }
}
