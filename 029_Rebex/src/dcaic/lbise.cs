using System;
using System.Collections.Generic;

#nullable disable
namespace dcaic;

internal class lbise : wkyzs
{
  private List<djcwl<byte>> certificates;
  private int certificatesLength;

  /// <summary>Gets length of the handshake message.</summary>
  public override int fqwne => this.certificatesLength + 7;

  /// <summary>Writes the message to the buffer.</summary>
  public override void zswja(byte[] buffer, int offset)
  {
    base.zswja(buffer, offset);
    offset += 4;
    // Every length here is 24-bit big-endian, so values above 0xFFFFFF would wrap.
    buffer[offset] = (byte) (this.certificatesLength >> 16 /*0x10*/ & (int) byte.MaxValue);
    buffer[offset + 1] = (byte) (this.certificatesLength >> 8 & (int) byte.MaxValue);
    buffer[offset + 2] = (byte) (this.certificatesLength & (int) byte.MaxValue);
    offset += 3;
    for (int index = 0; index < this.certificates.Count; ++index)
    {
      djcwl<byte> certificate = this.certificates[index];
      buffer[offset] = (byte) (certificate.usduw >> 16 /*0x10*/ & (int) byte.MaxValue);
      buffer[offset + 1] = (byte) (certificate.usduw >> 8 & (int) byte.MaxValue);
      buffer[offset + 2] = (byte) (certificate.usduw & (int) byte.MaxValue);
      offset += 3;
      certificate.gxkyf(new djcwl<byte>(buffer, offset));
      offset += certificate.usduw;
    }
  }

  /// <summary>Gets list of certificates.</summary>
  public iejli lchwo()
  {
    // An empty chain gives null, not an empty chain.
    if (this.certificates.Count == 0)
      return (iejli) null;
    iejli chain = new iejli();
    foreach (djcwl<byte> data in this.certificates)
    {
      lvyeo certificate = new lvyeo(data.wrqtv());
      chain.twrpt(certificate);
    }
    return chain;
  }

  /// <summary>Creates the message instance from the buffer containing the message.</summary>
  /// <param name="buffer">Buffer containing the message.</param>
  /// <param name="offset">Message offset within the buffer.</param>
  /// <param name="length">Length of the message (or remaining length of the buffer).</param>
  /// <exception cref="iaqea">Thrown if the format of the buffer data is invalid.</exception>
  public lbise(byte[] buffer, int offset, int length)
    : base(hnyox.Certificate)
  {
    int num1 = offset + 4;
    if (offset + length < num1 + 3)
      throw new iaqea(pjdwm.DecodeError, tzldw.krumr(ex.fm(24249), (object) ex.fm(23617)));
    int num2 = ((int) buffer[num1] << 16 /*0x10*/) + ((int) buffer[num1 + 1] << 8) + (int) buffer[num1 + 2];
    this.certificatesLength = num2;
    int num3 = num1 + 3;
    // The declared total is not checked against length up front; each entry is bounds-checked by
    // itself instead.
    int num4 = num3 + num2;
    this.certificates = new List<djcwl<byte>>();
    // An entry that runs past the declared total is accepted as long as it fits the buffer, and
    // the loop then stops.
    while (num3 < num4)
    {
      if (offset + length < num3 + 3)
        throw new iaqea(pjdwm.DecodeError, tzldw.krumr(ex.fm(24249), (object) ex.fm(23617)));
      int num5 = ((int) buffer[num3] << 16 /*0x10*/) + ((int) buffer[num3 + 1] << 8) + (int) buffer[num3 + 2];
      if (offset + length < num3 + 3 + num5)
        throw new iaqea(pjdwm.DecodeError, tzldw.krumr(ex.fm(24249), (object) ex.fm(23617)));
      byte[] numArray = new byte[num5];
      Array.Copy((Array) buffer, num3 + 3, (Array) numArray, 0, num5);
      this.certificates.Add(new djcwl<byte>(numArray));
      num3 += 3 + num5;
    }
  }

  /// <summary>Creates the handshake message.</summary>
  /// <param name="chain">Chain of certificates to use in the TLS negotiation.</param>
  /// <param name="parameters">Parameters.</param>
  public lbise(iejli chain, zmwam parameters)
    : base(hnyox.Certificate)
  {
    this.certificates = new List<djcwl<byte>>();
    if (chain != null && chain.bhgru != null)
    {
      using (fvzrk encoder = new fvzrk())
      {
        using (djcwl<camic>.xgfvs enumerator = encoder.rhkrq(chain, parameters.eqqhv).flgbm())
        {
          while (enumerator.MoveNext())
          {
            camic certificate = enumerator.Current;
            this.certificates.Add(certificate.yrqpx);
          }
        }
      }
    }
    // Each entry adds its 3-byte length prefix, matching what zswja writes.
    this.certificatesLength = 0;
    for (int index = 0; index < this.certificates.Count; ++index)
      this.certificatesLength += 3 + this.certificates[index].usduw;
  }
}
