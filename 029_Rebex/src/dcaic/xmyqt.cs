/*
 * Represents a handshake ServerHello message. One constructor parses received bytes; the other
 * picks a protocol version and cipher suite in answer to a parsed lyyrc ClientHello; zswja
 * serializes the result. The chosen suite is kept both as its 2-byte id in cipherSuite and as the
 * iafcw returned by iafcw.jqulc in suite, and extension bytes live in ikugh without their block
 * length. To choose a suite, the building constructor walks the server's own suite order and takes
 * the first one the client offered that passes the key, parameter, extension and certificate
 * checks.
 */
using Rebex.Net;
using System;
using System.Collections.Generic;

#nullable disable
namespace dcaic;

internal class xmyqt : falue
{
  private int version;
  private byte[] random;
  private byte[] sessionId;
  /// <summary>
  /// 2-byte suite id. It stays 0 until a suite is chosen, and the building constructor uses that to
  /// detect that no suite matched.
  /// </summary>
  private int cipherSuite;
  private byte compressionMethod;
  private iafcw suite;
  /// <summary>
  /// Value taken from the client's extension through vadww while a suite carrying the vddml flag is
  /// examined; exposed through uvpns.
  /// </summary>
  private otsng? selectedValue;

  /// <summary>Gets length of the handshake message.</summary>
  public override int fqwne
  {
    // 42 covers the 4-byte header, the version, the 32-byte random, the 1-byte session ID length,
    // the 2-byte suite and the compression byte. Extensions add their bytes plus a 2-byte length
    // only when ikugh is set.
    get => 42 + this.sessionId.Length + (this.ikugh == null ? 0 : this.ikugh.Length + 2);
  }

  /// <summary>Gets server's TLS version.</summary>
  public int dpbgt => this.version;

  /// <summary>Gets server's random (32 bytes).</summary>
  public byte[] bqmxq => this.random;

  /// <summary>Gets session ID (up to 32 bytes).</summary>
  public byte[] qnbvx => this.sessionId;

  /// <summary>Gets the negotiated cipher suite.</summary>
  public iafcw vmuxw => this.suite;

  public otsng? uvpns => this.selectedValue;

  /// <summary>
  /// Returns the protocol selected in the application_layer_protocol_negotiation extension, if available.
  /// If the extension is not present, returns null.
  /// </summary>
  public string dghel()
  {
    djcwl<byte> extension = this.djavg(yexbk.yrdjk, true);
    // A missing extension, or a decoded value without skwht, gives null. A present but empty
    // protocol name is rejected as IllegalParameter.
    if (extension.pczvw)
      return (string) null;
    try
    {
      chmdx value = sxahu.bdllu(lnwut.qqedj, extension, wntlz.thrvj).losok<chmdx>();
      if (!value.skwht)
        return (string) null;
      if (string.IsNullOrEmpty(value.rxrak))
        throw new iaqea(pjdwm.IllegalParameter, tzldw.vywad(ex.fm(23978)));
      return value.rxrak;
    }
    catch (Rebex.Net.Tls13.Tls13Exception)
    {
      throw new iaqea(pjdwm.DecodeError, tzldw.krumr(ex.fm(24249), (object) ex.fm(23892)));
    }
  }

  /// <summary>
  /// Gets value of the renegotiation indication extension. If the extension is not present, returns null.
  /// </summary>
  public byte[] ikytq()
  {
    djcwl<byte> extension = this.djavg(yexbk.iyzkn, false);
    // pczvw is true when the extension is missing, and then null is returned.
    if (!extension.pczvw)
      return extension.wrqtv();
    return (byte[]) null;
  }

  public bool aeezr()
  {
    djcwl<byte> extension = this.djavg(yexbk.cwgmy, true);
    // Returns true only for exactly two bytes that are both zero.
    if (extension.usduw == 2 && (int) extension[0] == 0)
      return extension[1] == (byte) 0;
    return false;
  }

  /// <summary>Writes the message to the buffer.</summary>
  public override void zswja(byte[] buffer, int offset)
  {
    base.zswja(buffer, offset);
    byte[] numArray = buffer;
    int index1 = offset + 4;
    byte num1 = (byte) (this.version >> 8 & (int) byte.MaxValue);
    numArray[index1] = num1;
    byte[] data = buffer;
    int index2 = offset + 5;
    byte num2 = (byte) (this.version & (int) byte.MaxValue);
    data[index2] = num2;
    offset += 6;
    this.random.CopyTo((Array) buffer, offset);
    offset += this.random.Length;
    buffer[offset] = (byte) this.sessionId.Length;
    this.sessionId.CopyTo((Array) buffer, offset + 1);
    offset += 1 + this.sessionId.Length;
    // The suite id is written high byte first, followed by the single compression byte.
    buffer[offset] = (byte) (this.cipherSuite >> 8);
    buffer[offset + 1] = (byte) (this.cipherSuite & (int) byte.MaxValue);
    buffer[offset + 2] = this.compressionMethod;
    offset += 3;
    // Without extensions nothing follows the compression byte, which matches fqwne.
    if (this.ikugh == null)
      return;
    int length = this.ikugh.Length;
    buffer[offset] = (byte) (length >> 8);
    buffer[offset + 1] = (byte) (length & (int) byte.MaxValue);
    offset += 2;
    this.ikugh.CopyTo((Array) buffer, offset);
  }

