/*
 * Computes HMAC-MD5 over a 64-byte block. The key is padded with 0x36 and hashed with the message,
 * then that digest is hashed after the key padded with 0x5c.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;


namespace Authentication
{
	internal class HmacMd5
	{
		public HmacMd5(byte[] key)
		{
			if (key == null) throw new ArgumentNullException("key");

			// A 65-byte key becomes its 16-byte digest, while a 64-byte key is used as is.
			if (key.Length > 64) 
			{
				MD5 md5 = MD5.Create();
				key = md5.ComputeHash(key);
			}

			_key = key;
		}

		public byte[] ComputeHash(byte[] m) 
		{
			MD5 md5 = MD5.Create();
			byte[] part1 = new byte[64 + m.Length];
			byte[] part2 = new byte[64 + md5.HashSize / 8];
			for (int pos = 0; pos < 64; pos++) 
			{
				part1[pos] = 0x36;
				part2[pos] = 0x5c;
			}
			// Pad bytes past a shorter key keep their constant values, as if the key were
			// zero-padded.
			for (int pos = 0; pos < _key.Length; pos++) 
			{
				part1[pos] ^= _key[pos];
				part2[pos] ^= _key[pos];
			}
			m.CopyTo(part1, 64);
			m = md5.ComputeHash(part1);
			m.CopyTo(part2, 64);
			return md5.ComputeHash(part2);
		}
		private readonly byte[] _key;

	}
}
