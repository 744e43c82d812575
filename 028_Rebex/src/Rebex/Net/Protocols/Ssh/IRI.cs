/*
 * Derives per-letter key material from a shared secret and exchange hash: the constructor
 * serializes K and H once and keeps a buffer holding one free byte plus the session id, and B
 * fills each requested length from them.
 */
using System;
using System.Diagnostics;
using System.Security.Cryptography;
using Rebex.IO;
using Rebex.Security.Cryptography;

namespace Rebex.Net.Protocols.Ssh
{
	internal class IRI
	{
		private readonly IHashTransform U;

		private readonly byte[] C;

		private readonly byte[] I;

		public IRI(HashingAlgorithm U, byte[] C, byte[] I, byte[] B)
		{
			if (U == null)
			{
				throw new ArgumentNullException("alg");
			}
			if (C == null)
			{
				throw new ArgumentNullException("K");
			}
			if (I == null)
			{
				throw new ArgumentNullException("H");
			}
			if (B == null)
			{
				throw new ArgumentNullException("session_id");
			}
			this.U = U.CreateTransform();
			KZ kZ = new KZ();
			kZ.NC(C);
			kZ.ZC(I);
			this.C = kZ.M();
			// Byte 0 is left free for the letter that B writes on each call.
			this.I = new byte[B.Length + 1];
			B.CopyTo(this.I, 1);
		}

		/// <summary>
		/// Output is hash(K || H || letter || session_id), extended by hashing K || H || all previous
		/// blocks until enough bytes exist; for example, 40 bytes with a 32-byte hash takes two
		/// rounds.
		/// </summary>
		public byte[] B(char U, int C)
		{
			if (U < 'A' || U > 'Z')
			{
				throw new ArgumentOutOfRangeException("X");
			}
			if (C < 0)
			{
				throw new ArgumentOutOfRangeException("length");
			}
			// A length of 0 skips the loop and returns an empty array.
			byte[] array = new byte[C];
			int num = 0;
			I[0] = (byte)U;
			byte[] array2 = I;
			while (C > 0)
			{
				this.U.Process(this.C, 0, this.C.Length);
				// The first round hashes the letter and session id; later rounds hash the num
				// bytes of output already written.
				this.U.Process(array2, 0, (num == 0) ? array2.Length : num);
				byte[] hash = this.U.GetHash();
				int num2 = Math.Min(hash.Length, C);
				Array.Copy(hash, 0, array, num, num2);
				num += num2;
				C -= num2;
				array2 = array;
				this.U.Reset();
			}
			return array;
		}
	}
}
