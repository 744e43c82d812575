/*
 * Runs one SSH key exchange for a session, acting as either client or server. Negotiate matches
 * the local and remote KEXINIT lists and resolves the algorithms for each direction. It also
 * records the serialized KEXINITs and hands them to the chosen key exchange. ProcessMessage then
 * feeds method-specific messages to that exchange until it finishes. At that point DeriveKeys
 * computes the keys, sends NEWKEYS and switches outgoing traffic. Incoming traffic switches only
 * when the peer's NEWKEYS arrives, through an activation stored between those two calls.
 */
using System;
using Rebex.Net.Protocols.Ssh;
namespace grcdc
{
 internal class SshKeyExchange
 {
  private readonly pfeyd settings;
  private readonly mkclj session;
  /// <summary>
  /// Equal to vpoqk.oxnfg when this side is the server; every client/server versus
  /// outgoing/incoming mapping below checks it.
  /// </summary>
  private readonly vpoqk role;
  private readonly string algorithmContext;
  private byte[] clientVersion;
  private byte[] serverVersion;
  private byte[] clientKexInit;
  private byte[] serverKexInit;
  private lexrr negotiated;
  private gwppu clientToServerCipher;
  private gwppu serverToClientCipher;
  private ohffl clientToServerMac;
  private ohffl serverToClientMac;
  private string clientToServerCompression;
  private string serverToClientCompression;
  /// <summary>
  /// Both flags are recomputed in Negotiate only while the session has no identifier yet; otherwise
  /// the earlier values, or the constructor's strict flag, stay.
  /// </summary>
  private bool extensionInfoRequested;
  private bool strictKex;
  private pteaj keyExchange;
  private tlhek hashAlgorithm;
  /// <summary>
  /// Set by DeriveKeys; from then on ProcessMessage accepts NEWKEYS and no longer routes messages
  /// 30 to 49 to the key exchange.
  /// </summary>
  private bool keysReady;
  private bool ignoreNextPacket;
  private Action pendingActivation;
  private byte[] exchangeHash;
  public byte[] ExchangeHash
  {
   get
   {
    return exchangeHash;
   }
  }
  public bool IsStrictKex
  {
   get
   {
    return strictKex;
   }
  }
  public SshKeyExchange(pfeyd p0, mkclj p1, vpoqk p2, string p3, bool
  p4)
  {
   settings = p0;
   session = p1;
   role = p2;
   algorithmContext = p3;
   strictKex = p4;
  }
  /// <summary>
  /// Only the kex and host-key lists depend on algorithmContext; the cipher, MAC and compression
  /// lists come from settings alone.
  /// </summary>
  public kzeft CreateKexInit()
  {
   string[] kexAlgorithms = settings.kekox(algorithmContext);
   string[] encryptionAlgorithms = settings.wmspd();
   string[] macAlgorithms = settings.tmrbn();
   string[] hostKeyAlgorithms = settings.jcnbr(algorithmContext);
   string[] compressionAlgorithms = settings.drzuk();
   return (new kzeft(kexAlgorithms, encryptionAlgorithms, macAlgorithms, hostKeyAlgorithms, compressionAlgorithms));
  }
  public lexrr Negotiate(byte[] remoteVersion, byte[] localVersion, kzeft localKexInit, kzeft
  remoteKexInit)
  {
   kzeft serverInit;
   kzeft clientInit;
   // With oxnfg the local KEXINIT counts as the server's, so versions and lists are stored in
   // client/server order whichever side this is.
   if (role != vpoqk.oxnfg)
   {
    clientVersion = localVersion;
    serverVersion = remoteVersion;
    serverInit = remoteKexInit;
    clientInit = localKexInit;
   }
   else
   {
    clientVersion = remoteVersion;
    serverVersion = localVersion;
    serverInit = localKexInit;
    clientInit = remoteKexInit;
   }
   // The same writer serializes both messages and is reset after each copy, so the server blob
   // does not carry the client's bytes.
   zrlhz writer = new zrlhz();
   writer.hwvcg((jrbzz)clientInit);
   clientKexInit = writer.bvbbj();
   writer.jjwfo();
   writer.hwvcg((jrbzz)serverInit);
   serverKexInit = writer.bvbbj();
   writer.jjwfo();
   // A session with no identifier yet is on its first exchange; on a rekey the extension-info and
   // strict-kex decisions are kept.
   if (session.tmkae == null)
   {
    extensionInfoRequested = clientInit.gilku(serverInit);
    strictKex = clientInit.qemhm(serverInit);
   }
   string kexAlgorithm = clientInit.vjkud(serverInit);
   string hostKeyAlgorithm = clientInit.eqexx(serverInit);
   // The key exchange object is built only when both names matched; otherwise it stays null and
   // the checks below throw.
   if (hostKeyAlgorithm != null && kexAlgorithm != null)
   {
    keyExchange = session.ixled(kexAlgorithm, hostKeyAlgorithm);
   }
   string clientToServerCipherName = clientInit.vdmgp(serverInit);
   string serverToClientCipherName = clientInit.wlcjd(serverInit);
   string clientToServerMacName = clientInit.hovdb(serverInit);
   string serverToClientMacName = clientInit.ecffq(serverInit);
   // The flag is true for the direction this side sends: client-to-server on a client,
   // server-to-client on a server.
   clientToServerCipher = settings.hjgew(clientToServerCipherName, !(role == vpoqk.oxnfg));
   serverToClientCipher = settings.hjgew(serverToClientCipherName, role == vpoqk.oxnfg);
   // A cipher with rzusu set needs no separate MAC, so none is resolved for it and the MAC stays
   // null.
   clientToServerMac = clientToServerCipher != null && clientToServerCipher.rzusu ? null :
   settings.huvqn(clientToServerMacName);
   serverToClientMac = serverToClientCipher != null && serverToClientCipher.rzusu ? null :
   settings.huvqn(serverToClientMacName);
   clientToServerCompression = clientInit.meelw(serverInit);
   serverToClientCompression = clientInit.qdgrx(serverInit);
   // The checks run in a fixed order and the first failure throws, after logging the server's
   // offered list for that category.
   if (hostKeyAlgorithm == null)
   {
    session.aziyh(scnxi.Debug, cf.cu(24950), new object[]{
    string.Join(cf.cu(24870), serverInit.clwqb)});
    throw new SshException(true, true, hkrjb.ukdkw, cf.cu(24868));
   }
   if (kexAlgorithm == null || keyExchange == null)
   {
    session.aziyh(scnxi.Debug, cf.cu(25285), new object[]{
    string.Join(cf.cu(24870), serverInit.txpfq)});
    throw new SshException(true, true, hkrjb.ukdkw, cf.cu(25320));
   }
   if (clientToServerCipher == null)
   {
    session.aziyh(scnxi.Debug, cf.cu(25237), new object[]{
    string.Join(cf.cu(24870), serverInit.mbdff)});
    throw new SshException(true, true, hkrjb.ukdkw, cf.cu(25161));
   }
   if (serverToClientCipher == null)
   {
    session.aziyh(scnxi.Debug, cf.cu(25237), new object[]{
    string.Join(cf.cu(24870), serverInit.bvsac)});
    throw new SshException(true, true, hkrjb.ukdkw, cf.cu(25161));
   }
   if (clientToServerMac == null && !clientToServerCipher.rzusu)
   {
    session.aziyh(scnxi.Debug, cf.cu(25196), new object[]{
    string.Join(cf.cu(24870), serverInit.nungj)});
    throw new SshException(true, true, hkrjb.ukdkw, cf.cu(25127));
   }
   if (serverToClientMac == null && !serverToClientCipher.rzusu)
   {
    session.aziyh(scnxi.Debug, cf.cu(25149), new object[]{
    string.Join(cf.cu(24870), serverInit.lmugc)});
    throw new SshException(true, true, hkrjb.ukdkw, cf.cu(25127));
   }
   if (clientToServerCompression == null)
   {
    session.aziyh(scnxi.Debug, cf.cu(25576), new object[]{
    string.Join(cf.cu(24870), serverInit.jamjk)});
    throw new SshException(true, true, hkrjb.ukdkw, cf.cu(25515));
   }
   if (serverToClientCompression == null)
   {
    session.aziyh(scnxi.Debug, cf.cu(25417), new object[]{
    string.Join(cf.cu(24870), serverInit.ktpxa)});
    throw new SshException(true, true, hkrjb.ukdkw, cf.cu(25515));
   }
   // Example: if eeslh matches but rnvka differs, the guess is wrong. A packet is skipped only
   // when the remote side also set mgarc.
   bool guessWrong = clientInit.eeslh != serverInit.eeslh || clientInit.rnvka !=
   serverInit.rnvka;
   ignoreNextPacket = remoteKexInit.mgarc & guessWrong;
   // The exchange-hash algorithm is chosen by the kex name; a missing entry aborts the
   // negotiation.
   hashAlgorithm = settings.rtfgy(kexAlgorithm);
   if (hashAlgorithm == null)
   {
    throw new SshException(false, hkrjb.ukdkw, cf.cu(25356));
   }
   Rebex.Security.Cryptography.HashingAlgorithmId hashId;
   int minBits;
   int maxBits;
   string groupName;
   Rebex.Net.SshKeyExchangeAlgorithm kexAlgorithmId = lexrr.mekvo(kexAlgorithm,
   out hashId, out minBits, out maxBits, out groupName);
   Rebex.Net.SshHostKeyAlgorithm hostKeyAlgorithmId = lexrr.vjtoo(hostKeyAlgorithm);
   // Each compression flag is true unless the name equals the same constant that ActivateOutgoing
   // treats as no compression.
   negotiated = new lexrr(serverToClientMac, clientToServerMac, serverToClientCipher, clientToServerCipher, kexAlgorithmId, kexAlgorithm, hostKeyAlgorithmId,
   hostKeyAlgorithm, serverToClientCompression != cf.cu(26884), clientToServerCompression != cf.cu(26884),
   strictKex);
   session.aziyh(scnxi.Debug, cf.cu(25389), new object[]{
   kexAlgorithm, hostKeyAlgorithm});
   // The KEXINIT blobs go to the key exchange client-first here. The parameter order of ijtul has
   // to stay matched to this call.
   keyExchange.ijtul(hashAlgorithm, clientVersion, serverVersion, clientKexInit, serverKexInit);
   return negotiated;
  }
  /// <summary>
  /// Runs once the key exchange reports it is complete. On the first exchange its hash becomes the
  /// session identifier; on a rekey the existing identifier is kept.
  /// </summary>
  private void DeriveKeys()
  {
   KeyActivation activation = new KeyActivation();
   activation.owner = this;
   byte[] sharedSecret = goyjm.qrnde(keyExchange.bvfzf);
   exchangeHash = keyExchange.momde;
   byte[] sessionId = session.tmkae;
   if (sessionId == null)
   {
    sessionId = exchangeHash;
   }
   bsaqx keys = new bsaqx((kzbqm)new cplcr(hashAlgorithm.qlotc, sharedSecret),
   exchangeHash, sessionId);
   // The letters select derived values as in SSH key derivation: A/B initial IVs, C/D encryption
   // keys, E/F integrity keys, client-to-server first. Each value is sized by the cipher or MAC.
   clientToServerCipher.qjzwb(keys.hzoue('A', clientToServerCipher.zukyy));
   serverToClientCipher.qjzwb(keys.hzoue('B', serverToClientCipher.zukyy));
   clientToServerCipher.thwme(keys.hzoue('C', clientToServerCipher.gduov));
   serverToClientCipher.thwme(keys.hzoue('D', serverToClientCipher.gduov));
   // MAC keys are derived only where Negotiate resolved a MAC, meaning for ciphers without rzusu
   // set.
   if (!clientToServerCipher.rzusu)
   {
    clientToServerMac.hwjrx = keys.hzoue('E', clientToServerMac.acoue);
   }
   if (!serverToClientCipher.rzusu)
   {
    serverToClientMac.hwjrx = keys.hzoue('F', serverToClientMac.acoue);
   }
   // A server sends server-to-client traffic and reads client-to-server traffic; a client does the
   // reverse.
   if (role == vpoqk.oxnfg)
   {
    activation.outgoingCompression = serverToClientCompression;
    activation.incomingCompression = clientToServerCompression;
    activation.outgoingCipher = serverToClientCipher;
    activation.incomingCipher = clientToServerCipher;
    activation.outgoingMac = serverToClientMac;
    activation.incomingMac = clientToServerMac;
   }
   else
   {
    activation.outgoingCompression = clientToServerCompression;
    activation.incomingCompression = serverToClientCompression;
    activation.outgoingCipher = clientToServerCipher;
    activation.incomingCipher = serverToClientCipher;
    activation.outgoingMac = clientToServerMac;
    activation.incomingMac = serverToClientMac;
   }
   pkhna newKeys = new pkhna();
   // NEWKEYS is handed to the session with ActivateOutgoing attached. The incoming switch waits in
   // pendingActivation until the peer's NEWKEYS.
   session.vovua(newKeys, new Action(activation.ActivateOutgoing));
   session.aziyh(scnxi.Debug, cf.cu(25809), new object[]{negotiated});
   pendingActivation = new Action(activation.ActivateIncoming);
   keysReady = true;
  }
  /// <summary>
  /// Accepts NEWKEYS only after DeriveKeys, and types 30 to 49 (the range SSH reserves for the kex
  /// method) only before it. Any other message, including an early NEWKEYS, reaches the final
  /// throw.
  /// </summary>
  internal void ProcessMessage(pxzqr messageType, zrlhz reader)
  {
   try
   {
    if (messageType == pxzqr.NewKeys)
    {
     if (keysReady)
     {
      new pkhna(reader);
      Action activate = pendingActivation;
      // Decryption switches only after the peer's NEWKEYS has been parsed, so that message itself
      // is still read with the old keys.
      activate.Invoke();
      pendingActivation = null;
      return;
     }
    }
    else if (!keysReady && (int)messageType >= 30 && (int)messageType <= 49)
    {
     // Drops exactly one wrongly guessed packet, then clears the flag.
     if (ignoreNextPacket)
     {
      ignoreNextPacket = false;
      return;
     }
     // When zbgrx returns false, keys are derived at once; a true result leaves the exchange
     // waiting for further messages.
     if (!keyExchange.zbgrx(messageType, reader))
     {
      DeriveKeys();
     }
     return;
    }
   }
   catch (SshException ex)
   {
    throw new SshException(ex);
   }
   catch (Exception ex)
   {
    throw new SshException(false, hkrjb.ukdkw, cf.cu(25824), ex);
   }
   throw new SshException(true, hkrjb.oijno, cf.cu(28104));
  }
  /// <summary>
  /// Holds the negotiated choices already mapped to this side's outgoing and incoming directions,
  /// so the callbacks need not map them again.
  /// </summary>
  private sealed class KeyActivation
  {
   public gwppu outgoingCipher;
   public SshKeyExchange owner;
   public ohffl outgoingMac;
   public string outgoingCompression;
   public gwppu incomingCipher;
   public ohffl incomingMac;
   public string incomingCompression;
   public KeyActivation
   ()
   {}
   internal void ActivateOutgoing()
   {
    gwppu cipher = outgoingCipher;
    faypn output = owner.session.lvvnw;
    ohffl mac = outgoingMac;
    int? compressionLevel;
    // A name equal to the constant means no compression, so the level is left null.
    if (!(outgoingCompression == cf.cu(26884)))
    {
     compressionLevel = owner.settings.hjaty(outgoingCompression);
    }
    else
    {
     compressionLevel = default(int?);
    }
    faypn encryptor = cipher.nioyt(output, mac, compressionLevel);
    // Under strict key exchange, dkyis is applied before prhhk, and the same order holds for the
    // decryptor.
    if (owner.strictKex)
    {
     encryptor.dkyis();
    }
    encryptor.prhhk();
    owner.session.jybnm(encryptor);
    // Only a server whose client asked for extension info sends it, after installing the new
    // encryptor and before vntom.
    if (owner.extensionInfoRequested && owner.role == vpoqk.oxnfg)
    {
     string[] extensions = owner.settings.okpzm();
     kozfr extensionInfo = new kozfr();
     extensionInfo.mezdk(extensions);
     owner.session.vovua(extensionInfo, null);
    }
    encryptor.vntom();
   }
   internal void ActivateIncoming()
   {
    // Compression on the incoming side is passed only as on or off, with no level.
    faypn decryptor = incomingCipher.ilgvw(owner.session.mbgph, incomingMac,
    incomingCompression != cf.cu(26884));
    if (owner.strictKex)
    {
     decryptor.dkyis();
    }
    decryptor.prhhk();
    owner.session.ybhgq(decryptor);
   }
  }
 }
}
