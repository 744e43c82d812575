/*
 * Wraps a platform RSA or DSA key object and uses it for capability checks, encryption,
 * decryption, signing, verification and parameter export. Any other key type falls back to the
 * zummr base behaviour. zyepm chooses the constructor by the key's runtime type and returns null
 * otherwise, which lets zummr.zmxyg try the next wrapper. The support checks crzzt and czgvy sit
 * next to the operations they describe. Whether an RSA operation goes to the platform API or to
 * nlgdm depends on IsKnownImplementation and the hash. Private export first checks the base export
 * flag in efucy, then the CSP container rules in zahxg.
 */
namespace przdo;

using System;
using System.Runtime.Versioning;
using System.Security.Cryptography;
using Rebex;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;
using CryptographicException = System.Security.Cryptography.CryptographicException;

internal class rgbla : zummr
{
	/// <summary>
	/// Set once by the chosen constructor and returned unchanged by tdogy.
	/// </summary>
	private readonly AsymmetricKeyAlgorithmId algorithmId;

	/// <summary>
	/// Combined with KeySize in plgvy: a 2048-bit key yields this prefix followed by "2048".
	/// </summary>
	private readonly string namePrefix;

	public rgbla(RSA key, bool ownKey)
		: base(key, ownKey)
	{
		algorithmId = AsymmetricKeyAlgorithmId.RSA;
		namePrefix = bg.ck(7705);
	}

	public rgbla(DSA key, bool ownKey)
		: base(key, ownKey)
	{
		algorithmId = AsymmetricKeyAlgorithmId.DSA;
		namePrefix = bg.ck(7709);
	}

	/// <summary>
	/// RSA is tested before DSA. A null result means neither matched, so the caller can try another
	/// factory.
	/// </summary>
	public static rgbla zyepm(AsymmetricAlgorithm key, bool ownKey)
	{
		if (key is RSA rSA)
		{
			return new rgbla(rSA, ownKey);
		}
		if (key is DSA dSA)
		{
			return new rgbla(dSA, ownKey);
		}
		return null;
	}

	public override AsymmetricKeyAlgorithmId tdogy
	{
		get
		{
			return algorithmId;
		}
	}

	public override string plgvy
	{
		get
		{
			return namePrefix + gvtmm.KeySize.ToString();
		}
	}

