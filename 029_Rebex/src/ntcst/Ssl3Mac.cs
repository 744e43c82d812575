/*
 * Keyed MAC made of two hashes of one algorithm: an inner hash over data plus key and a 54-filled
 * pad, and an outer hash over key, a 92-filled pad and the inner digest. The inner hash is created
 * on the first write after bihta; mode 0 feeds key and inner pad before the data, other modes
 * after it in ComputeOuterHash.
 */
using System;
using System.Net.Sockets;
using Rebex;
using Rebex.Security.Certificates;

namespace ntcst
{
	internal class Ssl3Mac : hitzb, System.IDisposable
	{
		private hitzb innerHash;

		private Rebex.Security.Cryptography.HashingAlgorithmId algorithm;

		private byte[] innerPad;

		private byte[] outerPad;

		private pevql mode;

		private byte[] key;

		private int hashSize;

		public int HashSize
		{
			get
			{
				return this.hashSize;
			}
			private set
			{
				this.hashSize = value;
			}
		}

		public Ssl3Mac(Rebex.Security.Cryptography.HashingAlgorithmId algorithm, pevql mode) : this(algorithm, null, mode)
		{
		}

		public Ssl3Mac(Rebex.Security.Cryptography.HashingAlgorithmId algorithm, byte[] key, pevql mode)
		{
			int padLength;
			// Pad length follows the algorithm: 40 bytes for SHA1, 48 for MD5; any other algorithm
			// throws.
			switch (algorithm)
			{
			case Rebex.Security.Cryptography.HashingAlgorithmId.SHA1:
				padLength = 40;
				this.HashSize = 160;
				break;
			case Rebex.Security.Cryptography.HashingAlgorithmId.MD5:
				padLength = 48;
				this.HashSize = 128;
				break;
			default:
				throw new System.ArgumentException("Unsupported algorithm.");
			}
			this.algorithm = algorithm;
			this.mode = mode;
			this.innerPad = new byte[padLength];
			this.outerPad = new byte[padLength];
			for (int i = 0; i < padLength; i++)
			{
				this.innerPad[i] = 54;
				this.outerPad[i] = 92;
			}
			// Without a key, 64 bytes from zxdhq.brlgj are used; a supplied key is cloned, so
			// later changes to the caller's array do not reach it.
			if (key == null)
			{
				this.key = zxdhq.brlgj(64);
				return;
			}
			this.key = (byte[])key.Clone();
		}

		public void bihta()
		{
			this.innerHash = null;
		}

		public void gsnsm(byte[] p0, int p1, int p2)
		{
			if (this.innerHash == null)
			{
				this.innerHash = new xiwye(this.algorithm).vpkiv();
				if (this.mode == (pevql)0)
				{
					this.innerHash.gsnsm(this.key, 0, this.key.Length);
					this.innerHash.gsnsm(this.innerPad, 0, this.innerPad.Length);
				}
			}
			this.innerHash.gsnsm(p0, p1, p2);
		}

		/// <summary>
		/// At least one gsnsm call must follow bihta first, since innerHash is only created there.
		/// </summary>
		public byte[] phrbm()
		{
			return this.ComputeOuterHash(this.innerHash);
		}

		/// <summary>
		/// Finishes inner and returns the outer digest; the outer hash is disposed here, while
		/// innerHash is left for Dispose.
		/// </summary>
		public byte[] ComputeOuterHash(hitzb inner)
		{
			if (this.mode != (pevql)0)
			{
				inner.gsnsm(this.key, 0, this.key.Length);
				inner.gsnsm(this.innerPad, 0, this.innerPad.Length);
			}
			hitzb hitzb = new xiwye(this.algorithm).vpkiv();
			hitzb.gsnsm(this.key, 0, this.key.Length);
			hitzb.gsnsm(this.outerPad, 0, this.outerPad.Length);
			byte[] array = inner.phrbm();
			hitzb.gsnsm(array, 0, array.Length);
			array = hitzb.phrbm();
			hitzb.Dispose();
			return array;
		}

		public void Dispose()
		{
			if (this.innerHash != null)
			{
				this.innerHash.Dispose();
			}
		}
	}
}
