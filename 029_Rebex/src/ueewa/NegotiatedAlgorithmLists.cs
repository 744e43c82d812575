/*
 * Holds eight lists of algorithm names, one for each category and direction, with a key exchange
 * list and a host key list that have no direction. An internal constructor sets the lists once and
 * public read-only properties expose them. Two boolean properties search the key exchange list for
 * a single name taken from go.hd.
 */
using System;

namespace ueewa
{
  public class NegotiatedAlgorithmLists
  {
    private string[] compressionClientToServer;
    private string[] compressionServerToClient;
    private string[] encryptionClientToServer;
    private string[] encryptionServerToClient;
    private string[] keyExchangeAlgorithms;
    private string[] macClientToServer;
    private string[] macServerToClient;
    private string[] hostKeyAlgorithms;
    /// <summary>
    /// The arrays are stored as given, not copied, so later changes the caller makes to them show
    /// through here. Each "Out" argument fills a client-to-server list and each "In" argument fills
    /// a server-to-client list.
    /// </summary>
    internal NegotiatedAlgorithmLists(
      string[] keyExchange,
      string[] hostKey,
      string[] encryptionOut,
      string[] encryptionIn,
      string[] macOut,
      string[] macIn,
      string[] compressionOut,
      string[] compressionIn)
    {
      this.KeyExchangeAlgorithms = keyExchange;
      this.HostKeyAlgorithms = hostKey;
      this.EncryptionClientToServer = encryptionOut;
      this.EncryptionServerToClient = encryptionIn;
      this.MacClientToServer = macOut;
      this.MacServerToClient = macIn;
      this.CompressionClientToServer = compressionOut;
      this.CompressionServerToClient = compressionIn;
    }

    /// <summary>
    /// Each array from source is copied with Clone, so later changes to source's arrays do not
    /// reach this instance. A null array in source would throw at its Clone call.
    /// </summary>
    internal NegotiatedAlgorithmLists(rbdeb source)
    {
      this.CompressionClientToServer = (string[]) source.kcmdr.Clone();
      this.CompressionServerToClient = (string[]) source.hfreo.Clone();
      this.EncryptionClientToServer = (string[]) source.uupew.Clone();
      this.EncryptionServerToClient = (string[]) source.pnljo.Clone();
      this.KeyExchangeAlgorithms = (string[]) source.hqxpq.Clone();
      this.MacClientToServer = (string[]) source.nurab.Clone();
      this.MacServerToClient = (string[]) source.hfdat.Clone();
      this.HostKeyAlgorithms = (string[]) source.fhycz.Clone();
    }

    /// <summary>
    /// Each getter returns the stored array itself, so callers can still change its elements even
    /// though the setter is private.
    /// </summary>
    public string[] CompressionClientToServer
    {
      get
      {
        return this.compressionClientToServer;
      }
      private set
      {
        this.compressionClientToServer = value;
      }
    }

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

    public string[] HostKeyAlgorithms
    {
      get
      {
        return this.hostKeyAlgorithms;
      }
      private set
      {
        this.hostKeyAlgorithms = value;
      }
    }

    /// <summary>
    /// True when the name from go.hd(30235) is in the key exchange list, because IndexOf gives -1
    /// when the name is missing. IndexOf throws if the list is null.
    /// </summary>
    public bool SupportsExtensionNegotiation => Array.IndexOf<string>(this.KeyExchangeAlgorithms, go.hd(30235)) >= 0;

    /// <summary>
    /// Same test with the name from go.hd(30309). For example, a list that holds that name at index
    /// 2 gives IndexOf 2, so the property is true.
    /// </summary>
    public bool SupportsStrictKeyExchange => Array.IndexOf<string>(this.KeyExchangeAlgorithms, go.hd(30309)) >= 0;
  }
}
