/*
 * Adapts a digest object, obtained from fipqp.qljgo for a HashingAlgorithmId, to the .NET
 * HashAlgorithm base class, so callers can use its standard ComputeHash and TransformBlock calls.
 * The base class sends input to HashCore and asks HashFinal for the result, and both forward to
 * the wrapped object. The SHA-256, SHA-384 and SHA-512 subclasses only fix the algorithm id. After
 * disposal the digest field is null, and Initialize, HashCore and HashFinal throw
 * ObjectDisposedException.
 */
using System;
using System.Security.Cryptography;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;

namespace przdo
{
	internal class DigestHashAlgorithm : System.Security.Cryptography.HashAlgorithm
	{
		internal DigestHashAlgorithm(HashingAlgorithmId algorithm)
		{
			this.digest = fipqp.qljgo(algorithm);
			// Copies the digest's size so the inherited HashSize property reports it.
			base.HashSizeValue = this.digest.HashSize;
			this.Initialize();
		}

		public static DigestHashAlgorithm CreateDefault()
		{
			return new Sha256HashAlgorithm();
		}

		public override void Initialize()
		{
			fipqp digest = this.digest;
			if (digest == null)
			{
				throw new ObjectDisposedException(null, bg.ck(13270));
			}
			this.finalized = false;
			digest.gimdd();
		}

		protected override void HashCore(byte[] array, int ibStart, int cbSize)
		{
			fipqp digest = this.digest;
			if (digest == null)
			{
				throw new ObjectDisposedException(null, bg.ck(13270));
			}
			if (this.finalized)
			{
				throw new CryptographicException(bg.ck(13259));
			}
			digest.cltej(array, ibStart, cbSize);
		}

		protected override byte[] HashFinal()
		{
			fipqp digest = this.digest;
			if (digest == null)
			{
				throw new ObjectDisposedException(null, bg.ck(13270));
			}
			// Set before the result is produced, so any later HashCore throws until Initialize
			// clears the flag.
			this.finalized = true;
			return digest.vgfke();
		}

		protected override void Dispose(bool disposing)
		{
			// A finalizer call leaves the digest untouched.
			if (!disposing)
			{
				return;
			}
			fipqp digest = this.digest;
			if (digest == null)
			{
				return;
			}
			// The field is cleared first, so a repeated Dispose returns early at the null check.
			this.digest = null;
			digest.Dispose();
		}

		private fipqp digest;
		private bool finalized;
	}
	internal class Sha256HashAlgorithm : DigestHashAlgorithm
	{
		public Sha256HashAlgorithm()
			: base(HashingAlgorithmId.SHA256)
		{
		}

		public static Sha256HashAlgorithm Create()
		{
			return new Sha256HashAlgorithm();
		}
	}
	internal class Sha384HashAlgorithm : DigestHashAlgorithm
	{
		public Sha384HashAlgorithm()
			: base(HashingAlgorithmId.SHA384)
		{
		}

		public static Sha384HashAlgorithm Create()
		{
			return new Sha384HashAlgorithm();
		}
	}
	internal class Sha512HashAlgorithm : DigestHashAlgorithm
	{
		public Sha512HashAlgorithm()
			: base(HashingAlgorithmId.SHA512)
		{
		}

		public static Sha512HashAlgorithm Create()
		{
			return new Sha512HashAlgorithm();
		}
	}
}
