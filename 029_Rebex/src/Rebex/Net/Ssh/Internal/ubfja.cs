/*
 * Derives keys of any length from a hash. KeyGenerator hashes prefix || letter || suffix through a
 * KeyDerivationHash to get the first block. It then truncates its buffer back to the prefix and
 * appends each new block, hashing prefix || K1 || K2 ... to get further blocks until enough bytes
 * are collected.
 */
#nullable enable

using System;
using Rebex;
using System.Numerics;
using System.Security.Cryptography;
using System.IO;
using Rebex.IO;
using Rebex.Net;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;
using Rebex.Net.Dnssec;
using Rebex.Security.Parsers.Ssh;
using Rebex.Security.Parsers.X690;

namespace Rebex.Net.Ssh.Internal
{
	internal abstract class KeyDerivationHash
	{
        public abstract byte[] ComputeHash(byte[] k, byte[] h);

		public abstract void Release();

        /// <summary>
        /// p1 becomes the buffer prefix and p2 the value written after the letter.
        /// </summary>
        public KeyGenerator CreateKeyGenerator(byte[] p1, byte[] p2)
        {
            return new KeyGenerator(this, p1, p2);
        }
    }

	internal class KeyGenerator
	{
		private readonly KeyDerivationHash derivationHash;
		private readonly byte[] exchangeHash;
		private readonly byte[] sessionId;

		public KeyGenerator(KeyDerivationHash hash, byte[] exchangeHash, byte[] sessionId)
		{
			this.derivationHash = hash;
			this.exchangeHash = exchangeHash;
			this.sessionId = sessionId;
		}

        /// <summary>
        /// The letter is cast to a byte, so only its low 8 bits enter the hash.
        /// </summary>
        public byte[] DeriveKey(char letter, int length)
		{
			if (length == 0)
				return new byte[0];

			MemoryStream stream = new MemoryStream();
			stream.Write(exchangeHash, 0, exchangeHash.Length);
			stream.WriteByte((byte)letter);
			stream.Write(sessionId, 0, sessionId.Length);

            var hash = derivationHash.ComputeHash(null, stream.ToArray());
			// Truncates the buffer back to the prefix so that later rounds hash only the prefix
			// plus the earlier blocks.
			stream.SetLength(exchangeHash.Length);

			var key = new byte[length];

			int offset = 0;
		    while (true)
		    {
		        // Example: with 32-byte hashes and length 40, round one copies 32 bytes. Round two
		        // hashes prefix || K1 and copies the remaining 8.
		        int count = Math.Min(hash.Length, length - offset);
		        Array.Copy(hash, 0, key, offset, count);
		        offset += count;

		        if (offset == length)
		            break;

                stream.Write(hash, 0, hash.Length);
                hash = derivationHash.ComputeHash(null, stream.ToArray());
		    }

			return key;
		}
	}
}
