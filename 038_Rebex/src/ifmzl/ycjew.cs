/*
 * Implements DSA signing and verification over umikl big integers, accepting only 20-byte hashes
 * and producing 40-byte r-then-s signatures. Keys enter through ImportParameters, which validates
 * the input and derives a missing J or Y. They leave through ExportParameters, which normalises
 * byte lengths via pfbff. ImportParameters must run before signing or verifying, since no key is
 * generated. The same core is reached through the DSA overrides, the tmiyi and yjwmr interfaces
 * and the data-hashing wrappers. It is also reached through DsaKeyFactory, which vyahh hands out
 * only for a parseable DSA name with an allowed size.
 */
using ifmzl;
using Rebex.Resources;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Cryptography;

namespace ifmzl;

public class ycjew : DSA, klewx, tmiyi, yjwmr
{
	/// <summary>
	/// Domain parameters and keys stay null until ImportParameters runs, and privateX stays null
	/// for public-only keys.
	/// </summary>
	private umikl primeP;

	private umikl subprimeQ;

	private umikl generatorG;

	private umikl cofactorJ;

	/// <summary>
	/// Counter and seed are returned by ExportParameters only with private parameters; on import
	/// the seed is kept only when at least 20 bytes long.
	/// </summary>
	private int counter;

	private byte[] seed;

	private umikl privateX;

	private umikl publicY;

	/// <summary>
	/// Inclusive key size bounds in bits, checked by the constructor, ImportParameters and vyahh.
	/// </summary>
	internal const int xekeh = 512;

	internal const int aefvu = 8192;

	public override string SignatureAlgorithm
	{
		get
		{
			return aw.bq(62);
		}
	}

	public override string KeyExchangeAlgorithm
	{
		get
		{
			return null;
		}
	}

	/// <summary>
	/// Appends the current key size in bits to a fixed prefix, so the result changes after
	/// ImportParameters.
	/// </summary>
	string klewx.njajy
	{
		get
		{
			return aw.bq(6669) + KeySizeValue;
		}
	}

	Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId klewx.dmjcl
	{
		get
		{
			return Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.DSA;
		}
	}

	private static byte[] AddToBigEndian(byte[] value, int addend)
	{
		byte[] result = new byte[value.Length];
		for (int i = value.Length - 1; i >= 0; i--)
		{
			addend += value[i];
			result[i] = (byte)(addend & 0xFF);
			addend >>= 8;
		}
		return result;
	}

	[EditorBrowsable(EditorBrowsableState.Never)]
	[Browsable(false)]
	[Obsolete("This method has been deprecated. Please use CryptoHelper.EncodeSignature instead.")]
	public static byte[] myank(byte[] rawSignature)
	{
		return prdnf.qsfqo(rawSignature, Rebex.Security.Certificates.KeyAlgorithm.DSA);
	}

	[EditorBrowsable(EditorBrowsableState.Never)]
	[Browsable(false)]
	[Obsolete("This method has been deprecated. Please use CryptoHelper.DecodeSignature instead.")]
	public static byte[] ansrq(byte[] rawSignature)
	{
		return prdnf.esdrr(rawSignature, Rebex.Security.Certificates.KeyAlgorithm.DSA);
	}

	public ycjew()
		: this(1024, null, includePrivate: false)
	{
	}

	public ycjew(int keySize)
		: this(keySize, null, includePrivate: false)
	{
	}

	public ycjew(int keySize, byte[] seed)
		: this(keySize, seed, includePrivate: false)
	{
	}

	internal ycjew(bool includePrivate)
		: this(1024, null, includePrivate)
	{
	}

	/// <summary>
	/// Public constructors pass includePrivate false and so throw when prdnf.boegs is set; only the
	/// internal bool constructor passes true. The seed is stored before the size check.
	/// </summary>
	private ycjew(int keySize, byte[] seed, bool includePrivate)
	{
		if (!includePrivate && prdnf.boegs)
		{
			throw new CryptographicException(aw.bq(6));
		}
		this.seed = seed;
		if (keySize < 512 || keySize > 8192)
		{
			throw new ArgumentException(aw.bq(2920), aw.bq(54));
		}
		base.KeySizeValue = keySize;
		// Any whole size from 512 to 8192 bits is legal, with step 1.
		base.LegalKeySizesValue = new KeySizes[1]
		{
			new KeySizes(512, 8192, 1)
		};
	}

