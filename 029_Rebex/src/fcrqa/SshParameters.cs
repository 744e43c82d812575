using Rebex.Security.Cryptography;

namespace fcrqa;

/// <summary>
/// Represents SSH parameters.
/// </summary>
public class SshParameters
{
    /// <summary>
    /// Each direction has its own list because SSH negotiates compression, encryption and MAC
    /// separately for client-to-server and server-to-client traffic.
    /// </summary>
    string[] compressionClientToServer;

    /// <summary>
    /// Gets the supported compression algorithms value client to server.
    /// </summary>
    /// <value>The compression client to server.</value>
    public string[] CompressionClientToServer
    {
        // Getters return the stored array itself, so the setters being private does not stop
        // callers from changing its elements; only replacing a whole list is blocked.
        get { return compressionClientToServer; }
        private set { compressionClientToServer = value; }
    }

    string[] compressionServerToClient;

    /// <summary>
    /// Gets the supported compression algorithms value server to client.
    /// </summary>
    /// <value>The compression server to client.</value>
    public string[] CompressionServerToClient
    {
        get { return compressionServerToClient; }
        private set { compressionServerToClient = value; }
    }

    string[] encryptionClientToServer;

    /// <summary>
    /// Gets the supported encryption algorithms value client to server.
    /// </summary>
    /// <value>The encryption client to server.</value>
    public string[] EncryptionClientToServer 
    {
        get { return encryptionClientToServer; }
        private set { encryptionClientToServer = value; }
    }

    string[] encryptionServerToClient;

    /// <summary>
    /// Gets the supported encryption algorithms value server to client.
    /// </summary>
    /// <value>The encryption server to client.</value>
    public string[] EncryptionServerToClient
    {
        get { return encryptionServerToClient; }
        private set { encryptionServerToClient = value; }
    }

    /// <summary>
    /// Key exchange and host key algorithms have no direction because one of each is agreed for the
    /// whole connection.
    /// </summary>
    string[] kexAlgorithms;

    /// <summary>
    /// Gets the supported key exchange algorithms value
    /// </summary>
    /// <value>The key exchange algorithms.</value> 
    public string[] KexAlgorithms
    {
        get { return kexAlgorithms; }
        private set { kexAlgorithms = value; }
    }

    string[] macClientToServer;

    /// <summary>
    /// Gets the supported mac algorithms value client to server
    /// </summary>
    /// <value>The mac client to server.</value>
    public string[] MacClientToServer
    {
        get { return macClientToServer; }
        private set { macClientToServer = value; }
    }

    string[] macServerToClient;

    /// <summary>
    /// Gets the supported mac algorithms value server to client
    /// </summary>
    /// <value>The mac server to client.</value>
    public string[] MacServerToClient
    {
        get { return macServerToClient; }
        private set { macServerToClient = value; }
    }

    string[] serverHostKeyAlgorithms;

    /// <summary>
    /// Gets the supported public key algorithms for server
    /// </summary>
    /// <value>The server host key algorithms.</value>
    public string[] ServerHostKeyAlgorithms 
    {
        get { return serverHostKeyAlgorithms; }
        private set { serverHostKeyAlgorithms = value; }
    }

    /// <summary>
    /// Stores the given arrays as they are, without copying, so a caller that still holds one of
    /// them can change what this instance reports. Null arguments are accepted and kept as null.
    /// </summary>
    internal SshParameters(string[] kexAlgorithms, string[] serverHostKeyAlgorithms, string[] encryptionClientToServer,
        string[] encryptionServerToClient, string[] macClientToServer, string[] macServerToClient, 
        string[] compressionClientToServer, string[] compressionServerToClient)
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
    /// Copies each list from the peer's key-exchange offer with Clone, so later changes to the
    /// offer's arrays never reach these properties. Clone is a shallow copy; strings are immutable,
    /// so that is enough. A null list in the offer throws NullReferenceException here.
    /// </summary>
    internal SshParameters(ymptd kexInit)
    {
        CompressionClientToServer = (string[])kexInit.ltsny.Clone();
        CompressionServerToClient = (string[])kexInit.wgamf.Clone();
        EncryptionClientToServer = (string[])kexInit.hzhyk.Clone();
        EncryptionServerToClient = (string[])kexInit.nzvzk.Clone();
        KexAlgorithms = (string[])kexInit.fvzte.Clone();
        MacClientToServer = (string[])kexInit.fnpxi.Clone();
        MacServerToClient = (string[])kexInit.diary.Clone();
        ServerHostKeyAlgorithms = (string[])kexInit.ljahp.Clone();
    }
}
