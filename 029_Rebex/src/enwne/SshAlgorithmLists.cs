/*
 * Holds the names of the SSH algorithms for each negotiated category: key exchange, server host
 * key, and encryption, MAC and compression in each direction. One constructor takes eight arrays
 * directly, and the other copies them out of a uxrat value. The read-only properties then expose
 * each array.
 */
using System.Security.Cryptography;
using System.Linq.Expressions;

namespace enwne
{
    public class SshAlgorithmLists
    {
        private string[] compressionClientToServerField;
        private string[] compressionServerToClientField;
        private string[] encryptionClientToServerField;
        private string[] encryptionServerToClientField;
        private string[] kexAlgorithmsField;
        private string[] macClientToServerField;
        private string[] macServerToClientField;
        private string[] serverHostKeyAlgorithmsField;

        /// <summary>
        /// Stores the caller's array references without copying them, so later changes to those
        /// arrays show through the properties. Null arrays are accepted and kept as null.
        /// </summary>
        internal SshAlgorithmLists(
            string[] kexAlgorithms, 
            string[] serverHostKeyAlgorithms, 
            string[] encryptionClientToServer, 
            string[] encryptionServerToClient, 
            string[] macClientToServer, 
            string[] macServerToClient, 
            string[] compressionClientToServer, 
            string[] compressionServerToClient)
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
        /// Clones each of the message's eight arrays, so later changes to the message's arrays do
        /// not reach this object. A null array in the message makes this constructor throw
        /// NullReferenceException.
        /// </summary>
        internal SshAlgorithmLists(uxrat message)
        {
            // Clone makes a shallow copy, which is enough here because the string elements are
            // immutable.
            CompressionClientToServer = (string[])message.yhbfs.Clone();
            CompressionServerToClient = (string[])message.vewtv.Clone();

            EncryptionClientToServer = (string[])message.ddfxi.Clone();
            EncryptionServerToClient = (string[])message.wkdap.Clone();

            KexAlgorithms = (string[])message.fjadq.Clone();

            MacClientToServer = (string[])message.vvkgo.Clone();
            MacServerToClient = (string[])message.mxwnw.Clone();

            ServerHostKeyAlgorithms = (string[])message.dcyjb.Clone();
        }

        /// <summary>
        /// Each getter returns the stored array itself rather than a copy. The setters are private,
        /// so the array reference can't be replaced from outside, but a caller can still overwrite
        /// its elements.
        /// </summary>
        public string[] CompressionClientToServer { get { return compressionClientToServerField; } private set { compressionClientToServerField = value; } }
        public string[] CompressionServerToClient { get { return compressionServerToClientField; } private set { compressionServerToClientField = value; } }
        public string[] EncryptionClientToServer { get { return encryptionClientToServerField; } private set { encryptionClientToServerField = value; } }
        public string[] EncryptionServerToClient { get { return encryptionServerToClientField; } private set { encryptionServerToClientField = value; } }
        public string[] KexAlgorithms { get { return kexAlgorithmsField; } private set { kexAlgorithmsField = value; } }
        public string[] MacClientToServer { get { return macClientToServerField; } private set { macClientToServerField = value; } }
        public string[] MacServerToClient { get { return macServerToClientField; } private set { macServerToClientField = value; } }
        public string[] ServerHostKeyAlgorithms { get { return serverHostKeyAlgorithmsField; } private set { serverHostKeyAlgorithmsField = value; } }

    }

}
