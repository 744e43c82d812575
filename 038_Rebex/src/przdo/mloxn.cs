// Written from its callers (rshtq.CreateTransform; hcjgi also rdrqi, hnlmq): the Windows BCrypt provider path; no BCrypt code stands in the sources, so it refuses.
using System;
using System.Security.Cryptography;

namespace przdo
{
	/// <summary>
	/// The algorithm ids of the Windows CNG provider. Only the members rshtq and rdrqi/hnlmq name are
	/// written here; CNG names its algorithms by string, so the values are sequential.
	/// </summary>
	internal enum hcjgi
	{
		watis,
		jhhix,
		avxxo,
		thzdd,
		cggsv,
		qxvhp,
		efprl,
		qmmqq,
		bjqyw,
		cazyb,
		oldcj,
		cedjb,
		jhufs,
		ksatm,
		tnbpe,
		gqelk,
		fvotw,
		jjtod,
		cingn,
		rkzye
	}

	/// <summary>
	/// A Windows CNG symmetric provider. None stands in the sources: hfqre returns null, which
	/// rshtq reads as "no provider" and falls back to the .NET SymmetricAlgorithm path.
	/// </summary>
	internal sealed class mloxn
	{
		private mloxn()
		{
		}

		internal static mloxn hfqre(hcjgi algorithm, CipherMode mode)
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
