/*
 * Represents a handshake ClientHello message. One constructor builds it from a protocol version,
 * allowed suites, a session ID, an optional server name and pre-encoded extensions. Another
 * constructor parses it from received bytes, in either the 4-byte-header layout or the older
 * version-2 layout, and zswja serializes it back. Parsed or built state lives in the version,
 * random, session ID, cipher-suite and compression arrays, plus the extension bytes in ikugh;
 * fqwne and zswja must agree on all of it. The query methods read the offered suites or look up
 * single extensions through djavg.
 */
using Rebex.Net;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

#nullable disable
namespace dcaic;

internal class lyyrc : falue
{
  /// <summary>
  /// 16-bit protocol version as it appears on the wire, high byte first.
  /// </summary>
  private int version;
  private byte[] random;
  private byte[] sessionId;
  private byte[] cipherSuites;
  private byte[] compressionMethods;
  /// <summary>
  /// Encoded host name for the server_name entry written by zswja. It is null when no SNI is sent,
  /// and only the building constructor sets it.
  /// </summary>
  private byte[] serverNameBytes;
  /// <summary>
  /// Cached result of the suite scan behind endnz. It is null until first asked, and the building
  /// constructor sets it to true when it appends the signalling suite.
  /// </summary>
  private bool? renegotiationIndication;

  /// <summary>Gets length of the handshake message.</summary>
  public override int fqwne
  {
    get
    {
      // 42 is the 4-byte handshake header, 2 version bytes, 32 random bytes and the three length
      // prefixes (1 for session ID, 2 for suites, 1 for compression). The 2-byte extension-block
      // length is counted only when the block has content. The SNI entry adds 9 bytes of framing
      // around the name, so a 5-byte name takes 14.
      return 42 + this.sessionId.Length + this.cipherSuites.Length + this.compressionMethods.Length + (this.serverNameBytes == null && this.ikugh == null ? 0 : 2) + (this.serverNameBytes == null ? 0 : this.serverNameBytes.Length + 9) + (this.ikugh == null ? 0 : this.ikugh.Length);
    }
  }

  /// <summary>Gets client's TLS version.</summary>
  public int raduh => this.version;

  /// <summary>Gets client's random (32 bytes).</summary>
  public byte[] eedkg => this.random;

  /// <summary>Gets session ID (up to 32 bytes).</summary>
  public byte[] kaxks => this.sessionId;

  /// <summary>Indicates whether the renegotiation indication signalling cipher suite is present in the Client Hello.</summary>
  public bool endnz
  {
    get
    {
      // The scan runs once; later calls reuse the cached answer.
      if (!this.renegotiationIndication.HasValue)
        this.renegotiationIndication = new bool?(this.containsRenegotiationIndicationSuite());
      return this.renegotiationIndication.Value;
    }
  }

  /// <summary>
  /// Returns the first value listed in the extension
  /// that is supported by the parameters.
  /// </summary>
  public otsng? vadww(zmwam parameters, qaafn protocolVersion)
  {
    byte[] data = this.djavg(yexbk.irkth, false).wrqtv();
    if (data.Length < 2)
      return new otsng?();
    // The first two bytes give the list length, and end is the index just past the list. Example:
    // data 00 04 12 34 56 78 gives end 6, so 0x1234 and then 0x5678 are tried.
    int end = 2 + ((int) data[0] * 256 /*0x0100*/ + (int) data[1]);
    // An odd list length, or a list running past the data, counts as malformed and yields no value
    // instead of throwing.
    if ((end & 1) != 0 || end > data.Length)
      return new otsng?();
    for (int index = 2; index < end; index += 2)
    {
      otsng value = (otsng) ((int) data[index] * 256 /*0x0100*/ + (int) data[index + 1]);
      // The client's order decides: the first value that parameters.wekwd accepts for this
      // protocol version is returned.
      if (parameters.wekwd(value, protocolVersion))
        return new otsng?(value);
    }
    return new otsng?();
  }

