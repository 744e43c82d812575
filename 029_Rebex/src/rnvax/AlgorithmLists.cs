/*
 * Holds eight lists of algorithm names: key exchange and host key, plus separate client-to-server
 * and server-to-client lists for encryption, MAC and compression. Instances are built either from
 * caller-supplied arrays or as a copy of an ekbcf object, and the properties expose the stored
 * arrays.
 */
namespace rnvax;

public class AlgorithmLists
{
   string[] compressionClientToServer;
   string[] compressionServerToClient;
   string[] encryptionClientToServer;
   string[] encryptionServerToClient;
   string[] keyExchange;
   string[] macClientToServer;
   string[] macServerToClient;
   string[] hostKey;

   /// <summary>
   /// Keeps each argument reference without copying, so later edits the caller makes to these
   /// arrays show through this object; null arguments stay null.
   /// </summary>
   internal AlgorithmLists(string[] keyExchangeAlgorithms, string[] hostKeyAlgorithms, string[] encryptionClientToServerAlgorithms, string[] encryptionServerToClientAlgorithms, string[] macClientToServerAlgorithms, string[] macServerToClientAlgorithms, string[] compressionClientToServerAlgorithms, string[] compressionServerToClientAlgorithms)
   {
      keyExchange = keyExchangeAlgorithms;
      hostKey = hostKeyAlgorithms;
      encryptionClientToServer = encryptionClientToServerAlgorithms;
      encryptionServerToClient = encryptionServerToClientAlgorithms;
      macClientToServer = macClientToServerAlgorithms;
      macServerToClient = macServerToClientAlgorithms;
      compressionClientToServer = compressionClientToServerAlgorithms;
      compressionServerToClient = compressionServerToClientAlgorithms;

   }

   /// <summary>
   /// Clones each array so later changes to the source's arrays do not reach this copy; a shallow
   /// clone is enough because strings are immutable. A null field in source makes the Clone call
   /// throw.
   /// </summary>
   internal AlgorithmLists(ekbcf source)
   {
      compressionClientToServer = (string[])source.bfvym.Clone();
      compressionServerToClient = (string[])source.zfzjh.Clone();
      encryptionClientToServer = (string[])source.wojgc.Clone();
      encryptionServerToClient = (string[])source.vkdyv.Clone();
      keyExchange = (string[])source.qombr.Clone();
      macClientToServer = (string[])source.jwzqe.Clone();
      macServerToClient = (string[])source.yvplj.Clone();
      hostKey = (string[])source.yaqjb.Clone();

   }

   /// <summary>
   /// Returns the stored array, not a copy, so a caller writing into it changes this object's list;
   /// every property below behaves the same way.
   /// </summary>
   public string[] CompressionClientToServer
   {
      get { return compressionClientToServer; }
      private set { compressionClientToServer = value; }
   }

   public string[] CompressionServerToClient
   {
      get { return compressionServerToClient; }
      private set { compressionServerToClient = value; }
   }

   public string[] EncryptionClientToServer
   {
      get { return encryptionClientToServer; }
      private set { encryptionClientToServer = value; }
   }

   public string[] EncryptionServerToClient
   {
      get { return encryptionServerToClient; }
      private set { encryptionServerToClient = value; }
   }

   public string[] KeyExchange
   {
      get { return keyExchange; }
      private set { keyExchange = value; }
   }

   public string[] MacClientToServer
   {
      get { return macClientToServer; }
      private set { macClientToServer = value; }
   }

   public string[] MacServerToClient
   {
      get { return macServerToClient; }
      private set { macServerToClient = value; }
   }

   public string[] HostKey
   {
      get { return hostKey; }
      private set { hostKey = value; }
   }
}
