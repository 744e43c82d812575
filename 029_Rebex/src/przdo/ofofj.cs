/*
 * Computes and checks keyed digests by handing the provider, a secret, the input and a hash
 * algorithm to rancp.xnelu. divcv and yrukv produce a digest, and rirrt and fursb recompute one
 * and compare it with a supplied digest. Each method first throws after disposal. It then rejects
 * a secret lacking jpxdm or whose mtghz has kmqvk set, and input whose bxejk has kmqvk set.
 */
namespace przdo
{
	using System;
	using Rebex.Security.Cryptography;
	
	internal class ofofj : jhhqk, IDisposable, chklg
	{
		private readonly ukomi provider;
		
		private bool disposed;
		
		public ofofj(ukomi provider)
		{
			if (provider == null)
			{
				throw new ArgumentNullException(gp.he(37019));
			}
			
			this.provider = provider;
		}
		
		/// <summary>
		/// divcv and yrukv run identical checks and the same computation.
		/// </summary>
		public grzng<byte> divcv(qrfuh secret, nimic input, HashingAlgorithmId hashAlgorithm)
		{
			this.kwqsu();
			bool valid = secret.jpxdm;
			if (!valid || secret.mtghz.kmqvk)
			{
				throw new ArgumentException(gp.he(88622));
			}
			
			grzng<byte> data = input.bxejk;
			if (data.kmqvk)
			{
				throw new ArgumentException(gp.he(88308));
			}
			
			return this.ComputeDigest(secret, input, hashAlgorithm);
		}
		
		/// <summary>
		/// The supplied digest is checked before the expected one is computed, so an invalid digest
		/// is rejected without running the provider.
		/// </summary>
		public bool rirrt(qrfuh secret, nimic input, grzng<byte> digest, HashingAlgorithmId hashAlgorithm)
		{
			this.kwqsu();
			bool valid = secret.jpxdm;
			if (!valid || secret.mtghz.kmqvk)
			{
				throw new ArgumentException(gp.he(88267));
			}
			
			grzng<byte> data = input.bxejk;
			if (data.kmqvk)
			{
				throw new ArgumentException(gp.he(88308));
			}
			
			if (digest.kmqvk)
			{
				throw new ArgumentException(gp.he(88104));
			}
			
			grzng<byte> expected = this.ComputeDigest(secret, input, hashAlgorithm);
			// The lengths must match; then the bytes are compared from offset zero in both
			// buffers.
			return digest.jccfr == expected.jccfr
				&& mzwzo.ipzjn(expected.qcvmh(), 0, digest.qcvmh(), 0, expected.jccfr);
		}
		
		public grzng<byte> yrukv(qrfuh secret, nimic input, HashingAlgorithmId hashAlgorithm)
		{
			this.kwqsu();
			bool valid = secret.jpxdm;
			if (!valid || secret.mtghz.kmqvk)
			{
				throw new ArgumentException(gp.he(88622));
			}
			
			grzng<byte> data = input.bxejk;
			if (data.kmqvk)
			{
				throw new ArgumentException(gp.he(88308));
			}
			
			return this.ComputeDigest(secret, input, hashAlgorithm);
		}
		
		public bool fursb(qrfuh secret, nimic input, grzng<byte> digest, HashingAlgorithmId hashAlgorithm)
		{
			this.kwqsu();
			bool valid = secret.jpxdm;
			if (!valid || secret.mtghz.kmqvk)
			{
				throw new ArgumentException(gp.he(88622));
			}
			
			grzng<byte> data = input.bxejk;
			if (data.kmqvk)
			{
				throw new ArgumentException(gp.he(88308));
			}
			
			if (digest.kmqvk)
			{
				throw new ArgumentException(gp.he(88121));
			}
			
			grzng<byte> expected = this.ComputeDigest(secret, input, hashAlgorithm);
			// Same comparison as the other check: the lengths first, then the bytes.
			return digest.jccfr == expected.jccfr
				&& mzwzo.ipzjn(expected.qcvmh(), 0, digest.qcvmh(), 0, expected.jccfr);
		}
		
		/// <summary>
		/// Only sets the flag and leaves the provider untouched. After this, every digest method
		/// throws through kwqsu.
		/// </summary>
		public void Dispose()
		{
			if (this.disposed)
			{
				return;
			}
			
			this.disposed = true;
		}
		
		/// <summary>
		/// Virtual, so a subclass can extend the check. Every public digest method calls it before
		/// doing anything else.
		/// </summary>
		protected virtual void kwqsu()
		{
			if (this.disposed)
			{
				ytzsi.fybps(this.GetType());
			}
		}
		
		protected void ljfxh(bool disposing)
		{
		}
		
		private grzng<byte> ComputeDigest(qrfuh secret, nimic input, HashingAlgorithmId hashAlgorithm)
		{
			return rancp.xnelu(this.provider, secret, input, hashAlgorithm);
		}
	}
}