  /// <summary>
  /// Gets value of the renegotiation indication extension. If the extension is not present
  /// and the signalling cipher suite was offered, returns a single zero byte; otherwise returns null.
  /// </summary>
  public byte[] cijcv()
  {
    djcwl<byte> extension = this.djavg(yexbk.iyzkn, false);
    // pczvw is true when the extension is missing. In that case an offered signalling suite stands
    // in for an empty extension value.
    if (!extension.pczvw)
      return extension.wrqtv();
    if (this.endnz)
      return new byte[1];
    return (byte[]) null;
  }

  public bool bhiuk()
  {
    djcwl<byte> extension = this.djavg(yexbk.cwgmy, true);
    // Returns true only for exactly two bytes that are both zero; any other length or content
    // gives false.
    if (extension.usduw == 2 && (int) extension[0] == 0)
      return extension[1] == (byte) 0;
    return false;
  }

  private bool containsRenegotiationIndicationSuite()
  {
    for (int index = 0; index < this.cipherSuites.Length; index += 2)
    {
      // Each suite is two bytes, big-endian. 0x00FF is the renegotiation indication signalling
      // value, the same one the building constructor appends.
      if (((int) this.cipherSuites[index] << 8) + (int) this.cipherSuites[index + 1] == (int) byte.MaxValue)
        return true;
    }
    return false;
  }

  /// <summary>Gets Cipher suites offered in the Client Hello.</summary>
  public Dictionary<nckic, TlsCipherSuiteId> rhdts()
  {
    Dictionary<nckic, TlsCipherSuiteId> suites = new Dictionary<nckic, TlsCipherSuiteId>();
    for (int index = 0; index < this.cipherSuites.Length; index += 2)
    {
      int value = ((int) this.cipherSuites[index] << 8) + (int) this.cipherSuites[index + 1];
      TlsCipherSuiteId id = (TlsCipherSuiteId) value;
      // Suites that iafcw.ccair maps to zero are dropped. When two offered ids map to the same
      // key, the later id overwrites the earlier one.
      nckic suite = iafcw.ccair(id);
      if ((long) suite != 0L)
        suites[suite] = id;
    }
    return suites;
  }

  /// <summary>Writes the message to the buffer.</summary>
  public override void zswja(byte[] buffer, int offset)
  {
    // The base writes the 4-byte handshake header, so the body starts at offset + 4 with the
    // version.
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
    // The session ID length fits one byte because parsing caps it at 32. The suite list gets a
    // 2-byte length.
    buffer[offset] = (byte) this.sessionId.Length;
    this.sessionId.CopyTo((Array) buffer, offset + 1);
    offset += 1 + this.sessionId.Length;
    buffer[offset] = (byte) (this.cipherSuites.Length >> 8);
    buffer[offset + 1] = (byte) (this.cipherSuites.Length & (int) byte.MaxValue);
    this.cipherSuites.CopyTo((Array) buffer, offset + 2);
    offset += 2 + this.cipherSuites.Length;
    buffer[offset] = (byte) this.compressionMethods.Length;
    this.compressionMethods.CopyTo((Array) buffer, offset + 1);
    offset += 1 + this.compressionMethods.Length;
    // The 2-byte block length covers both the SNI entry and the entries in ikugh, which carry no
    // block length of their own.
    if (this.serverNameBytes != null || this.ikugh != null)
    {
      int num3 = (this.serverNameBytes == null ? 0 : this.serverNameBytes.Length + 9) + (this.ikugh == null ? 0 : this.ikugh.Length);
      buffer[offset] = (byte) (num3 >> 8);
      buffer[offset + 1] = (byte) (num3 & (int) byte.MaxValue);
      offset += 2;
    }
    if (this.serverNameBytes != null)
    {
      int length = this.serverNameBytes.Length;
      // SNI layout: type 0 (2 bytes), extension length = name + 5, list length = name + 3, name
      // type 0, then name length. Example: a 5-byte name yields 00 00 00 0A 00 08 00 00 05
      // followed by the name.
      buffer[offset] = (byte) 0;
      buffer[offset + 1] = (byte) 0;
      buffer[offset + 2] = (byte) (length + 5 >> 8);
      buffer[offset + 3] = (byte) (length + 5 & (int) byte.MaxValue);
      buffer[offset + 4] = (byte) (length + 3 >> 8);
      buffer[offset + 5] = (byte) (length + 3 & (int) byte.MaxValue);
      buffer[offset + 6] = (byte) 0;
      buffer[offset + 7] = (byte) (length >> 8);
      buffer[offset + 8] = (byte) (length & (int) byte.MaxValue);
      this.serverNameBytes.CopyTo((Array) buffer, offset + 9);
      offset += 9 + this.serverNameBytes.Length;
    }
    if (this.ikugh == null)
      return;
    this.ikugh.CopyTo((Array) buffer, offset);
  }

