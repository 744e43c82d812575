/*
 * Pairs a TLS cipher suite identifier with its key exchange, cipher and three flags, all set once
 * by the constructor and fixed afterward because every setter is private.
 */
namespace ntcst {
  internal class TlsCipherSuiteInfo {
    public TlsCipherSuiteInfo(Rebex.Net.TlsCipherSuite cipherSuite, njazk keyExchange, yihfx cipher, bool isEphemeral, bool isAnonymous, bool isAead) {
      CipherSuite = cipherSuite;
      KeyExchange = keyExchange;
      Cipher = cipher;
      IsEphemeral = isEphemeral;
      IsAnonymous = isAnonymous;
      IsAead = isAead;
    }
    public Rebex.Net.TlsCipherSuite CipherSuite { get; private set; }
    public njazk KeyExchange { get; private set; }
    public yihfx Cipher { get; private set; }
    /// <summary>
    /// The constructor stores these flags as passed, without checking them against the suite or
    /// each other.
    /// </summary>
    public bool IsEphemeral { get; private set; }
    public bool IsAnonymous { get; private set; }
    public bool IsAead { get; private set; }
  }
}
