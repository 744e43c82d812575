/*
 * Implements DSA signing and verification on the platform DSA base class, doing the arithmetic
 * with ieygl big integers. Only ImportParameters fills the key fields, and the constructors set
 * just the key size and seed, so signing, verifying and exporting all depend on an earlier import.
 * CreateSignature and VerifySignature work on a 20-byte hash and a 40-byte signature made of r
 * followed by s. The glsun, lihwt, ffldl and xmzuw members and the epqam members all route into
 * those two methods, some after hashing the data or checking the gabak settings. A nested factory,
 * returned by kqxcs, builds instances from kvkcb or ukrbg wrappers by importing their parameters.
 */
using System;
using System.Security.Cryptography;

namespace uvvnq
{
	public class gbmrf : DSA, anohv, epqam, tndnk
	{
		private ieygl primeP;

		private ieygl subprimeQ;

		private ieygl generatorG;

		private ieygl cofactorJ;

		private ieygl publicY;

		private ieygl privateX;

		/// <summary>
		/// Copied in from DSAParameters.Counter on import and copied back out only on a private
		/// export.
		/// </summary>
		private int counter;

		/// <summary>
		/// Set from the constructor argument, then replaced on import, where it is kept only if it
		/// is at least 20 bytes long.
		/// </summary>
		private byte[] seed;

		/// <summary>
		/// Key size bounds in bits, the same range that the constructor, ImportParameters and kqxcs
		/// check as literals.
		/// </summary>
		internal const int wznhl = 512;

		internal const int splut = 8192;

		public override string SignatureAlgorithm
		{
			get
			{
				return ap.bk(362);
			}
		}

		public override string KeyExchangeAlgorithm => null;

		/// <summary>
		/// Built by appending the key size in bits to a fixed prefix string.
		/// </summary>
		string anohv.rvykz => ap.bk(7005) + KeySizeValue;

		Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId anohv.rhoaa => Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.DSA;

		public gbmrf()
			: this(1024, null, p2: false)
		{
		}

		public gbmrf(int p0)
			: this(p0, null, p2: false)
		{
		}

		public gbmrf(int p0, byte[] p1)
			: this(p0, p1, p2: false)
		{
		}

		internal gbmrf(bool p0)
			: this(1024, null, p0)
		{
		}

		/// <summary>
		/// Only the internal bool constructor can pass p2 true, which skips the iomnh.kfrsf check.
		/// The size is checked before anything else is stored except the seed.
		/// </summary>
		private gbmrf(int p0, byte[] p1, bool p2)
		{
			if (!p2 && iomnh.kfrsf)
			{
				throw new CryptographicException(ap.bk(338));
			}
			seed = p1;
			if (p0 < 512 || p0 > 8192)
			{
				throw new ArgumentException(ap.bk(2080), ap.bk(354));
			}
			base.KeySizeValue = p0;
			base.LegalKeySizesValue = new KeySizes[1]
			{
				new KeySizes(512, 8192, 1)
			};
		}

		public override string ToXmlString(bool includePrivateParameters)
		{
			throw new NotSupportedException(ap.bk(396));
		}

		public override void FromXmlString(string xmlString)
		{
			throw new NotSupportedException(ap.bk(396));
		}

		/// <summary>
		/// Adds p1 to a big-endian number, working from the last byte to the first. Any carry out
		/// of the first byte is dropped. Example: {0x01,0xFF} plus 1 gives 0x100, so the last byte
		/// becomes 0x00 with a carry of 1, and the result is {0x02,0x00}.
		/// </summary>
		private static byte[] hzryd(byte[] p0, int p1)
		{
			byte[] array = new byte[p0.Length];
			for (int index = p0.Length - 1; index >= 0; index--)
			{
				p1 += p0[index];
				array[index] = (byte)(p1 & 0xFF);
				p1 >>= 8;
			}
			return array;
		}

