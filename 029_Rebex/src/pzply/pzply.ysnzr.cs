namespace pzply {
    /// <summary>
/// A collection of algorithms supported by the SSH client or server.
/// </summary>
public class SshAlgorithms
{
    string[] compressionClientToServer;
    /// <summary>
/// An array of supported ClientToServer compression algorithms.
/// </summary>
    public string[] CompressionClientToServer
    {
        // The getter hands out the stored array itself, so a caller can change its items even
        // though the setter is private.
        get
        {
            return this.compressionClientToServer;
        }
        // The setter is private, so the list is only set in the constructors.
        private set
        {
            this.compressionClientToServer = value;
        }
    }
    string[] compressionServerToClient;
    /// <summary>
/// An array of supported ServerToClient compression algorithms.
/// </summary>
    public string[] CompressionServerToClient
    {
        get
        {
            return this.compressionServerToClient;
        }
        private set
        {
            this.compressionServerToClient = value;
        }
    }
    string[] encryptionClientToServer;
    /// <summary>
/// An array of supported ClientToServer encryption algorithms.
/// </summary>
    public string[] EncryptionClientToServer
    {
        get
        {
            return this.encryptionClientToServer;
        }
        private set
        {
            this.encryptionClientToServer = value;
        }
    }
    string[] encryptionServerToClient;
    /// <summary>
/// An array of supported ServerToClient encryption algorithms.
/// </summary>
    public string[] EncryptionServerToClient
    {
        get
        {
            return this.encryptionServerToClient;
        }
        private set
        {
            this.encryptionServerToClient = value;
        }
    }
    string[] keyExchangeAlgorithms;
    /// <summary>
/// An array of supported Kex algorithms.
/// </summary>
    public string[] KeyExchangeAlgorithms
    {
        get
        {
            return this.keyExchangeAlgorithms;
        }
        private set
        {
            this.keyExchangeAlgorithms = value;
        }
    }
    string[] macClientToServer;
    /// <summary>
/// An array of supported ClientToServer MAC algorithms.
/// </summary>
    public string[] MacClientToServer
    {
        get
        {
            return this.macClientToServer;
        }
        private set
        {
            this.macClientToServer = value;
        }
    }
    string[] macServerToClient;
    /// <summary>
/// An array of supported ServerToClient MAC algorithms.
/// </summary>
    public string[] MacServerToClient
    {
        get
        {
            return this.macServerToClient;
        }
        private set
        {
            this.macServerToClient = value;
        }
    }
    string[] serverHostKeyAlgorithms;
    /// <summary>
/// An array of supported ServerHostKeyAlgorithms.
/// </summary>
    public string[] ServerHostKeyAlgorithms
    {
        get
        {
            return this.serverHostKeyAlgorithms;
        }
        private set
        {
            this.serverHostKeyAlgorithms = value;
        }
    }
    /// <summary>
    /// Stores the given arrays as they are, without copying, so the caller and this object share
    /// them. Null arrays are accepted and kept as null.
    /// </summary>
    internal SshAlgorithms(string[] kexAlgorithms, string[] serverHostKeyAlgorithms, string[] encryptionClientToServer, string[] encryptionServerToClient, string[] macClientToServer, string[] macServerToClient, string[] compressionClientToServer, string[] compressionServerToClient)
    {
        // The first parameter is named kexAlgorithms but it fills KeyExchangeAlgorithms. The order
        // of the parameters differs from the order of the properties, so callers must pass values
        // by position with care.
        this.KeyExchangeAlgorithms = kexAlgorithms;
        this.ServerHostKeyAlgorithms = serverHostKeyAlgorithms;
        this.EncryptionClientToServer = encryptionClientToServer;
        this.EncryptionServerToClient = encryptionServerToClient;
        this.MacClientToServer = macClientToServer;
        this.MacServerToClient = macServerToClient;
        this.CompressionClientToServer = compressionClientToServer;
        this.CompressionServerToClient = compressionServerToClient;
    }
    /// <summary>
    /// Builds the lists from a qsajr instance, matching each of its arrays to one list by position
    /// in this constructor. Every array is copied, so later changes to the settings arrays do not
    /// reach this object and changes here do not reach the settings. A null array in settings
    /// throws NullReferenceException.
    /// </summary>
    internal SshAlgorithms(qsajr settings)
    {
        // Clone gives a shallow copy, which is enough here because strings cannot be changed in
        // place.
        this.CompressionClientToServer = ((string[])(settings.ibwyn.Clone()));
        this.CompressionServerToClient = ((string[])(settings.bzkmj.Clone()));
        this.EncryptionClientToServer = ((string[])(settings.bcjoi.Clone()));
        this.EncryptionServerToClient = ((string[])(settings.esidj.Clone()));
        this.KeyExchangeAlgorithms = ((string[])(settings.lucyq.Clone()));
        this.MacClientToServer = ((string[])(settings.veyip.Clone()));
        this.MacServerToClient = ((string[])(settings.kwwod.Clone()));
        this.ServerHostKeyAlgorithms = ((string[])(settings.bvsgl.Clone()));
    }
}
}
