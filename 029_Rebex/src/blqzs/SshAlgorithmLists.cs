/*
 * Holds the eight algorithm-name lists of an SSH negotiation, one per category and direction, each
 * exposed as a property that only the constructors can set. One constructor stores the caller's
 * arrays as given. The other takes shallow copies from an lmvch instance, so later changes to that
 * instance's arrays don't show here. Two flags search the key-exchange list for specific entries.
 */
using System;
using System.Net.Sockets;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using Rebex.Net;
namespace blqzs
{
    public class SshAlgorithmLists
    {
        private string[] compressionClientToServer;
        private string[] compressionServerToClient;
        private string[] encryptionClientToServer;
        private string[] encryptionServerToClient;
        private string[] keyExchange;
        private string[] macClientToServer;
        private string[] macServerToClient;
        private string[] hostKey;
        /// <summary>
        /// Keeps each passed array reference as it is, so the caller and this object share the same
        /// arrays. No argument is checked, so null is stored for any list passed as null.
        /// </summary>
        internal SshAlgorithmLists(string[] keyExchangeAlgorithms, string[] hostKeyAlgorithms, string[] encryptionClientToServerAlgorithms, string[] encryptionServerToClientAlgorithms, string[]
        macClientToServerAlgorithms, string[] macServerToClientAlgorithms, string[] compressionClientToServerAlgorithms, string[] compressionServerToClientAlgorithms)
        {
            KeyExchangeAlgorithms = keyExchangeAlgorithms;
            HostKeyAlgorithms = hostKeyAlgorithms;
            EncryptionClientToServer = encryptionClientToServerAlgorithms;
            EncryptionServerToClient = encryptionServerToClientAlgorithms;
            MacClientToServer = macClientToServerAlgorithms;
            MacServerToClient = macServerToClientAlgorithms;
            CompressionClientToServer = compressionClientToServerAlgorithms;
            CompressionServerToClient = compressionServerToClientAlgorithms;
        }
        /// <summary>
        /// Clone gives every list its own array, copied from the matching lmvch field. A null
        /// source, or a null field on it, throws NullReferenceException before construction
        /// finishes.
        /// </summary>
        internal SshAlgorithmLists(lmvch source)
        {
            CompressionClientToServer = (string[])source.zeorr.Clone();
            CompressionServerToClient = (string[])source.snasm.Clone();
            EncryptionClientToServer = (string[])source.yprud.Clone();
            EncryptionServerToClient = (string[])source.symdw.Clone();
            KeyExchangeAlgorithms = (string[])source.rbzex.Clone();
            MacClientToServer = (string[])source.ruwvu.Clone();
            MacServerToClient = (string[])source.assxr.Clone();
            HostKeyAlgorithms = (string[])source.cmavc.Clone();
        }
        /// <summary>
        /// The private setter means no list can be swapped after construction. The getter hands out
        /// the stored array itself, so a caller that changes an element changes this object's list.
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
        public string[] KeyExchangeAlgorithms
        {
            get
            {
                return keyExchange;
            }
            private set
            {
                keyExchange = value;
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
        public string[] HostKeyAlgorithms
        {
            get
            {
                return hostKey;
            }
            private set
            {
                hostKey = value;
            }
        }
        /// <summary>
        /// True when KeyExchangeAlgorithms contains the string go.hd returns for 4019, compared
        /// with the default case-sensitive string equality. Its position in the list doesn't
        /// matter. Array.IndexOf throws ArgumentNullException if the list itself is null.
        /// </summary>
        public bool HasFirstKeyExchangeMarker
        {
            get
            {
                return Array.IndexOf<string>(KeyExchangeAlgorithms, global::go.hd(4019)) >= 0;
            }
        }
        /// <summary>
        /// Does the same search with argument 3973, independently of the flag above, so both flags
        /// can be true at once. A null entry in the list simply never matches.
        /// </summary>
        public bool HasSecondKeyExchangeMarker
        {
            get
            {
                return Array.IndexOf<string>(KeyExchangeAlgorithms, global::go.hd(3973)) >= 0;
            }
        }
    }
}