  private void parseVersion2Hello(byte[] buffer, int offset, int length)
  {
    // The version-2 header is 9 bytes: message type, a 2-byte version, and three 2-byte lengths
    // for cipher specs, session ID and challenge.
    if (length < 9)
      throw new iaqea(pjdwm.DecodeError, tzldw.krumr(ex.fm(24249), (object) ex.fm(24212)));
    this.version = ((int) buffer[offset + 1] << 8) + (int) buffer[offset + 2];
    int cipherSpecLength = ((int) buffer[offset + 3] << 8) + (int) buffer[offset + 4];
    int sessionIdLength = ((int) buffer[offset + 5] << 8) + (int) buffer[offset + 6];
    int challengeLength = ((int) buffer[offset + 7] << 8) + (int) buffer[offset + 8];
    // Cipher specs are 3 bytes each, and the three bodies together must fit inside length.
    if (cipherSpecLength % 3 != 0 || 9 + cipherSpecLength + sessionIdLength + challengeLength > length)
      throw new iaqea(pjdwm.DecodeError, tzldw.krumr(ex.fm(24249), (object) ex.fm(24212)));
    ArrayList suites = new ArrayList();
    int position = offset + 9;
    for (int index = 0; index < cipherSpecLength; index += 3)
    {
      // Only specs whose first byte is zero have a 2-byte form. Their last two bytes become a
      // suite; all other specs are skipped.
      if (buffer[position] == (byte) 0)
      {
        suites.Add((object) buffer[position + 1]);
        suites.Add((object) buffer[position + 2]);
      }
      position += 3;
    }
    this.cipherSuites = (byte[]) suites.ToArray(typeof (byte));
    this.sessionId = new byte[sessionIdLength];
    Array.Copy((Array) buffer, position, (Array) this.sessionId, 0, sessionIdLength);
    position += sessionIdLength;
    this.random = new byte[32 /*0x20*/];
    // The challenge is right-aligned into the 32-byte random. A 16-byte challenge fills
    // random[16..31] after 16 zero bytes, and a challenge longer than 32 bytes keeps only its last
    // 32.
    if (challengeLength > 0)
    {
      if (challengeLength <= 32)
        Array.Copy((Array) buffer, position, (Array) this.random, 32 - challengeLength, challengeLength);
      else
        Array.Copy((Array) buffer, position + challengeLength - 32, (Array) this.random, 0, 32);
    }
    // This layout has no compression list and no extensions, so ikugh stays null.
    this.compressionMethods = new byte[0];
  }

