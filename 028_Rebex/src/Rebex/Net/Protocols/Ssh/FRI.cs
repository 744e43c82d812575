/*
 * Per-direction packet state: a big-endian four-byte sequence number with a uint copy, the cipher
 * and its block size, and the MAC transform with its length in bytes.
 */
using System;
using Rebex.IO;
using Rebex.Net.Protocols.Ssh.Packets;
using Rebex.Security.Cryptography;

namespace Rebex.Net.Protocols.Ssh
{
	internal abstract class FRI
	{
		protected readonly byte[] U;

		protected uint C;

		protected readonly System.Security.Cryptography.ICryptoTransform I;

		protected readonly int B;

		protected readonly int T;

		protected readonly IHashTransform Z;

		protected readonly int N;

		protected byte[] M;

		protected int Q;

		public FRI()
		{
			U = new byte[4];
			M = new byte[0];
			T = 8;
			B = 8;
		}

		/// <summary>
		/// The sequence array is the same instance as the previous state's, so numbering carries on
		/// under the new cipher and MAC.
		/// </summary>
		public FRI(FRI previous, HashingAlgorithm macAlgorithm, System.Security.Cryptography.ICryptoTransform cipher)
		{
			this.U = previous.U;
			this.C = previous.C;
			M = previous.M;
			this.I = cipher;
			B = cipher.InputBlockSize;
			// T, the size of the first chunk, is at least 8 bytes even when a stream cipher
			// reports block size 1.
			T = Math.Max(B, 8);
			Z = macAlgorithm.CreateTransform();
			N = Z.HashSize / 8;
		}

		public bool L
		{
			get
			{
				if (I != null)
				{
					return I.InputBlockSize == 1;
				}
				return true;
			}
		}

		public int D => T;

		public uint O => C;

		protected void A()
		{
			unchecked
			{
				C++;
				// Carries into a higher byte only on wraparound; for example 00 00 00 FF becomes
				// 00 00 01 00.
				if (++U[3] == 0 && ++U[2] == 0 && ++U[1] == 0)
				{
					U[0]++;
				}
			}
		}
	}
}
