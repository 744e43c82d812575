/*
 * Computes a key-derivation hash that feeds one reusable transform, in this order: k, the secret's
 * 4-byte big-endian length, the secret itself, then h. The transform is reset after each hash so
 * the next call starts fresh.
 */
#nullable enable

using System;
using Rebex;
using System.Numerics;
using System.Text;
using System.Security.Cryptography;
using Rebex.IO;
using Rebex.Net;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;
using Rebex.Net.Dnssec;
using Rebex.Security.Parsers.Ssh;
using Rebex.Security.Parsers.X690;

namespace Rebex.Net.Ssh.Internal
{
	internal class SecretPrefixedHash : KeyDerivationHash
	{
        private readonly IHashTransform transform;
		private readonly byte[] secret;
        private readonly byte[] secretLength;
        
        public SecretPrefixedHash(HashingAlgorithmId hashAlgorithm, byte[] p)
		{
			this.transform = new HashingAlgorithm(hashAlgorithm).CreateTransform();
            this.secret = p;

            // BitConverter writes the int in machine byte order. Reversing it on little-endian
            // hosts gives big-endian, so a 32-byte secret yields 00 00 00 20.
            this.secretLength = BitConverter.GetBytes(p.Length);
            if (BitConverter.IsLittleEndian)
                Array.Reverse(this.secretLength, 0, this.secretLength.Length);
        }

		public override byte[] ComputeHash(byte[] k, byte[] h)
		{
			// A null k or h is skipped, so KeyGenerator, which passes null for k, hashes only the
			// length prefix, the secret and h.
			if (k != null)
				transform.Process(k, 0, k.Length);
			
			transform.Process(secretLength, 0, secretLength.Length);
			transform.Process(secret, 0, secret.Length);
			
			if (h != null)
				transform.Process(h, 0, h.Length);

			var result = transform.GetHash();
			// The transform is shared across calls, so it must be reset before the next
			// ComputeHash.
			transform.Reset();

			return result;
		}

		/// <summary>
		/// Disposes the transform, after which ComputeHash cannot be used.
		/// </summary>
		public override void Release()
		{
			transform.Dispose();
		}
	}
}
