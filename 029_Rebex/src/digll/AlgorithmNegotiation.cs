/*
 * Holds eight arrays of algorithm names, one per category (key exchange, server host key, and
 * encryption, MAC and compression in each direction). One constructor takes the arrays from the
 * caller. The other copies them from a kbeob settings object. After construction the properties
 * only read, because their setters are private.
 */
using System;

namespace digll {
    /// <summary>
    /// Being serializable, all eight array fields are written and restored together with the
    /// object.
    /// </summary>
    [Serializable]
    public class AlgorithmNegotiation {

        string[] compressionClientToServer;
        string[] compressionServerToClient;
        string[] encryptionClientToServer;
        string[] encryptionServerToClient;
        string[] kexAlgorithms;
        string[] macClientToServer;
        string[] macServerToClient;
        string[] serverHostKeyAlgorithms;

        /// <summary>
        /// Stores the caller's arrays by reference without copying them, so later element changes
        /// made through those arrays show up here. Null arguments are accepted and stored as null.
        /// </summary>
        internal AlgorithmNegotiation(string[] kexAlgorithms, string[] serverHostKeyAlgorithms, string[] encryptionClientToServer, string[] encryptionServerToClient, string[] macClientToServer, string[] macServerToClient, string[] compressionClientToServer, string[] compressionServerToClient) {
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
        /// Each array is shallow-copied with Clone, so later edits to the settings' arrays do not
        /// reach this object. A null array in settings makes the Clone call throw. The parameter
        /// order differs from the other constructor, so each settings field maps to exactly one
        /// property as written below.
        /// </summary>
        internal AlgorithmNegotiation(kbeob settings) {
            CompressionClientToServer = (string[])settings.ernzi.Clone();
            CompressionServerToClient = (string[])settings.tcpma.Clone();
            EncryptionClientToServer = (string[])settings.wnijk.Clone();
            EncryptionServerToClient = (string[])settings.idscb.Clone();
            KexAlgorithms = (string[])settings.tmnif.Clone();
            MacClientToServer = (string[])settings.qyjuj.Clone();
            MacServerToClient = (string[])settings.tnwxs.Clone();
            ServerHostKeyAlgorithms = (string[])settings.beovv.Clone();
        }
        /// <summary>
        /// Every getter returns the stored array itself, not a copy. Only the constructors assign
        /// these properties.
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
    }
}
