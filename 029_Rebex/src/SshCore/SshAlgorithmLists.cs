/*
 * Holds eight SSH algorithm name lists, covering key exchange, server host key, and encryption,
 * MAC and compression for each direction, and exposes them through properties. Both constructors
 * fill all eight lists, and neither can be called from outside the assembly.
 */
using Rebex.Net;

namespace SshCore;

public class SshAlgorithmLists
{
    /// <summary>
    /// Stores the given arrays by reference, so later changes the caller makes to them show through
    /// these properties.
    /// </summary>
    internal SshAlgorithmLists(string[] kexAlgorithms, string[] serverHostKeyAlgorithms, string[] encryptionClientToServer,
        string[] encryptionServerToClient, string[] macClientToServer, string[] macServerToClient, string[] compressionClientToServer, string[] compressionServerToClient)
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
    /// Takes a snapshot by cloning each list, so later edits to the parameter arrays do not reach
    /// this object. The clone is shallow, which is enough for immutable strings.
    /// </summary>
    internal SshAlgorithmLists(SshParameters parameters)
    {
        CompressionClientToServer = (string[])parameters.CompressionClientToServer.Clone();
        CompressionServerToClient = (string[])parameters.CompressionServerToClient.Clone();
        EncryptionClientToServer = (string[])parameters.EncryptionClientToServer.Clone();
        EncryptionServerToClient = (string[])parameters.EncryptionServerToClient.Clone();
        KexAlgorithms = (string[])parameters.KexAlgorithms.Clone();
        MacClientToServer = (string[])parameters.MacClientToServer.Clone();
        MacServerToClient = (string[])parameters.MacServerToClient.Clone();
        ServerHostKeyAlgorithms = (string[])parameters.ServerHostKeyAlgorithms.Clone();
    }

    /// <summary>
    /// The setter is private, but a caller holding the returned array can still change its
    /// elements.
    /// </summary>
    public string[] CompressionClientToServer { get; private set; }

    public string[] CompressionServerToClient { get; private set; }

    public string[] EncryptionClientToServer { get; private set; }

    public string[] EncryptionServerToClient { get; private set; }

    public string[] KexAlgorithms { get; private set; }

    public string[] MacClientToServer { get; private set; }

    public string[] MacServerToClient { get; private set; }

    public string[] ServerHostKeyAlgorithms { get; private set; }
}