	/// <summary>
	/// Compares only the simple name of the key's concrete runtime type, not its namespace, with
	/// one fixed string. The result gates SHA-2 encryption support and the platform PKCS#1 signing
	/// path.
	/// </summary>
	private bool IsKnownImplementation()
	{
		if (gvtmm.GetType().Name == bg.ck(60689))
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Non-RSA keys get the base answer, false. For RSA, the aaxnz padding is accepted only with a
	/// label that passes mzwzo.uqzoc and with the same main and mask hash. SHA1 then qualifies,
	/// SHA256/384/512 qualify only for the known implementation, and SHA224 and anything else never
	/// do.
	/// </summary>
	public override bool crzzt(RsaEncryptionParameters hashAlgorithm)
	{
		if (!(gvtmm is RSA))
		{
			return base.crzzt(hashAlgorithm);
		}
		upfup paddingType = hashAlgorithm.Padding;
		// The padding whose underlying value is 1 is accepted with no check of label or hashes.
		if ((int)paddingType == 1)
		{
			return true;
		}
		if (paddingType != upfup.aaxnz)
		{
			return false;
		}
		if (!mzwzo.uqzoc(hashAlgorithm.Label))
		{
			return false;
		}
		if (hashAlgorithm.HashAlgorithm != hashAlgorithm.MaskHashAlgorithm)
		{
			return false;
		}
		switch (hashAlgorithm.HashAlgorithm)
		{
		case HashingAlgorithmId.SHA1:
			return true;
		case HashingAlgorithmId.SHA224:
			return false;
		case HashingAlgorithmId.SHA256:
		case HashingAlgorithmId.SHA384:
		case HashingAlgorithmId.SHA512:
			return IsKnownImplementation();
		default:
			return false;
		}
	}

	/// <summary>
	/// Uses the platform Encrypt only when the parameters map to an RSAEncryptionPadding. Otherwise
	/// the base method throws.
	/// </summary>
	public override byte[] svxef(byte[] data, RsaEncryptionParameters padding)
	{
		RSA rsa = gvtmm as RSA;
		if (rsa != null && padding.TryGetPadding(out RSAEncryptionPadding encryptionPadding))
		{
			return rsa.Encrypt(data, encryptionPadding);
		}
		return base.svxef(data, padding);
	}

	public override byte[] hlykq(byte[] data, RsaEncryptionParameters padding)
	{
		RSA rsa = gvtmm as RSA;
		if (rsa != null && padding.TryGetPadding(out RSAEncryptionPadding encryptionPadding))
		{
			return rsa.Decrypt(data, encryptionPadding);
		}
		return base.hlykq(data, padding);
	}

	/// <summary>
	/// RSA keys that are not the known implementation reach the hash check even for mslzw, and then
	/// return false because only phvmj passes the final comparison. DSA is supported only with
	/// krpni padding and SHA1.
	/// </summary>
	public override bool czgvy(rsjjs signatureHashAlgorithm)
	{
		if (gvtmm is RSA)
		{
			// PSS (mslzw) takes its own route for the known implementation: support depends only
			// on whether zicqt can map it to a platform padding and hash.
			if (signatureHashAlgorithm.Padding == hgueb.mslzw && IsKnownImplementation())
			{
				return signatureHashAlgorithm.zicqt(out _, out _);
			}
			if (!IsSupportedHash(signatureHashAlgorithm.HashAlgorithm))
			{
				return false;
			}
			return signatureHashAlgorithm.Padding == hgueb.phvmj;
		}
		if (gvtmm is DSA)
		{
			if (signatureHashAlgorithm.Padding == hgueb.krpni)
			{
				return signatureHashAlgorithm.HashAlgorithm == Rebex.Security.Certificates.SignatureHashAlgorithm.SHA1;
			}
			return false;
		}
		return base.czgvy(signatureHashAlgorithm);
	}

	public override byte[] lmrji(byte[] hash, rsjjs signatureHashAlgorithm)
	{
		if (gvtmm is RSA rSA)
		{
			// mslzw goes to the platform whenever zicqt can map it. If mapping fails, control
			// falls through and the phvmj check throws.
			if (signatureHashAlgorithm.Padding == hgueb.mslzw
				&& signatureHashAlgorithm.zicqt(out RSASignaturePadding padding,
					out HashAlgorithmName alg))
			{
				return rSA.SignHash(hash, alg, padding);
			}
			if (signatureHashAlgorithm.Padding != hgueb.phvmj)
			{
				throw new CryptographicException(bg.ck(60696));
			}
			if (!IsSupportedHash(signatureHashAlgorithm.HashAlgorithm))
			{
				throw new CryptographicException(bg.ck(60890));
			}
			Rebex.Security.Certificates.SignatureHashAlgorithm hashAlgorithm = signatureHashAlgorithm.HashAlgorithm;
			// MD5SHA1 always goes through nlgdm.yykln. The enum name is reused as the hash name,
			// for example SHA256 becomes "SHA256".
			if (IsKnownImplementation() && hashAlgorithm != Rebex.Security.Certificates.SignatureHashAlgorithm.MD5SHA1)
			{
				return rSA.SignHash(hash, new HashAlgorithmName(hashAlgorithm.ToString()), RSASignaturePadding.Pkcs1);
			}
			return nlgdm.yykln(rSA, hash, hashAlgorithm.ToString());
		}
		if (gvtmm is DSA dSA)
		{
			// The hash is checked before the padding, so a request wrong in both reports the hash
			// error.
			if (signatureHashAlgorithm.HashAlgorithm != Rebex.Security.Certificates.SignatureHashAlgorithm.SHA1)
			{
				throw new CryptographicException(bg.ck(60820));
			}
			if (signatureHashAlgorithm.Padding != hgueb.krpni)
			{
				throw new CryptographicException(bg.ck(12951));
			}
			return dSA.CreateSignature(hash);
		}
		return base.lmrji(hash, signatureHashAlgorithm);
	}

	public override bool fhldt(byte[] hash, byte[] signature, rsjjs signatureHashAlgorithm)
	{
		if (gvtmm is RSA rSA)
		{
			// Converts bits to whole bytes, rounding up: a 2047-bit or 2048-bit key both give 256.
			// The signature is passed through mzwzo.xnrdn with that length before verifying.
			int keySize = (KeySize + 7) / 8;
			signature = mzwzo.xnrdn(signature, keySize);
			if (signatureHashAlgorithm.Padding == hgueb.mslzw && signatureHashAlgorithm.zicqt(out RSASignaturePadding padding, out HashAlgorithmName alg))
			{
				return rSA.VerifyHash(hash, signature, alg, padding);
			}
			if (signatureHashAlgorithm.Padding != hgueb.phvmj)
			{
				throw new CryptographicException(bg.ck(12951));
			}
			if (!IsSupportedHash(signatureHashAlgorithm.HashAlgorithm))
			{
				throw new CryptographicException(bg.ck(60890));
			}
			Rebex.Security.Certificates.SignatureHashAlgorithm hashAlgorithm = signatureHashAlgorithm.HashAlgorithm;
			if (IsKnownImplementation() && hashAlgorithm != Rebex.Security.Certificates.SignatureHashAlgorithm.MD5SHA1)
			{
				return rSA.VerifyHash(hash, signature, new HashAlgorithmName(hashAlgorithm.ToString()), RSASignaturePadding.Pkcs1);
			}
			return nlgdm.zlmtg(rSA, hash, hashAlgorithm.ToString(), signature);
		}
		if (gvtmm is DSA dSA)
		{
			if (signatureHashAlgorithm.HashAlgorithm != Rebex.Security.Certificates.SignatureHashAlgorithm.SHA1)
			{
				throw new CryptographicException(bg.ck(60820));
			}
			if (signatureHashAlgorithm.Padding != hgueb.krpni)
			{
				throw new CryptographicException(bg.ck(12951));
			}
			return dSA.VerifySignature(hash, signature);
		}
		return base.fhldt(hash, signature, signatureHashAlgorithm);
	}

	/// <summary>
	/// Covers MD5, SHA1, SHA256, SHA384, SHA512 and MD5SHA1. Any other value, SHA224 included, is
	/// unsupported.
	/// </summary>
	private static bool IsSupportedHash(Rebex.Security.Certificates.SignatureHashAlgorithm alg)
	{
		switch (alg)
		{
		case Rebex.Security.Certificates.SignatureHashAlgorithm.MD5:
		case Rebex.Security.Certificates.SignatureHashAlgorithm.SHA1:
			return true;
		case Rebex.Security.Certificates.SignatureHashAlgorithm.SHA256:
		case Rebex.Security.Certificates.SignatureHashAlgorithm.SHA384:
		case Rebex.Security.Certificates.SignatureHashAlgorithm.SHA512:
			return true;
		case Rebex.Security.Certificates.SignatureHashAlgorithm.MD5SHA1:
			return true;
		default:
			return false;
		}
	}

	/// <summary>
	/// Exports public parameters only and skips efucy, so it still works after the base's qjcge has
	/// disabled export.
	/// </summary>
	public override ltojo ngtvv()
	{
		if (gvtmm is RSA rSA)
		{
			return new ltojo(rSA.ExportParameters(includePrivateParameters: false));
		}
		if (gvtmm is DSA dSA)
		{
			return new ltojo(dSA.ExportParameters(includePrivateParameters: false));
		}
		return base.ngtvv();
	}

	/// <summary>
	/// efucy runs first, so disabled export throws before any key access. ExportParameters always
	/// asks for private parameters; includePrivate only affects the container checks in zahxg.
	/// </summary>
	public override bbaen uqanr(bool includePrivate)
	{
		efucy();
		if (gvtmm is RSA rSA)
		{
			if (rSA is RSACryptoServiceProvider rSACryptoServiceProvider)
			{
				zahxg(rSACryptoServiceProvider.PublicOnly, rSACryptoServiceProvider, includePrivate);
			}
			return new bbaen(rSA.ExportParameters(includePrivateParameters: true));
		}
		if (gvtmm is DSA dSA)
		{
			if (dSA is DSACryptoServiceProvider dSACryptoServiceProvider)
			{
				zahxg(dSACryptoServiceProvider.PublicOnly, dSACryptoServiceProvider, includePrivate);
			}
			return new bbaen(dSA.ExportParameters(includePrivateParameters: true));
		}
		return base.uqanr(includePrivate);
	}

	/// <summary>
	/// Returns a container description only for CSP keys persisted in their container. Ephemeral
	/// CSP keys give null, and non-CSP keys get the base result, also null.
	/// </summary>
	[SupportedOSPlatform("windows")]
	public override CspParameters frxus()
	{
		if (gvtmm is RSACryptoServiceProvider rSACryptoServiceProvider)
		{
			if (rSACryptoServiceProvider.PersistKeyInCsp)
			{
				return tqnvk(rSACryptoServiceProvider.CspKeyContainerInfo);
			}
			return null;
		}
		if (gvtmm is DSACryptoServiceProvider dSACryptoServiceProvider)
		{
			if (dSACryptoServiceProvider.PersistKeyInCsp)
			{
				return tqnvk(dSACryptoServiceProvider.CspKeyContainerInfo);
			}
			return null;
		}
		return base.frxus();
	}

	/// <summary>
	/// Checks run in a fixed order. The ozbut flag skips everything, and a public-only key throws.
	/// Outside Windows, or when there is no container, the method returns. A protected container
	/// throws only when private data was requested. A non-exportable container throws the same
	/// message as efucy.
	/// </summary>
	internal static void zahxg(bool publicOnly, ICspAsymmetricAlgorithm algorithm, bool includePrivate)
	{
		if (xrpcj.ozbut)
		{
			return;
		}
		if (publicOnly)
		{
			throw new CryptographicException(bg.ck(58565));
		}
		if (!OperatingSystem.IsWindows())
		{
			return;
		}
		CspKeyContainerInfo containerInfo = algorithm.CspKeyContainerInfo;
		if (containerInfo == null)
		{
			return;
		}
		bool isProtected;
		// With kamdl set, an exception from reading Protected propagates. Otherwise it is treated
		// as not protected.
		if (xrpcj.kamdl)
		{
			isProtected = containerInfo.Protected;
		}
		else
		{
			try
			{
				isProtected = containerInfo.Protected;
			}
			catch (CryptographicException)
			{
				isProtected = false;
			}
		}
		// Both operands are plain bools, so the non-short-circuit & gives the same result as &&.
		if (includePrivate & isProtected)
		{
			throw new CryptographicException(bg.ck(57849));
		}
		bool exportable;
		try
		{
			// A failure reading Exportable counts as exportable, so only an explicit false rejects
			// the export.
			exportable = containerInfo.Exportable;
		}
		catch (CryptographicException)
		{
			exportable = true;
		}
		if (!exportable)
		{
			throw new CryptographicException(bg.ck(60582));
		}
	}
}