  /// <summary>Creates the message instance from the buffer containing the message.</summary>
  /// <param name="buffer">Buffer containing the message.</param>
  /// <param name="offset">Message offset within the buffer.</param>
  /// <param name="length">Length of the message (or remaining length of the buffer).</param>
  public xmyqt(byte[] buffer, int offset, int length)
    : base(hnyox.ServerHello)
  {
    if (length < 37)
      throw new iaqea(pjdwm.DecodeError, tzldw.krumr(ex.fm(24249), (object) ex.fm(23850)));
    // Byte 38 is the session ID length. The fixed fields after it are the 2-byte suite and the
    // compression byte, hence the 42-byte minimum beyond the ID.
    if (buffer[38 + offset] > (byte) 32 || length - (int) buffer[38 + offset] - 42 < 0)
      throw new iaqea(pjdwm.DecodeError, ex.fm(24216));
    int end = offset + length;
    this.version = ((int) buffer[offset + 4] << 8) + (int) buffer[offset + 5];
    this.random = new byte[32 /*0x20*/];
    Array.Copy((Array) buffer, offset + 6, (Array) this.random, 0, 32 /*0x20*/);
    int count = (int) buffer[offset + 38];
    this.sessionId = new byte[count];
    if (count > 0)
      Array.Copy((Array) buffer, offset + 39, (Array) this.sessionId, 0, count);
    // The suite follows the session ID directly; with a 32-byte ID it is read from offsets 71 and
    // 72.
    this.cipherSuite = ((int) buffer[offset + count + 39] << 8) + (int) buffer[offset + count + 40];
    this.compressionMethod = buffer[offset + count + 41];
    offset += count + 42;
    // Extensions are optional. If fewer than two bytes remain there are none.
    if (end >= offset + 2)
    {
      int extensionsLength = ((int) buffer[offset] << 8) + (int) buffer[offset + 1];
      offset += 2;
      if (end < offset + extensionsLength)
        throw new iaqea(pjdwm.DecodeError, tzldw.krumr(ex.fm(24249), (object) ex.fm(23850)));
      this.ikugh = new byte[extensionsLength];
      Array.Copy((Array) buffer, offset, (Array) this.ikugh, 0, extensionsLength);
    }
    this.suite = iafcw.jqulc((TlsCipherSuiteId) this.cipherSuite, this.version);
    // A version of 770 or above combined with a suite whose atbni is set is refused with
    // InsufficientSecurity.
    if (this.version < 770 || !this.suite.atbni)
      return;
    throw new iaqea(pjdwm.InsufficientSecurity, ex.fm(23838));
  }

