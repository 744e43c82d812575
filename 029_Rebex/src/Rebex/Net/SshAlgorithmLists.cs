/*
 * Holds eight SSH algorithm name lists, one per negotiation category, with encryption, MAC and
 * compression each split into client-to-server and server-to-client lists. Instances are built
 * only inside the assembly, either from arrays passed in or by copying the fields of a horhq
 * value. The properties cannot be reassigned from outside the class.
 */
namespace Rebex.Net;
#nullable enable

public class SshAlgorithmLists
{
    /// <summary>
    /// Stores the given arrays as they are, without copying, so later changes to an argument array
    /// show through the matching property.
    /// </summary>
    internal SshAlgorithmLists(string[] kexAlgorithms, string[] serverHostKeyAlgorithms, string[] encryptionClientToServer, string[] encryptionServerToClient, string[] macClientToServer, string[] macServerToClient, string[] compressionClientToServer, string[] compressionServerToClient)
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

    internal SshAlgorithmLists(horhq algorithms)
    {
        // Each array is cloned, so the new object's arrays are separate from the horhq arrays, and
        // replacing an element in one leaves the other unchanged.
        this.CompressionClientToServer = (string[])algorithms.doxtp.Clone();
        this.CompressionServerToClient = (string[])algorithms.zqybb.Clone();

        this.EncryptionClientToServer = (string[])algorithms.rvorz.Clone();
        this.EncryptionServerToClient = (string[])algorithms.zerfx.Clone();

        this.KexAlgorithms = (string[])algorithms.yshtm.Clone();

        this.MacClientToServer = (string[])algorithms.auccy.Clone();
        this.MacServerToClient = (string[])algorithms.hstqd.Clone();

        this.ServerHostKeyAlgorithms = (string[])algorithms.erqhg.Clone();
    }

    public string[] CompressionClientToServer { get; private set; }
    public string[] CompressionServerToClient { get; private set; }
    public string[] EncryptionClientToServer { get; private set; }
    public string[] EncryptionServerToClient { get; private set; }
    public string[] KexAlgorithms { get; private set; }
    public string[] MacClientToServer { get; private set; }
    public string[] MacServerToClient { get; private set; }
    public string[] ServerHostKeyAlgorithms { get; private set; }
}