	public override string ToXmlString(bool includePrivateParameters)
	{
		throw new NotSupportedException(aw.bq(476));
	}

	public override void FromXmlString(string xmlString)
	{
		throw new NotSupportedException(aw.bq(476));
	}

	/// <summary>
	/// Normalises exported lengths. P, Q and G must be present. G and Y go through fvkft.dhbsb with
	/// P's byte length, and X goes through with Q's byte length. J is rounded up to a multiple of 4
	/// bytes, so 126 becomes (126 + 3) &amp; -4 = 128.
	/// </summary>
	internal static DSAParameters pfbff(DSAParameters parameters)
	{
		if (parameters.P == null)
		{
			throw new CryptographicException(aw.bq(99));
		}
		if (parameters.Q == null)
		{
			throw new CryptographicException(aw.bq(125));
		}
		if (parameters.G == null)
		{
			throw new CryptographicException(aw.bq(151));
		}
		int num = parameters.P.Length;
		int num2 = parameters.Q.Length;
		parameters.G = fvkft.dhbsb(parameters.G, num, num, prdnf.kiyxq);
		if (parameters.Y != null)
		{
			parameters.Y = fvkft.dhbsb(parameters.Y, num, num, prdnf.kiyxq);
		}
		if (parameters.X != null)
		{
			parameters.X = fvkft.dhbsb(parameters.X, num2, num2, prdnf.kiyxq);
		}
		if (parameters.J != null)
		{
			int num3 = parameters.J.Length;
			parameters.J = fvkft.ptdyf(parameters.J, num3 + 3 & -4);
		}
		return parameters;
	}

	/// <summary>
	/// Requires an imported key. With private parameters it adds the counter, a cloned seed and X
	/// before pfbff normalises the lengths.
	/// </summary>
	public override DSAParameters ExportParameters(bool includePrivateParameters)
	{
		if (primeP == null)
		{
			throw new CryptographicException(aw.bq(161));
		}
		if (publicY == null)
		{
			throw new CryptographicException(aw.bq(161));
		}
		DSAParameters result = default(DSAParameters);
		result.P = primeP.hzyxe(forExport: false);
		result.Q = subprimeQ.hzyxe(forExport: false);
		result.G = generatorG.hzyxe(forExport: false);
		result.J = cofactorJ.hzyxe(forExport: false);
		result.Y = publicY.hzyxe(forExport: false);
		if (includePrivateParameters)
		{
			result.Counter = counter;
			if (seed != null)
			{
				result.Seed = (byte[])seed.Clone();
			}
			result.X = privateX.hzyxe(forExport: false);
		}
		return pfbff(result);
	}

	/// <summary>
	/// Needs P, Q, G and at least one of Y or X. An empty J is rebuilt and an empty X is dropped. A
	/// seed under 20 bytes is also dropped.
	/// </summary>
	public override void ImportParameters(DSAParameters parameters)
	{
		if (parameters.P == null)
		{
			throw new CryptographicException(aw.bq(192));
		}
		if (parameters.Q == null)
		{
			throw new CryptographicException(aw.bq(192));
		}
		if (parameters.G == null)
		{
			throw new CryptographicException(aw.bq(192));
		}
		if (parameters.Y == null && parameters.X == null)
		{
			throw new CryptographicException(aw.bq(192));
		}
		primeP = umikl.kwrhz(parameters.P);
		subprimeQ = umikl.kwrhz(parameters.Q);
		generatorG = umikl.kwrhz(parameters.G);
		counter = parameters.Counter;
		// Key size comes from P, so an out-of-range P is rejected only after P, Q, G and the
		// counter are already stored.
		KeySizeValue = primeP.ntvea();
		if (KeySizeValue < 512 || KeySizeValue > 8192)
		{
			throw new CryptographicException(aw.bq(239), KeySizeValue.ToString());
		}
		if (parameters.J == null || parameters.J.Length == 0)
		{
			// Without J, the cofactor is derived as (P - 1) / Q.
			cofactorJ = (primeP - (umikl)1) / subprimeQ;
		}
		else
		{
			cofactorJ = umikl.kwrhz(parameters.J);
		}
		if (parameters.X == null || parameters.X.Length == 0)
		{
			privateX = null;
		}
		else
		{
			privateX = umikl.kwrhz(parameters.X);
		}
		if (parameters.Seed != null && parameters.Seed.Length >= 20)
		{
			seed = (byte[])parameters.Seed.Clone();
		}
		else
		{
			seed = null;
		}
		// Y is derived from G, X and P only when absent, which relies on privateX having been set
		// just above.
		if (parameters.Y == null)
		{
			publicY = generatorG.jxyat(privateX, primeP);
		}
		else
		{
			publicY = umikl.kwrhz(parameters.Y);
		}
	}