  /// <summary>Creates the message instance from the buffer containing the message.</summary>
  /// <param name="buffer">Buffer containing the message.</param>
  /// <param name="offset">Message offset within the buffer.</param>
  /// <param name="length">Length of the message (or remaining length of the buffer).</param>
  public lyyrc(byte[] buffer, int offset, int length)
    : base(hnyox.ClientHello)
  {
    // In the version-2 layout this byte is the major version. In the 4-byte handshake header it is
    // the top byte of the 24-bit length, which stays below 2 for any message under 128 KiB.
    if (buffer[offset + 1] >= (byte) 2)
    {
      this.parseVersion2Hello(buffer, offset, length);
      return;
    }
    if (length < 37)
      throw new iaqea(pjdwm.DecodeError, tzldw.krumr(ex.fm(24249), (object) ex.fm(24212)));
    // Byte 38 is the session ID length (4 header + 2 version + 32 random). It may be at most 32
    // and must leave room for the 42 fixed bytes.
    if (buffer[38 + offset] > (byte) 32 || length - (int) buffer[38 + offset] - 42 < 0)
      throw new iaqea(pjdwm.DecodeError, ex.fm(24216));
    int end = offset + length;
    this.version = ((int) buffer[offset + 4] << 8) + (int) buffer[offset + 5];
    this.random = new byte[32 /*0x20*/];
    Array.Copy((Array) buffer, offset + 6, (Array) this.random, 0, 32 /*0x20*/);
    offset += 38;
    int count = (int) buffer[offset];
    this.sessionId = new byte[count];
    ++offset;
    if (count > 0)
    {
      Array.Copy((Array) buffer, offset, (Array) this.sessionId, 0, count);
      offset += count;
    }
    // The suite list must have an even length and leave at least one byte for the compression
    // length that follows.
    count = ((int) buffer[offset] << 8) + (int) buffer[offset + 1];
    if ((count & 1) != 0 || end < offset + 2 + count + 1)
      throw new iaqea(pjdwm.DecodeError, tzldw.krumr(ex.fm(24249), (object) ex.fm(24212)));
    this.cipherSuites = new byte[count];
    offset += 2;
    if (count > 0)
    {
      Array.Copy((Array) buffer, offset, (Array) this.cipherSuites, 0, count);
      offset += count;
    }
    count = (int) buffer[offset];
    if (end < offset + 1 + count)
      throw new iaqea(pjdwm.DecodeError, tzldw.krumr(ex.fm(24249), (object) ex.fm(24212)));
    this.compressionMethods = new byte[count];
    ++offset;
    if (count > 0)
    {
      Array.Copy((Array) buffer, offset, (Array) this.compressionMethods, 0, count);
      offset += count;
    }
    // Extensions are optional. If fewer than two bytes remain there are none, and ikugh stays
    // null.
    if (end < offset + 2)
      return;
    count = ((int) buffer[offset] << 8) + (int) buffer[offset + 1];
    offset += 2;
    if (end < offset + count)
      throw new iaqea(pjdwm.DecodeError, tzldw.krumr(ex.fm(24249), (object) ex.fm(24212)));
    // ikugh holds the extension entries without their 2-byte block length, matching what zswja
    // writes back.
    this.ikugh = new byte[count];
    Array.Copy((Array) buffer, offset, (Array) this.ikugh, 0, count);
  }

