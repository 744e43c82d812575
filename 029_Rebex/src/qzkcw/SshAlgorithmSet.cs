namespace qzkcw;

/// <summary>
/// Available cipher algorithms in SSH protocol configuration.
/// </summary>
public class SshAlgorithmSet
{
    /// <summary>
    /// The arrays are stored as given, not copied, so the caller and this set share them and a
    /// change to an element on either side is seen by both. Null arrays are accepted unchecked.
    /// </summary>
    internal SshAlgorithmSet(string[] kexAlgorithms, string[] serverHostKeyAlgorithms, string[] encryptionClientToServer, string[] encryptionServerToClient, string[] macClientToServer, string[] macServerToClient, string[] compressionClientToServer, string[] compressionServerToClient)
    {
        this.KexAlgorithms = kexAlgorithms;
        this.ServerHostKeyAlgorithms = serverHostKeyAlgorithms;
        this.EncryptionClientToServer = encryptionClientToServer;
        this.EncryptionServerToClient = encryptionServerToClient;
        this.MacClientToServer = macClientToServer;
        this.MacServerToClient = macServerToClient;
        this.CompressionClientToServer = compressionClientToServer;
        this.CompressionServerToClient = compressionServerToClient;
    }

    /// <summary>
    /// Each array is cloned so that later changes to the source's arrays do not show up in this
    /// set. Clone is shallow, which is enough here because strings are immutable. A null array in
    /// the source throws a NullReferenceException.
    /// </summary>
    internal SshAlgorithmSet(exdfm source)
    {
        this.CompressionClientToServer = (string[])source.hssuw.Clone();
        this.CompressionServerToClient = (string[])source.lftwx.Clone();
        this.EncryptionClientToServer = (string[])source.mdekb.Clone();
        this.EncryptionServerToClient = (string[])source.eoonj.Clone();
        this.KexAlgorithms = (string[])source.ynonq.Clone();
        this.MacClientToServer = (string[])source.lciil.Clone();
        this.MacServerToClient = (string[])source.ebptg.Clone();
        this.ServerHostKeyAlgorithms = (string[])source.pizzy.Clone();
    }

    /// <summary>
    /// Gets the compression algorithms (client to server).
    /// </summary>
    public string[] CompressionClientToServer { get; private set; }

    /// <summary>
    /// Gets the compression algorithms (server to client).
    /// </summary>
    public string[] CompressionServerToClient { get; private set; }

    /// <summary>
    /// Gets the encryption algorithms (client to server).
    /// </summary>
    public string[] EncryptionClientToServer { get; private set; }

    /// <summary>
    /// Gets the encryption algorithms (server to client).
    /// </summary>
    public string[] EncryptionServerToClient { get; private set; }

    /// <summary>
    /// Gets the key exchange algorithms.
    /// </summary>
    public string[] KexAlgorithms { get; private set; }

    /// <summary>
    /// Gets the MAC algorithms (client to server).
    /// </summary>
    public string[] MacClientToServer { get; private set; }

    /// <summary>
    /// Gets the MAC algorithms (server to client).
    /// </summary>
    public string[] MacServerToClient { get; private set; }

    /// <summary>
    /// Gets the server host key algorithms.
    /// </summary>
    public string[] ServerHostKeyAlgorithms { get; private set; }
}