	/// <summary>
	/// Returns Y's bytes alone, without pfbff's length normalisation.
	/// </summary>
	internal byte[] ztvbs()
	{
		if (publicY == null)
		{
			throw new CryptographicException(aw.bq(161));
		}
		return publicY.hzyxe(forExport: false);
	}

	CspParameters yjwmr.nytgt()
	{
		return null;
	}

	otmpr yjwmr.hfcmt()
	{
		return new otmpr(ExportParameters(includePrivateParameters: false));
	}

	/// <summary>
	/// Exports the private parameters whatever includePrivate says.
	/// </summary>
	fsuwp yjwmr.ochlo(bool includePrivate)
	{
		return new fsuwp(ExportParameters(includePrivateParameters: true));
	}

	/// <summary>
	/// Signs per DSA with privateX, so a private key must have been imported. It draws a fresh k
	/// from fwhbi between 1 and Q minus capzz. It then sets r = (G^k mod P) mod Q and s = k^-1 (H +
	/// X r) mod Q.
	/// </summary>
	public override byte[] CreateSignature(byte[] rgbHash)
	{
		if (rgbHash == null)
		{
			throw new ArgumentNullException(aw.bq(775));
		}
		if (rgbHash.Length != 20)
		{
			throw new ArgumentException(aw.bq(783));
		}
		umikl hashValue = umikl.kwrhz(rgbHash);
		umikl k = umikl.fwhbi((umikl)1, subprimeQ - umikl.capzz);
		umikl r = generatorG.jxyat(k, primeP).tseia(subprimeQ);
		umikl s = (k.ubclk(subprimeQ) * (hashValue + privateX * r)).tseia(subprimeQ);
		byte[] array = r.hzyxe(forExport: false);
		byte[] array2 = s.hzyxe(forExport: false);
		// Output is r then s, each right-aligned in a 20-byte slot, so a 19-byte r is copied at
		// offset 1 and keeps a leading zero.
		byte[] array3 = new byte[40];
		Array.Copy(array, 0, array3, 20 - array.Length, array.Length);
		Array.Copy(array2, 0, array3, 40 - array2.Length, array2.Length);
		return array3;
	}

	/// <summary>
	/// Wrong hash or signature lengths return false instead of throwing; only null arguments throw.
	/// </summary>
	public override bool VerifySignature(byte[] rgbHash, byte[] rgbSignature)
	{
		if (rgbHash == null)
		{
			throw new ArgumentNullException(aw.bq(775));
		}
		if (rgbSignature == null)
		{
			throw new ArgumentNullException(aw.bq(796));
		}
		if (rgbHash.Length != 20)
		{
			return false;
		}
		if (rgbSignature.Length != 40)
		{
			return false;
		}
		byte[] array = new byte[20];
		byte[] array2 = new byte[20];
		Array.Copy(rgbSignature, 0, array, 0, 20);
		Array.Copy(rgbSignature, 20, array2, 0, 20);
		umikl r = umikl.kwrhz(array);
		umikl s = umikl.kwrhz(array2);
		// Rejects r or s that is zero or not below Q, tested by a value reduced by Q having to
		// equal itself.
		if (r == (umikl)0 || s == (umikl)0 || r.tseia(subprimeQ) != r || s.tseia(subprimeQ) != s)
		{
			return false;
		}
		umikl hashValue = umikl.kwrhz(rgbHash);
		// DSA check: w = s^-1 mod Q, u1 = H w and u2 = r w, and the signature holds when (G^u1
		// Y^u2 mod P) mod Q equals r.
		umikl w = s.ubclk(subprimeQ);
		umikl u1 = (hashValue * w).tseia(subprimeQ);
		umikl u2 = (r * w).tseia(subprimeQ);
		u1 = generatorG.jxyat(u1, primeP);
		u2 = publicY.jxyat(u2, primeP);
		return (u1 * u2).tseia(primeP).tseia(subprimeQ) == r;
	}

