using System;

namespace fimpx
{
    /// <summary>
    /// Provides information about algorithms supported by the SSH peer.
    /// </summary>
    /// <para lang="cs">
    /// Poskytuje informace o algoritmech podporovaných dalším uzlem SSH spojení.
    /// </para>
    [Serializable]
    public class SshPeerAlgorithms
    {
        /// <para lang="cs">
        /// Inicializuje novou instanci třídy SshPeerAlgorithms.
        /// </para>
        internal SshPeerAlgorithms(
            string[] kexAlgorithms,
            string[] serverHostKeyAlgorithms,
            string[] encryptionClientToServer,
            string[] encryptionServerToClient,
            string[] macClientToServer,
            string[] macServerToClient,
            string[] compressionClientToServer,
            string[] compressionServerToClient)
        {
            // Unlike the fingerprint constructor, this one stores the caller's arrays as given,
            // without copying, so the caller must not change them afterwards or this instance
            // changes with them. Null arrays are accepted and stored as null.
            KexAlgorithms = kexAlgorithms;
            ServerHostKeyAlgorithms = serverHostKeyAlgorithms;
            EncryptionClientToServer = encryptionClientToServer;
            EncryptionServerToClient = encryptionServerToClient;
            MacClientToServer = macClientToServer;
            MacServerToClient = macServerToClient;
            CompressionClientToServer = compressionClientToServer;
            // Parameter order matters: kex, host key, then encryption, MAC and compression, each
            // client to server before server to client. All eight are string arrays, so swapping
            // two arguments compiles without error and silently mislabels a list.
            CompressionServerToClient = compressionServerToClient;
        }

        /// <para lang="cs">
        /// Inicializuje novou instanci třídy SshPeerAlgorithms.
        /// </para>
        internal SshPeerAlgorithms(SerializableSshFingerPrint fp)
        {
            // Each array is cloned so that later changes to the fingerprint record's arrays do not
            // show up here, and changes made through these properties do not reach the record. A
            // null array in the record throws NullReferenceException here, so every list must be
            // present, even if empty.
            CompressionClientToServer = (string[])fp.CompressionClientToServer.Clone();
            CompressionServerToClient = (string[])fp.CompressionServerToClient.Clone();
            EncryptionClientToServer = (string[])fp.EncryptionClientToServer.Clone();
            EncryptionServerToClient = (string[])fp.EncryptionServerToClient.Clone();
            // Assignment order has no effect here; each property is set exactly once from the
            // field of the same name.
            KexAlgorithms = (string[])fp.KexAlgorithms.Clone();
            MacClientToServer = (string[])fp.MacClientToServer.Clone();
            MacServerToClient = (string[])fp.MacServerToClient.Clone();
            ServerHostKeyAlgorithms = (string[])fp.ServerHostKeyAlgorithms.Clone();
        }

        /// <summary>
        /// List of compression algorithms for client to server traffic. Available compression algorithms in client order.
        /// </summary>
        /// <para lang="cs">
        /// Seznam komprimovacích algoritmů pro přenos z klienta na server. Dostupné komprimovací algortimy v pořadí klienta.
        /// </para>
        public string[] CompressionClientToServer { get; private set; }

        /// <summary>
        /// List of compression algorithms for server to client traffic. Available compression algorithms in client order.
        /// </summary>
        /// <para lang="cs">
        /// Seznam komprimovacích algoritmů pro přenos ze serveru na klienta. Dostupné komprimovací algortimy v pořadí klienta.
        /// </para>
        public string[] CompressionServerToClient { get; private set; }

        /// <summary>
        /// List of encryption algorithms for client to server traffic. Available encryption algorithms in client order.
        /// </summary>
        /// <para lang="cs">
        /// Seznam šifrovacích algoritmů pro přenos z klienta na server. Dostupné šifrovací algortimy v pořadí klienta.
        /// </para>
        public string[] EncryptionClientToServer { get; private set; }

        /// <summary>
        /// List of encryption algorithms for server to client traffic. Available encryption algorithms in client order.
        /// </summary>
        /// <para lang="cs">
        /// Seznam šifrovacích algoritmů pro přenos ze serveru na klienta. Dostupné šifrovací algortimy v pořadí klienta.
        /// </para>
        public string[] EncryptionServerToClient { get; private set; }

        /// <summary>
        /// List of available key-exchange methods. Available key-exchange methods in client order.
        /// </summary>
        /// <para lang="cs">
        /// Seznam dostupných metod výměny klíčů. Dostupné metody výměny klíčů v pořadí klienta.
        /// </para>
        public string[] KexAlgorithms { get; private set; }

        /// <summary>
        /// List of message integrity controle methods for client to server traffic. Available integrity controle methods in client order.
        /// </summary>
        /// <para lang="cs">
        /// Seznam metod ochrany celistvosti dat pro přenos z klienta na server. Dostupné metody ochrany celistvost v pořadí klienta.
        /// </para>
        public string[] MacClientToServer { get; private set; }

        /// <summary>
        /// List of message integrity controle methods for server to client traffic. Available integrity controle methods in client order.
        /// </summary>
        /// <para lang="cs">
        /// Seznam metod ochrany celistvosti dat pro přenos ze serveru na klienta. Dostupné metody ochrany celistvost v pořadí klienta.
        /// </para>
        public string[] MacServerToClient { get; private set; }

        /// <summary>
        /// List of available host key exchange methods for client authentication of the server. Available key-exchange methods in client order.
        /// </summary>
        /// <para lang="cs">
        /// Seznam dostupných metod výměny klíčů hostitelů pro autentizaci serveru. Dostupné metody výměny klíčů v pořadí klienta.
        /// </para>
        public string[] ServerHostKeyAlgorithms { get; private set; }
    }
}