  /// <summary>Creates the handshake message.</summary>
  /// <param name="parameters">Parameters.</param>
  /// <param name="selectedCertificate">Certificate to be used for the negotiation.</param>
  /// <param name="clientHello">Client hello.</param>
  /// <param name="sessionId">Session identifier - may be used to pass session ID for the resumption.</param>
  /// <param name="extensions">The extensions that should be included in the message.</param>
  public xmyqt(
    zmwam parameters,
    lvyeo selectedCertificate,
    lyyrc clientHello,
    byte[] sessionId,
    byte[] extensions)
    : base(hnyox.ServerHello)
  {
    // Client versions below 768 (0x0300) are rejected outright.
    if (clientHello.raduh < 768)
      throw new iaqea(pjdwm.HandshakeFailure, ex.fm(23796));
    iknhe versions = parameters.wuani();
    if ((int) versions == 0)
      throw new iaqea(pjdwm.ProtocolVersion, ex.fm(23759));
    qaafn protocolVersion;
    // Picks, from the top down, the highest version not above the client's that parameters.wuani
    // enables. Example: client 771 with kynzv off but zpkla on gives kczsz. A client at 769 with
    // only kynzv on falls through every branch and throws.
    if (clientHello.raduh > 770 && (versions & iknhe.kynzv) != 0)
      protocolVersion = qaafn.ryjjm;
    else if (clientHello.raduh > 769 && (versions & iknhe.zpkla) != 0)
      protocolVersion = qaafn.kczsz;
    else if (clientHello.raduh > 768 && (versions & iknhe.cvamn) != 0)
      protocolVersion = qaafn.ruvxk;
    else if (clientHello.raduh == 768 && (versions & iknhe.nomdv) != 0)
      protocolVersion = qaafn.erfxc;
    else
      throw new iaqea(pjdwm.ProtocolVersion, ex.fm(23759));
    this.version = (int) protocolVersion;
    lvyeo certificate = selectedCertificate;
    nckic allowedSuites = parameters.wsmgv();
    // From version 770 upward, suites with any flag in this mask are removed before matching.
    if ((int) protocolVersion >= 770)
      allowedSuites &= (nckic) ~0x50000000001319BBL;
    ICollection<nckic> supportedSuites = parameters.cossf();
    ICollection<nckic> suites = iafcw.kcfeq(allowedSuites, supportedSuites);
    Dictionary<nckic, TlsCipherSuiteId> offeredSuites = clientHello.rhdts();
    // The loop follows the order iafcw.kcfeq returns for the server's allowed and supported
    // suites; the client's order plays no part here.
    foreach (nckic key in suites)
    {
      TlsCipherSuiteId id;
      if (!offeredSuites.TryGetValue(key, out id))
        continue;
      long flags = (long) key;
      // Suites flagged prawo are skipped when the certificate's yxmmb exceeds 512, unless yleyb
      // holds Modulus, Exponent and D with a modulus of at most 64 bytes. Suites flagged xiavx get
      // the same check with 1024 and 128 bytes.
      if ((flags & prawo) != 0L && certificate != null && certificate.yxmmb() > 512 && (parameters.yleyb.Modulus == null || parameters.yleyb.Exponent == null || parameters.yleyb.D == null || parameters.yleyb.Modulus.Length > 64 /*0x40*/))
        continue;
      if ((flags & xiavx) != 0L && certificate != null && certificate.yxmmb() > 1024 && (parameters.yleyb.Modulus == null || parameters.yleyb.Exponent == null || parameters.yleyb.D == null || parameters.yleyb.Modulus.Length > 128 /*0x80*/))
        continue;
      // Suites flagged mmcqo need both gasqx.spfbc and gasqx.icdcx to be set.
      if ((flags & mmcqo) != 0L && (parameters.gasqx.spfbc == null || parameters.gasqx.icdcx == null))
        continue;
      if ((flags & vddml) != 0L)
      {
        // Suites flagged vddml also need a client extension value that vadww accepts. The value
        // found stays in selectedValue.
        this.selectedValue = clientHello.vadww(parameters, protocolVersion);
        if (!this.selectedValue.HasValue)
          continue;
      }
      // Unless wmtfw is set, a certificate is required and its key algorithm must match the
      // suite's flag: nprin for RSA, ypqfx for ECDsa, qvjmn for DSA. Any other algorithm never
      // qualifies.
      if ((flags & wmtfw) == 0L)
      {
        if (certificate == null)
          continue;
        bool usable;
        switch (certificate.boumg)
        {
          case Rebex.Security.Certificates.KeyAlgorithm.RSA:
            usable = (flags & nprin) != 0L;
            break;
          case Rebex.Security.Certificates.KeyAlgorithm.ECDsa:
            usable = (flags & ypqfx) != 0L;
            break;
          case Rebex.Security.Certificates.KeyAlgorithm.DSA:
            usable = (flags & qvjmn) != 0L;
            break;
          default:
            usable = false;
            break;
        }
        if (!usable)
          continue;
      }
      // The first suite that passes every check is chosen, and the loop ends.
      this.cipherSuite = (int) id;
      break;
    }
    if (this.cipherSuite <= 0)
      throw new iaqea(pjdwm.HandshakeFailure, ex.fm(23654));
    // The random uses the same layout as the ClientHello: 4 bytes of big-endian Unix seconds, then
    // 28 bytes from yfnex.hiwhi.
    long totalSeconds = (long) (DateTime.Now.ToUniversalTime() - new DateTime(1970, 1, 1)).TotalSeconds;
    this.random = new byte[32 /*0x20*/];
    this.random[0] = (byte) (totalSeconds >> 24 & (long) byte.MaxValue);
    this.random[1] = (byte) (totalSeconds >> 16 /*0x10*/ & (long) byte.MaxValue);
    this.random[2] = (byte) (totalSeconds >> 8 & (long) byte.MaxValue);
    this.random[3] = (byte) (totalSeconds & (long) byte.MaxValue);
    yfnex.hiwhi(this.random, 4, 28);
    // When pnnzj is set, the last bytes of the random, as many as ljvwp.sbjnu holds, are
    // overwritten. They take sbjnu for ryjjm and nsdsh for any other version.
    if (parameters.pnnzj)
    {
      djcwl<byte> tail = ohlos.otvwg<byte>(this.random, this.random.Length - ljvwp.sbjnu.usduw);
      if (protocolVersion == qaafn.ryjjm)
        ljvwp.sbjnu.gxkyf(tail);
      else
        ljvwp.nsdsh.gxkyf(tail);
    }
    // A null session ID becomes empty, and the compression method is always 0.
    this.sessionId = sessionId == null ? new byte[0] : sessionId;
    this.compressionMethod = (byte) 0;
    this.suite = iafcw.jqulc((TlsCipherSuiteId) this.cipherSuite, this.version);
    // Below 769, or when no extension bytes are given, ikugh stays null and no extension block is
    // written.
    if ((int) protocolVersion < 769 || extensions == null || extensions.Length == 0)
      return;
    this.ikugh = extensions;
  }
}
