/*
 * Computes an HMAC over MD5: the key is XORed into 64-byte inner (0x36) and outer (0x5c) pads,
 * then MD5(outer pad + MD5(inner pad + data)) gives a 16-byte result. Keys longer than the 64-byte
 * MD5 block are hashed first. Shorter keys leave the remaining pad bytes unchanged, which equals
 * zero padding.
 */
using System;
using System.Security.Cryptography;

namespace Rebex.Security.Cryptography
{
  internal class CryptMD5Cram
  {
    readonly byte[] _key;
    public CryptMD5Cram(byte[] key)
    {
      if (key == null)
        throw new ArgumentNullException("key");
      if (key.Length > 64)
      {
        // If longer, hash the key into it
        MD5 md5 = MD5.Create();
        // A long key becomes its 16-byte MD5 digest, so the XOR loop never passes the 64-byte pad.
        key = md5.ComputeHash(key);
      }
      _key = key;
    }

    public byte[] ComputeHash(byte[] data)
    {
      MD5 md5 = MD5.Create();
      byte[] ibuffer = new byte[64 + data.Length];
      byte[] obuffer = new byte[64 + md5.HashSize / 8];

      // MD5 block size is 512 bits
      for (int i = 0; i < 64; i++)
      {
        ibuffer[i] = 0x36;    //xor ibuffer with 36 hex, 00110110 binary
        obuffer[i] = 0x5c;    //The byte 5c is 01011100 in binary
      }

      for (int i = 0; i < _key.Length; i++)
      {
        ibuffer[i] ^= _key[i];
        obuffer[i] ^= _key[i];
      }

      data.CopyTo(ibuffer, 64);
      // The inner digest replaces data and fills the outer buffer after its pad. A null data array
      // throws when its length is read.
      data = md5.ComputeHash(ibuffer);
      data.CopyTo(obuffer, 64);

      return md5.ComputeHash(obuffer);
    }
  }
}