  /// <summary>Creates the handshake message.</summary>
  /// <param name="protocolVersion">Preferred TLS protocol version to be negotiated with the server.</param>
  /// <param name="allowedSuites">List of all cipher suites allowed to negotiate (can be ordered).</param>
  /// <param name="announceRenegotiationIndication">Indicates whether to announce support for the TLS Renegotiation Indication (RFC 5746).</param>
  /// <param name="parameters">The parameters.</param>
  /// <param name="sessionID">Session ID for session resumption. If set to null, empty value is sent.</param>
  /// <param name="serverName">Name of the server to use as the Server Name Indication, or null if no SNI is needed.</param>
  /// <param name="extensions">Encoded extensions to include in the message.</param>
  public lyyrc(
    qaafn protocolVersion,
    nckic allowedSuites,
    bool announceRenegotiationIndication,
    zmwam parameters,
    byte[] sessionID,
    string serverName,
    byte[] extensions)
    : base(hnyox.ClientHello)
  {
    this.version = (int) protocolVersion;
    // The first 4 random bytes are seconds since the Unix epoch, big-endian and truncated to 32
    // bits; 1,700,000,000 seconds gives 65 53 F1 00. The other 28 bytes come from yfnex.hiwhi.
    long totalSeconds = (long) (DateTime.Now.ToUniversalTime() - new DateTime(1970, 1, 1)).TotalSeconds;
    this.random = new byte[32 /*0x20*/];
    this.random[0] = (byte) (totalSeconds >> 24 & (long) byte.MaxValue);
    this.random[1] = (byte) (totalSeconds >> 16 /*0x10*/ & (long) byte.MaxValue);
    this.random[2] = (byte) (totalSeconds >> 8 & (long) byte.MaxValue);
    this.random[3] = (byte) (totalSeconds & (long) byte.MaxValue);
    yfnex.hiwhi(this.random, 4, 28);
    this.sessionId = sessionID == null ? new byte[0] : sessionID;
    // The offered suites are allowedSuites intersected with what parameters.cossf reports, in the
    // order iafcw.kcfeq returns. Each one is written as its 2-byte id from iafcw.ygoxo.
    ICollection<nckic> suites = parameters.cossf();
    ICollection<nckic> offeredSuites = iafcw.kcfeq(allowedSuites, suites);
    MemoryStream stream = new MemoryStream();
    foreach (nckic num in offeredSuites)
    {
      int val = (int) iafcw.ygoxo(num);
      stream.WriteByte((byte) (val >> 8));
      stream.WriteByte((byte) (val & (int) byte.MaxValue));
    }
    // The signalling suite is added only from version 769 (0x0301) upward. endnz is then known to
    // be true without scanning.
    if (announceRenegotiationIndication && (int) protocolVersion >= 769)
    {
      int val = 255;
      stream.WriteByte((byte) (val >> 8));
      stream.WriteByte((byte) (val & (int) byte.MaxValue));
      this.renegotiationIndication = new bool?(true);
    }
    this.cipherSuites = stream.ToArray();
    // A single compression method with value 0.
    this.compressionMethods = new byte[1];
    // Below 769 no SNI or extensions are sent. serverNameBytes and ikugh stay null, and fqwne and
    // zswja then leave out the extension block entirely.
    if ((int) protocolVersion < 769)
      return;
    if (!string.IsNullOrEmpty(serverName))
      this.serverNameBytes = nxymr.wgopc.GetBytes(serverName);
    // An empty array is treated like null, so no zero-length block is written.
    if (extensions == null || extensions.Length == 0)
      return;
    this.ikugh = extensions;
  }

  /// <summary>Tries to get value of application_layer_protocol_negotiation extension sent by client.</summary>
  public kixtg<string> zlsqa()
  {
    djcwl<byte> extension = this.djavg(yexbk.yrdjk, true);
    // A missing extension yields zzfmy rather than null.
    if (extension.pczvw)
      return (kixtg<string>) djcwl<string>.zzfmy;
    kixtg<string> protocols;
    try
    {
      // The extension is decoded with sxahu.bdllu. A false vjbpb or an aphdb list is rejected as
      // IllegalParameter, and decoder failures raised as Tls13Exception are reported as
      // DecodeError.
      chmdx value = sxahu.bdllu(lnwut.qqedj, extension, wntlz.ihnxw).losok<chmdx>();
      if (!value.vjbpb || value.puywx.aphdb)
        throw new iaqea(pjdwm.IllegalParameter, tzldw.vywad(ex.fm(24184)));
      protocols = value.puywx;
    }
    catch (Rebex.Net.Tls13.Tls13Exception)
    {
      throw new iaqea(pjdwm.DecodeError, tzldw.krumr(ex.fm(24249), (object) ex.fm(24098)));
    }
    return protocols;
  }

  /// <summary>Tries to get value of server_name extension sent by client.</summary>
  public string yrala()
  {
    djcwl<byte> extension = this.djavg(yexbk.ddgha, true);
    // A missing extension yields null.
    if (extension.pczvw)
      return (string) null;
    try
    {
      hycxu value = sxahu.bdllu(lnwut.loacv, extension, wntlz.ihnxw).losok<hycxu>();
      // The decoded value must have keinj set and must not report acdvz. The first entry of jgnpb
      // is returned as the name.
      if (value.acdvz() || !value.keinj)
        throw new iaqea(pjdwm.IllegalParameter, tzldw.vywad(ex.fm(24056)));
      return (string) value.jgnpb[0];
    }
    catch (Rebex.Net.Tls13.Tls13Exception)
    {
      throw new iaqea(pjdwm.DecodeError, tzldw.krumr(ex.fm(24249), (object) ex.fm(24011)));
    }
  }
}
