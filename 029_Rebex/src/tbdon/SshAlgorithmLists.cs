using System;

namespace tbdon
{
    /// <summary>
    /// Lists of available SSH algorithms.
    /// </summary>
    public class SshAlgorithmLists
    {
        /// <summary>
        /// Backing fields for the properties below; the setters are private, so only the two
        /// constructors assign them, though callers can still change elements of the returned
        /// arrays.
        /// </summary>
        string[] compressionClientToServer;
        string[] compressionServerToClient;
        string[] encryptionClientToServer;
        string[] encryptionServerToClient;
        string[] kexAlgorithms;
        string[] macClientToServer;
        string[] macServerToClient;
        string[] serverHostKeyAlgorithms;

        /// <summary>
        /// Stores the given arrays as they are, without copying or null checks, so a caller that
        /// keeps a reference and later edits it changes these lists too.
        /// </summary>
        internal SshAlgorithmLists(
          string[] kexAlgorithms, string[] serverHostKeyAlgorithms,
          string[] encryptionClientToServer, string[] encryptionServerToClient,
          string[] macClientToServer, string[] macServerToClient,
          string[] compressionClientToServer, string[] compressionServerToClient
        )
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
        /// Copies each list from a venif, so later changes to the source arrays do not show up
        /// here. A null field on source throws NullReferenceException at its Clone call.
        /// </summary>
        internal SshAlgorithmLists(venif source)
        {
            // Clone makes a shallow copy, which is enough for string arrays because strings are
            // immutable. The cast is needed because Array.Clone returns object.
            CompressionClientToServer = (string[])source.bvfeq.Clone();
            CompressionServerToClient = (string[])source.qhcft.Clone();
            EncryptionClientToServer = (string[])source.jesei.Clone();
            EncryptionServerToClient = (string[])source.odvjy.Clone();
            // Assignments follow alphabetical order of the property names rather than the order of
            // the other constructor; order has no effect since each line is independent.
            KexAlgorithms = (string[])source.wpneq.Clone();
            MacClientToServer = (string[])source.jwqid.Clone();
            MacServerToClient = (string[])source.rdcwe.Clone();
            ServerHostKeyAlgorithms = (string[])source.tlgbl.Clone();
        }

        /// <summary>
        /// Gets compression algorithms for client to server direction.
        /// </summary>
        /// <value>Array of available compression algorithms for client to server direction.</value>
        public string[] CompressionClientToServer { get => compressionClientToServer; private set => compressionClientToServer = value; }

        /// <summary>
        /// Gets compression algorithms for server to client direction.
        /// </summary>
        /// <value>Array of available compression algorithms for server to client direction.</value>
        public string[] CompressionServerToClient { get => compressionServerToClient; private set => compressionServerToClient = value; }

        /// <summary>
        /// Gets encryption algorithms for client to server direction.
        /// </summary>
        /// <value>Array of available encryption algorithms for client to server direction.</value>
        public string[] EncryptionClientToServer { get => encryptionClientToServer; private set => encryptionClientToServer = value; }

        /// <summary>
        /// Gets encryption algorithms for server to client direction.
        /// </summary>
        /// <value>Array of available encryption algorithms for server to client direction.</value>
        public string[] EncryptionServerToClient { get => encryptionServerToClient; private set => encryptionServerToClient = value; }

        /// <summary>
        /// Gets key exchange algorithms.
        /// </summary>
        /// <value>Array of available key exchange algorithms.</value>
        public string[] KexAlgorithms { get => kexAlgorithms; private set => kexAlgorithms = value; }

        /// <summary>
        /// Gets MAC algorithms for client to server direction.
        /// </summary>
        /// <value>Array of available MAC algorithms for client to server direction.</value>
        public string[] MacClientToServer { get => macClientToServer; private set => macClientToServer = value; }

        /// <summary>
        /// Gets MAC algorithms for server to client direction.
        /// </summary>
        /// <value>Array of available MAC algorithms for server to client direction.</value>
        public string[] MacServerToClient { get => macServerToClient; private set => macServerToClient = value; }

        /// <summary>
        /// Gets server host key algorithms.
        /// </summary>
        /// <value>Array of available server host key algorithms.</value>
        public string[] ServerHostKeyAlgorithms { get => serverHostKeyAlgorithms; private set => serverHostKeyAlgorithms = value; }
    }
}