		[Obsolete("This method has been deprecated. Please use CryptoHelper.EncodeSignature instead.", false)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		[System.ComponentModel.Browsable(false)]
		public static byte[] eezjp(byte[] p0)
		{
			return iomnh.yscft(p0, Rebex.Security.Certificates.KeyAlgorithm.DSA);
		}

		[Obsolete("This method has been deprecated. Please use CryptoHelper.DecodeSignature instead.", false)]
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public static byte[] azdxd(byte[] p0)
		{
			return iomnh.ltnfg(p0, Rebex.Security.Certificates.KeyAlgorithm.DSA);
		}

		/// <summary>
		/// Requires P, Q and G. G and Y are passed through lfeuo.sqghf with P's byte length and X
		/// with Q's byte length, so their widths follow the domain parameters.
		/// </summary>
		internal static DSAParameters psqxo(DSAParameters p0)
		{
			if (p0.P == null)
			{
				throw new CryptographicException(ap.bk(311));
			}
			if (p0.Q == null)
			{
				throw new CryptographicException(ap.bk(301));
			}
			if (p0.G == null)
			{
				throw new CryptographicException(ap.bk(195));
			}
			int pLength = p0.P.Length;
			int qLength = p0.Q.Length;
			int jLength = (p0.J != null) ? p0.J.Length : 0;
			p0.G = lfeuo.sqghf(p0.G, pLength, pLength, iomnh.raair);
			if (p0.Y != null)
			{
				p0.Y = lfeuo.sqghf(p0.Y, pLength, pLength, iomnh.raair);
			}
			if (p0.X != null)
			{
				p0.X = lfeuo.sqghf(p0.X, qLength, qLength, iomnh.raair);
			}
			if (p0.J != null)
			{
				// Rounds J's length up to a multiple of four, for example 129 bytes to 132.
				p0.J = lfeuo.qbzet(p0.J, (jLength + 3) / 4 * 4);
			}
			return p0;
		}

		public override DSAParameters ExportParameters(bool includePrivateParameters)
		{
			DSAParameters result = default(DSAParameters);
			// P and Y are checked together because import always sets both or neither of them.
			if (primeP == (ieygl)null || publicY == (ieygl)null)
			{
				throw new CryptographicException(ap.bk(249));
			}
			result.P = primeP.keupv(p1: false);
			result.Q = subprimeQ.keupv(p1: false);
			result.G = generatorG.keupv(p1: false);
			result.J = cofactorJ.keupv(p1: false);
			result.Y = publicY.keupv(p1: false);
			if (includePrivateParameters)
			{
				result.Counter = counter;
				if (seed != null)
				{
					result.Seed = (byte[])seed.Clone();
				}
				// X is null after a public-only import.
				result.X = privateX.keupv(p1: false);
			}
			return psqxo(result);
		}

		/// <summary>
		/// P, Q and G are required, plus at least one of Y or X. The key size is re-derived from P
		/// and must fall in 512 to 8192.
		/// </summary>
		public override void ImportParameters(DSAParameters parameters)
		{
			if (parameters.P == null)
			{
				throw new CryptographicException(ap.bk(152));
			}
			if (parameters.Q == null)
			{
				throw new CryptographicException(ap.bk(152));
			}
			if (parameters.G == null)
			{
				throw new CryptographicException(ap.bk(152));
			}
			if (parameters.Y == null && parameters.X == null)
			{
				throw new CryptographicException(ap.bk(152));
			}
			primeP = ieygl.mqpax(parameters.P);
			subprimeQ = ieygl.mqpax(parameters.Q);
			generatorG = ieygl.mqpax(parameters.G);
			counter = parameters.Counter;
			KeySizeValue = primeP.xydrv();
			if (KeySizeValue < 512 || KeySizeValue > 8192)
			{
				throw new CryptographicException(ap.bk(187), KeySizeValue.ToString());
			}
			if (parameters.J == null || parameters.J.Length == 0)
			{
				// A missing J is computed as (P - 1) / Q.
				cofactorJ = (primeP - (ieygl)1) / subprimeQ;
			}
			else
			{
				cofactorJ = ieygl.mqpax(parameters.J);
			}
			if (parameters.X == null || parameters.X.Length == 0)
			{
				privateX = null;
			}
			else
			{
				privateX = ieygl.mqpax(parameters.X);
			}
			if (parameters.Seed != null && parameters.Seed.Length >= 20)
			{
				seed = (byte[])parameters.Seed.Clone();
			}
			else
			{
				seed = null;
			}
			// Without Y, the public value is derived from G, X and P through sxliq, the same call
			// the signing code uses for its powers of G.
			if (parameters.Y == null)
			{
				publicY = generatorG.sxliq(privateX, primeP);
			}
			else
			{
				publicY = ieygl.mqpax(parameters.Y);
			}
		}

		/// <summary>
		/// Returns only Y's bytes and throws if no key has been imported.
		/// </summary>
		internal byte[] qihva()
		{
			if (publicY == (ieygl)null)
			{
				throw new CryptographicException(ap.bk(249));
			}
			return publicY.keupv(p1: false);
		}

		CspParameters tndnk.dplqr()
		{
			return null;
		}

		kvkcb tndnk.plbqf()
		{
			return new kvkcb(ExportParameters(includePrivateParameters: false));
		}

		ukrbg tndnk.iivak(bool p0)
		{
			return new ukrbg(ExportParameters(includePrivateParameters: true));
		}

		/// <summary>
		/// Draws a fresh random k for each call, sets r to (G^k mod P) mod Q and s to k^-1 (hash +
		/// X*r) mod Q. Each value is right-aligned into its own 20-byte half of the result.
		/// </summary>
		public override byte[] CreateSignature(byte[] rgbHash)
		{
			if (rgbHash == null)
			{
				throw new ArgumentNullException(ap.bk(83));
			}
			if (rgbHash.Length != 20)
			{
				throw new ArgumentException(ap.bk(91));
			}
			ieygl hash = ieygl.mqpax(rgbHash);
			ieygl k = ieygl.ujghz((ieygl)1, subprimeQ - ieygl.lajpx);
			ieygl r = generatorG.sxliq(k, primeP).utrbh(subprimeQ);
			ieygl s = (k.efwyr(subprimeQ) * (hash + privateX * r)).utrbh(subprimeQ);
			byte[] rBytes = r.keupv(p1: false);
			byte[] sBytes = s.keupv(p1: false);
			byte[] signature = new byte[40];
			// A shorter value keeps leading zeros. For example, a 19-byte r is copied in at offset
			// 1.
			Array.Copy(rBytes, 0, signature, 20 - rBytes.Length, rBytes.Length);
			Array.Copy(sBytes, 0, signature, 40 - sBytes.Length, sBytes.Length);
			return signature;
		}

		/// <summary>
		/// Null arguments throw, but wrong lengths simply return false.
		/// </summary>
		public override bool VerifySignature(byte[] rgbHash, byte[] rgbSignature)
		{
			if (rgbHash == null)
			{
				throw new ArgumentNullException(ap.bk(83));
			}
			if (rgbSignature == null)
			{
				throw new ArgumentNullException(ap.bk(76));
			}
			if (rgbHash.Length != 20)
			{
				return false;
			}
			if (rgbSignature.Length != 40)
			{
				return false;
			}
			byte[] rBytes = new byte[20];
			byte[] sBytes = new byte[20];
			Array.Copy(rgbSignature, 0, rBytes, 0, 20);
			Array.Copy(rgbSignature, 20, sBytes, 0, 20);
			ieygl r = ieygl.mqpax(rBytes);
			ieygl s = ieygl.mqpax(sBytes);
			// Rejects r or s that is zero or not already smaller than Q, because reducing such a
			// value mod Q would change it.
			if (r == (ieygl)0 || s == (ieygl)0
				|| r.utrbh(subprimeQ) != r || s.utrbh(subprimeQ) != s)
			{
				return false;
			}
			ieygl hash = ieygl.mqpax(rgbHash);
			ieygl w = s.efwyr(subprimeQ);
			ieygl u1 = (hash * w).utrbh(subprimeQ);
			ieygl u2 = (r * w).utrbh(subprimeQ);
			u1 = generatorG.sxliq(u1, primeP);
			u2 = publicY.sxliq(u2, primeP);
			// The standard DSA check: (G^(hash*w) * Y^(r*w) mod P) mod Q must equal r, where w is
			// the inverse of s mod Q.
			return (u1 * u2).utrbh(primeP).utrbh(subprimeQ) == r;
		}

		public byte[] glsun(byte[] p0)
		{
			return CreateSignature(p0);
		}

		public bool lihwt(byte[] p0, byte[] p1)
		{
			return VerifySignature(p0, p1);
		}

		/// <summary>
		/// Hashes p0 with p1 and signs the digest. CreateSignature throws unless the digest is 20
		/// bytes long.
		/// </summary>
		public byte[] ffldl(byte[] p0, HashAlgorithm p1)
		{
			if (p0 == null)
			{
				throw new ArgumentNullException(ap.bk(23836));
			}
			if (p1 == null)
			{
				throw new ArgumentNullException(ap.bk(123));
			}
			byte[] hash = p1.ComputeHash(p0);
			return glsun(hash);
		}

		/// <summary>
		/// A digest that is not 20 bytes long makes the verification return false rather than
		/// throw.
		/// </summary>
		public bool xmzuw(byte[] p0, HashAlgorithm p1, byte[] p2)
		{
			if (p0 == null)
			{
				throw new ArgumentNullException(ap.bk(23836));
			}
			if (p1 == null)
			{
				throw new ArgumentNullException(ap.bk(123));
			}
			byte[] hash = p1.ComputeHash(p0);
			return lihwt(hash, p2);
		}

		/// <summary>
		/// Accepts only SHA1 with zibiv equal to qytum.treqg.
		/// </summary>
		bool epqam.dnalb(gabak p0)
		{
			if (p0.bzxni != Rebex.Security.Certificates.SignatureHashAlgorithm.SHA1)
			{
				return false;
			}
			if (p0.zibiv != qytum.treqg)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// The gabak argument is ignored; the digest is signed as given.
		/// </summary>
		byte[] epqam.zlfcd(byte[] p0, gabak p1)
		{
			return CreateSignature(p0);
		}

		/// <summary>
		/// Runs the same checks as dnalb but throws instead of returning false.
		/// </summary>
		bool epqam.arwoq(byte[] p0, byte[] p1, gabak p2)
		{
			if (p2.bzxni != Rebex.Security.Certificates.SignatureHashAlgorithm.SHA1)
			{
				throw new CryptographicException(ap.bk(4463));
			}
			if (p2.zibiv != qytum.treqg)
			{
				throw new CryptographicException(ap.bk(126));
			}
			return VerifySignature(p0, p1);
		}

		protected override void Dispose(bool disposing)
		{
		}

		/// <summary>
		/// Returns null rather than throwing when the kfrsf flag is set, when the string does not
		/// parse, when the algorithm is not DSA, or when the size is outside 512 to 8192.
		/// </summary>
		internal static gvsrm kqxcs(string p0)
		{
			if (iomnh.kfrsf)
			{
				return null;
			}
			if (!qrqwq.qravr(p0, out var algorithm, out var keySize))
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
		/// Each method builds a new default instance and overwrites its key through
		/// ImportParameters.
		/// </summary>
		private class DsaKeyFactory : gvsrm
		{
			public anohv sxiuk(ukrbg p0)
			{
				DSAParameters parameters = p0.ldhzs();
				gbmrf key = new gbmrf();
				key.ImportParameters(parameters);
				return key;
			}

			public anohv wvano(kvkcb p0)
			{
				DSAParameters parameters = p0.kanuj();
				gbmrf key = new gbmrf();
				key.ImportParameters(parameters);
				return key;
			}

			/// <summary>
			/// Key generation is not supported and always throws.
			/// </summary>
			public anohv utucr()
			{
				throw new NotSupportedException(ap.bk(26));
			}
		}
	}
}
