/*
 * Holds eight arrays of algorithm names, split by role and, for encryption, MAC and compression,
 * by direction. It is filled once by one of two internal constructors and then exposes the arrays
 * through read-only public properties. One constructor keeps the caller's arrays as given, while
 * the other takes shallow copies of the arrays held by a dvrol instance.
 */
using System;

namespace chjky
{

    /// <summary>
    /// All state is string arrays, so an instance serializes together with the arrays it
    /// references.
    /// </summary>
    [Serializable]
    public class CipherAlgorithms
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
        /// Stores each argument by reference without copying, so later changes the caller makes to
        /// these arrays show through the properties. Null arguments are accepted and kept as null.
        /// </summary>
        internal CipherAlgorithms(string[] kexAlgorithms, string[] serverHostKeyAlgorithms, string[] encryptionClientToServer, string[] encryptionServerToClient, string[] macClientToServer, string[] macServerToClient, string[] compressionClientToServer, string[] compressionServerToClient)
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
        /// Clones each array, so later changes to the dvrol instance's arrays do not reach this
        /// object. The copy is shallow, which is enough because the elements are strings. If any
        /// source array is null, the Clone call throws a NullReferenceException.
        /// </summary>
        internal CipherAlgorithms(dvrol parameters)
        {
            CompressionClientToServer = (string[])parameters.wgewj.Clone();
            CompressionServerToClient = (string[])parameters.yzxok.Clone();
            EncryptionClientToServer = (string[])parameters.zzmkz.Clone();
            EncryptionServerToClient = (string[])parameters.ucfoe.Clone();
            KexAlgorithms = (string[])parameters.jrhuw.Clone();
            MacClientToServer = (string[])parameters.tvnnb.Clone();
            MacServerToClient = (string[])parameters.sotpm.Clone();
            ServerHostKeyAlgorithms = (string[])parameters.sfusd.Clone();
        }

        /// <summary>
        /// Each getter returns the stored array itself, so a caller can change its elements even
        /// though the setter is private. Within this class, the setters are called only from the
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
    }
}
