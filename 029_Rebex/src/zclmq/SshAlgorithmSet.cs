/*
 * Groups the SSH algorithm name lists for key exchange, server host keys, and per-direction
 * encryption, MAC and compression. One constructor keeps the caller's arrays directly. The other
 * takes independent copies from an hfkbr instance, so later changes to that instance's arrays
 * don't reach this set.
 */
namespace zclmq;

public class SshAlgorithmSet
{
    /// <summary>
    /// Keeps references to the given arrays, with no copying and no null checks, so a caller's
    /// later edits to an array are visible through these properties.
    /// </summary>
    internal SshAlgorithmSet(string[] kexAlgorithms, string[] serverHostKeyAlgorithms, string[] encryptionClientToServer, string[] encryptionServerToClient, string[] macClientToServer, string[] macServerToClient, string[] compressionClientToServer, string[] compressionServerToClient) {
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
    /// Each Clone makes a shallow copy of one hfkbr array. A null field there throws before the set
    /// is complete.
    /// </summary>
    internal SshAlgorithmSet(hfkbr source) {
        CompressionClientToServer = (string[])source.rjwew.Clone();
        CompressionServerToClient = (string[])source.tdvdd.Clone();
        EncryptionClientToServer = (string[])source.xsbrq.Clone();
        EncryptionServerToClient = (string[])source.wystj.Clone();
        KexAlgorithms = (string[])source.rsxrr.Clone();
        MacClientToServer = (string[])source.waeic.Clone();
        MacServerToClient = (string[])source.dhpti.Clone();
        ServerHostKeyAlgorithms = (string[])source.bqkly.Clone();
    }

    /// <summary>
    /// Private setters stop outside code from replacing an array, but the array's elements can
    /// still be changed in place.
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