	public byte[] mblbk(byte[] hash)
	{
		return CreateSignature(hash);
	}

	public bool hwopa(byte[] hash, byte[] signature)
	{
		return VerifySignature(hash, signature);
	}

	/// <summary>
	/// Hashes the data and then signs; a hash algorithm not giving 20 bytes makes CreateSignature
	/// throw.
	/// </summary>
	public byte[] wlcmc(byte[] data, HashAlgorithm hashAlgorithm)
	{
		if (data == null)
		{
			throw new ArgumentNullException(aw.bq(23558));
		}
		if (hashAlgorithm == null)
		{
			throw new ArgumentNullException(aw.bq(815));
		}
		byte[] hash = hashAlgorithm.ComputeHash(data);
		return mblbk(hash);
	}

	/// <summary>
	/// Hashes the same way, but a hash of the wrong length makes verification return false rather
	/// than throw.
	/// </summary>
	public bool htspo(byte[] data, HashAlgorithm hashAlgorithm, byte[] signature)
	{
		if (data == null)
		{
			throw new ArgumentNullException(aw.bq(23558));
		}
		if (hashAlgorithm == null)
		{
			throw new ArgumentNullException(aw.bq(815));
		}
		byte[] hash = hashAlgorithm.ComputeHash(data);
		return hwopa(hash, signature);
	}

	/// <summary>
	/// Only SHA-1 with uxdou equal to dodrf.gmcsp is reported as supported.
	/// </summary>
	bool tmiyi.zmhvq(vwccv parameters)
	{
		return parameters.wcnbz switch
		{
			Rebex.Security.Certificates.SignatureHashAlgorithm.SHA1 => parameters.uxdou == dodrf.gmcsp, 
			_ => false, 
		};
	}

	/// <summary>
	/// The parameters are not consulted; the hash is signed as given.
	/// </summary>
	byte[] tmiyi.ezdxh(byte[] hash, vwccv parameters)
	{
		return CreateSignature(hash);
	}

	/// <summary>
	/// Unlike VerifySignature, unsupported parameters throw rather than return false.
	/// </summary>
	bool tmiyi.vdmmr(byte[] hash, byte[] signature, vwccv parameters)
	{
		return parameters.wcnbz switch
		{
			Rebex.Security.Certificates.SignatureHashAlgorithm.SHA1 => parameters.uxdou == dodrf.gmcsp ? VerifySignature(hash, signature) : throw new CryptographicException(aw.bq(810)), 
			_ => throw new CryptographicException(aw.bq(4155)), 
		};
	}

	protected override void Dispose(bool disposing)
	{
	}

	/// <summary>
	/// Returns null unless zutwf.grzpe parses the name as DSA with a size from 512 to 8192 bits and
	/// prdnf.boegs is unset.
	/// </summary>
	internal static wfauv vyahh(string algorithmName)
	{
		if (prdnf.boegs)
		{
			return null;
		}
		if (!zutwf.grzpe(algorithmName, out var algorithm, out var keySize))
		{
			return null;
		}
		if (algorithm != Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.DSA)
		{
			return null;
		}
		if (keySize < 512 || keySize > 8192)
		{
			return null;
		}
		return new DsaKeyFactory();
	}

	/// <summary>
	/// Builds keys by importing parameters into a new instance. The parameterless constructor would
	/// throw under prdnf.boegs, which vyahh checks before creating this factory.
	/// </summary>
	private class DsaKeyFactory : wfauv
	{
		public klewx hbtka(fsuwp privateKey)
		{
			DSAParameters parameters = privateKey.wwwcd();
			ycjew key = new ycjew();
			key.ImportParameters(parameters);
			return key;
		}

		public klewx fimqn(otmpr publicKey)
		{
			DSAParameters parameters = publicKey.npdgv();
			ycjew key = new ycjew();
			key.ImportParameters(parameters);
			return key;
		}

		/// <summary>
		/// Key generation is not supported and always throws.
		/// </summary>
		public klewx wlbcu()
		{
			throw new NotSupportedException(aw.bq(846));
		}
	}
}
