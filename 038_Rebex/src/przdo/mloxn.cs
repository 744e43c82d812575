// Written from its callers (rshtq.CreateTransform): the Windows BCrypt provider path; no BCrypt code stands in the sources, so it refuses.
using System;
using System.Security.Cryptography;
using BCryptAlgorithmName = Rebex.Security.Cryptography.Cng.BCryptAlgorithmName;

namespace przdo
{
	/// <summary>
	/// A Windows CNG symmetric provider. None stands in the sources: hfqre returns null, which
	/// rshtq reads as "no provider" and falls back to the .NET SymmetricAlgorithm path.
	/// </summary>
	internal sealed class mloxn
	{
		private mloxn()
		{
		}

		internal static mloxn hfqre(BCryptAlgorithmName algorithm, CipherMode mode)
		{
			return null;
		}

		internal ntjry gawvf()
		{
			throw new PlatformNotSupportedException();
		}
	}

	/// <summary>
	/// The transform factory of a Windows CNG provider; never made, since mloxn.hfqre gives no provider.
	/// </summary>
	internal sealed class ntjry
	{
		private ntjry()
		{
		}

		internal KeySizes[] gkhul => throw new PlatformNotSupportedException();

		internal ICryptoTransform yztyw(byte[] key, byte[] iv)
		{
			throw new PlatformNotSupportedException();
		}

		internal ICryptoTransform isoiv(byte[] key, byte[] iv)
		{
			throw new PlatformNotSupportedException();
		}
	}
}
