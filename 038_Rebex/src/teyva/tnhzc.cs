using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;
using System;
using System.ComponentModel;
using System.Security.Cryptography;

namespace teyva
{
	/// <summary>
	/// Represents a managed implementation of the Digital Signature Algorithm (DSA).
	/// </summary>
	public class tnhzc : DSA, rkfwq, qdyjl, wyxhy
	{
		private jmref prime;

		private jmref subprime;

		private jmref generator;

		private jmref cofactor;

		private int counter;

		private byte[] seedValue;

		private jmref privateKey;

		private jmref publicKey;

		internal const int pcopo = 512;

		internal const int ikewi = 8192;

		/// <summary>
		/// Initializes a new instance of the <see cref="T:Rebex.Security.Cryptography.DSAEx" /> class with the default key size (1024 bits).
		/// </summary>
		public tnhzc()
			: this(1024, null, useHardwareAccelerator: false)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="T:Rebex.Security.Cryptography.DSAEx" /> class with the specified key size (in bits).
		/// </summary>
		/// <param name="keySize">The key length in bits.</param>
		public tnhzc(int keySize)
			: this(keySize, null, useHardwareAccelerator: false)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="T:Rebex.Security.Cryptography.DSAEx" /> class with the specified key size and seed.
		/// </summary>
		/// <param name="keySize">The key length in bits.</param>
		/// <param name="seed">A seed used to generate the initial pair of random prime numbers.</param>
		public tnhzc(int keySize, byte[] seed)
			: this(keySize, seed, useHardwareAccelerator: false)
		{
		}

		internal tnhzc(bool useHardwareAccelerator)
			: this(1024, null, useHardwareAccelerator)
		{
		}

		private tnhzc(int keySize, byte[] seed, bool useHardwareAccelerator)
		{
			// Only the hardware-accelerated path may build an instance while vtaxd.attal is set;
			// the public constructors always pass false and so throw in that mode.
			if (!useHardwareAccelerator && vtaxd.attal)
			{
				throw new CryptographicException(aw.bq(148));
			}
			seedValue = seed;
			// Key sizes from 512 to 8192 bits are accepted, with any step size; the same range is
			// later checked again on import and in the key factory.
			if (keySize < pcopo || keySize > ikewi)
			{
				throw new ArgumentException(aw.bq(2566), aw.bq(324));
			}
			KeySizeValue = keySize;
			LegalKeySizesValue = new KeySizes[1]
			{
				new KeySizes(pcopo, ikewi, 1)
			};
		}

		/// <summary>
		/// Gets a string representing the signature algorithm name.
		/// </summary>
		/// <returns>The string "DSA".</returns>
		public override string SignatureAlgorithm => aw.bq(332);

		/// <summary>
		/// Gets the name of the key exchange algorithm. Not supported for DSA.
		/// </summary>
		/// <returns>Always <b>null</b>.</returns>
		public override string KeyExchangeAlgorithm => null;

		/// <summary>
		/// Not supported. Will always throw exception.
		/// </summary>
		public override string ToXmlString(bool includePrivateParameters)
		{
			throw new NotSupportedException(aw.bq(242));
		}

		/// <summary>
		/// Not supported. Will always throw exception.
		/// </summary>
		public override void FromXmlString(string xmlString)
		{
			throw new NotSupportedException(aw.bq(242));
		}

		/// <summary>
		/// Gets the algorithm name.
		/// </summary>
		string rkfwq.yytqy => aw.bq(6813) + KeySizeValue;

		/// <summary>
		/// Specifies which key algorithm the implementation uses.
		/// </summary>
		AsymmetricKeyAlgorithmId rkfwq.pzxae => AsymmetricKeyAlgorithmId.DSA;

		private static byte[] AddToBigEndian(byte[] value, int addend)
		{
			byte[] array = new byte[value.Length];
			// Walks from the least significant byte, carrying the overflow upward. For example,
			// {0x00, 0xFF} plus 1 gives {0x01, 0x00}. A carry out of the top byte is dropped, so
			// {0xFF} plus 1 wraps to {0x00}.
			for (int num = value.Length - 1; num >= 0; num--)
			{
				addend += value[num];
				array[num] = (byte)(addend & 0xFF);
				addend >>= 8;
			}
			return array;
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Obsolete("This method has been deprecated. Please use CryptoHelper.EncodeSignature instead.", false)]
		public static byte[] rjdmi(byte[] signature)
		{
			return vtaxd.jopkc(signature, KeyAlgorithm.DSA);
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Obsolete("This method has been deprecated. Please use CryptoHelper.DecodeSignature instead.", false)]
		public static byte[] qgacv(byte[] signature)
		{
			return vtaxd.hzrbw(signature, KeyAlgorithm.DSA);
		}

		internal static DSAParameters qjekg(DSAParameters parameters)
		{
			if (parameters.P == null)
			{
				throw new CryptographicException(aw.bq(379));
			}
			if (parameters.Q == null)
			{
				throw new CryptographicException(aw.bq(269));
			}
			if (parameters.G == null)
			{
				throw new CryptographicException(aw.bq(295));
			}
			int num = parameters.P.Length;
			int num2 = parameters.Q.Length;
			int num3 = parameters.J != null ? parameters.J.Length : 0;
			// G and Y are brought to the byte length of P, and X to the byte length of Q, so that
			// exported values have fixed widths.
			parameters.G = hwizm.ysnqp(parameters.G, num, num, vtaxd.gosdx);
			if (parameters.Y != null)
			{
				parameters.Y = hwizm.ysnqp(parameters.Y, num, num, vtaxd.gosdx);
			}
			if (parameters.X != null)
			{
				parameters.X = hwizm.ysnqp(parameters.X, num2, num2, vtaxd.gosdx);
			}
			if (parameters.J != null)
			{
				// (n + 3 | 3) - 3 rounds n up to a multiple of 4. For example, n = 5 gives (8 | 3)
				// - 3 = 8, and n = 4 gives (7 | 3) - 3 = 4.
				parameters.J = hwizm.vurpt(parameters.J, (num3 + 3 | 3) - 3);
			}
			return parameters;
		}

		/// <summary>
		/// Exports the DSA parameters.
		/// </summary>
		/// <param name="includePrivateParameters"><b>true</b> to include private parameters in the export; <b>false</b> to include only public parameters.</param>
		/// <returns>
		/// The parameters for the Digital Signature Algorithm (DSA).
		/// </returns>
		public override DSAParameters ExportParameters(bool includePrivateParameters)
		{
			// A key is present only after an import has set P and Y; until then, export fails.
			if (prime == null)
			{
				throw new CryptographicException(aw.bq(313));
			}
			if (publicKey == null)
			{
				throw new CryptographicException(aw.bq(313));
			}
			DSAParameters parameters = default(DSAParameters);
			parameters.P = prime.vgxce(zeroFillFirstByte: false);
			parameters.Q = subprime.vgxce(zeroFillFirstByte: false);
			parameters.G = generator.vgxce(zeroFillFirstByte: false);
			parameters.J = cofactor.vgxce(zeroFillFirstByte: false);
			parameters.Y = publicKey.vgxce(zeroFillFirstByte: false);
			if (includePrivateParameters)
			{
				parameters.Counter = counter;
				if (seedValue != null)
				{
					parameters.Seed = (byte[])seedValue.Clone();
				}
				parameters.X = privateKey.vgxce(zeroFillFirstByte: false);
			}
			// Fields are written unpadded and then normalized to fixed widths by qjekg.
			return qjekg(parameters);
		}

		/// <summary>
		/// Imports previously exported parameters.
		/// </summary>
		/// <param name="parameters">Parameters to be imported.</param>
		public override void ImportParameters(DSAParameters parameters)
		{
			if (parameters.P == null)
			{
				throw new CryptographicException(aw.bq(478));
			}
			if (parameters.Q == null)
			{
				throw new CryptographicException(aw.bq(478));
			}
			if (parameters.G == null)
			{
				throw new CryptographicException(aw.bq(478));
			}
			// Either Y or X is enough; when Y is missing it is derived from X below.
			if (parameters.Y == null && parameters.X == null)
			{
				throw new CryptographicException(aw.bq(478));
			}
			prime = jmref.iepoq(parameters.P);
			subprime = jmref.iepoq(parameters.Q);
			generator = jmref.iepoq(parameters.G);
			counter = parameters.Counter;
			// The key size is taken from the bit length of the imported P, not from the
			// constructor argument.
			KeySizeValue = prime.jouly();
			if (KeySizeValue < pcopo || KeySizeValue > ikewi)
			{
				throw new CryptographicException(aw.bq(511), KeySizeValue.ToString());
			}
			if (parameters.J == null || parameters.J.Length == 0)
			{
				// When J is missing, the cofactor is computed as (P - 1) / Q.
				cofactor = (prime - (jmref)1) / subprime;
			}
			else
			{
				cofactor = jmref.iepoq(parameters.J);
			}
			if (parameters.X == null || parameters.X.Length == 0)
			{
				privateKey = null;
			}
			else
			{
				privateKey = jmref.iepoq(parameters.X);
			}
			// A seed shorter than 20 bytes is discarded rather than kept.
			if (parameters.Seed != null && parameters.Seed.Length >= 20)
			{
				seedValue = (byte[])parameters.Seed.Clone();
			}
			else
			{
				seedValue = null;
			}
			if (parameters.Y != null)
			{
				publicKey = jmref.iepoq(parameters.Y);
			}
			else
			{
				// Y = G^X mod P. This relies on privateKey having been set just above, so X must
				// be imported before this step.
				publicKey = generator.zwwuv(privateKey, prime);
			}
		}

		internal byte[] lbtlx()
		{
			if (publicKey == null)
			{
				throw new CryptographicException(aw.bq(313));
			}
			return publicKey.vgxce(zeroFillFirstByte: false);
		}

		CspParameters wyxhy.gfubr()
		{
			return null;
		}

		vxzri wyxhy.tfsiy()
		{
			return new vxzri(ExportParameters(includePrivateParameters: false));
		}

		/// <summary>
		/// The argument is ignored; private parameters are always exported.
		/// </summary>
		bthek wyxhy.lzalo(bool includePrivateParameters)
		{
			return new bthek(ExportParameters(includePrivateParameters: true));
		}

		/// <summary>
		/// Creates a DSA signature for the given hash.
		/// </summary>
		/// <param name="rgbHash">The hash to be signed.</param>
		public override byte[] CreateSignature(byte[] rgbHash)
		{
			if (rgbHash == null)
			{
				throw new ArgumentNullException(aw.bq(407));
			}
			// Only 20-byte hashes are accepted, which limits signing to SHA-1-sized digests.
			if (rgbHash.Length != 20)
			{
				throw new ArgumentException(aw.bq(415));
			}
			jmref jmref2 = jmref.iepoq(rgbHash);
			// The per-signature random k is taken in the range from 1 to Q minus the kqxlm offset.
			jmref jmref3 = jmref.lexcx((jmref)1, subprime - jmref.kqxlm);
			// r = (G^k mod P) mod Q.
			jmref jmref4 = generator.zwwuv(jmref3, prime).yaymu(subprime);
			// s = k^-1 * (H + X*r) mod Q.
			jmref jmref5 = (jmref3.djbuy(subprime) * (jmref2 + privateKey * jmref4)).yaymu(subprime);
			byte[] array = jmref4.vgxce(zeroFillFirstByte: false);
			byte[] array2 = jmref5.vgxce(zeroFillFirstByte: false);
			// The signature is r followed by s, each right-aligned in 20 bytes with leading zeros;
			// a shorter value such as a 19-byte r starts at offset 1.
			byte[] array3 = new byte[40];
			Array.Copy(array, 0, array3, 20 - array.Length, array.Length);
			Array.Copy(array2, 0, array3, 40 - array2.Length, array2.Length);
			return array3;
		}

		/// <summary>
		/// Verifies the specified signature data by comparing it to the signature computed for the <paramref name="rgbHash" /> of data using DSA.
		/// </summary>
		/// <param name="rgbHash">The data that was signed.</param>
		/// <param name="rgbSignature">The signature data to be verified.</param>
		/// <returns><b>true</b> if the signature can be verified; otherwise, <b>false</b>.</returns>
		public override bool VerifySignature(byte[] rgbHash, byte[] rgbSignature)
		{
			if (rgbHash == null)
			{
				throw new ArgumentNullException(aw.bq(407));
			}
			if (rgbSignature == null)
			{
				throw new ArgumentNullException(aw.bq(434));
			}
			// Bad lengths return false instead of throwing, so a malformed signature simply counts
			// as not verified.
			if (rgbHash.Length != 20 || rgbSignature.Length != 40)
			{
				return false;
			}
			byte[] array = new byte[20];
			byte[] array2 = new byte[20];
			Array.Copy(rgbSignature, 0, array, 0, 20);
			Array.Copy(rgbSignature, 20, array2, 0, 20);
			jmref jmref2 = jmref.iepoq(array);
			jmref jmref3 = jmref.iepoq(array2);
			if (jmref2 == (jmref)0 || jmref3 == (jmref)0
				|| jmref2.yaymu(subprime) != jmref2 || jmref3.yaymu(subprime) != jmref3)
			{
				return false;
			}
			jmref jmref4 = jmref.iepoq(rgbHash);
			// w = s^-1 mod Q, u1 = H*w mod Q, u2 = r*w mod Q. The signature is valid when ((G^u1 *
			// Y^u2) mod P) mod Q equals r.
			jmref jmref5 = jmref3.djbuy(subprime);
			jmref jmref6 = (jmref4 * jmref5).yaymu(subprime);
			jmref jmref7 = (jmref2 * jmref5).yaymu(subprime);
			jmref6 = generator.zwwuv(jmref6, prime);
			jmref7 = publicKey.zwwuv(jmref7, prime);
			return (jmref6 * jmref7).yaymu(prime).yaymu(subprime) == jmref2;
		}

		/// <summary>
		/// Creates a DSA signature for the specified hash value.
		/// </summary>
		/// <param name="buffer">The hash value to be signed.</param>
		public byte[] mgmyz(byte[] buffer)
		{
			return CreateSignature(buffer);
		}

		/// <summary>
		/// Verifies the specified DSA signature against the specified hash value.
		/// </summary>
		public bool trzah(byte[] buffer, byte[] signature)
		{
			return VerifySignature(buffer, signature);
		}

		/// <summary>
		/// Computes the hash value of the specified byte array using the specified hash algorithm and creates a DSA signature from the hash value.
		/// </summary>
		/// <param name="buffer">The data whose hash is to be computed and signed.</param>
		/// <param name="hashAlgorithm">An instance of a member class of <see cref="T:Rebex.Security.Cryptography.HashAlgorithm" />, or a derived class, used to compute the hash of the data.</param>
		public byte[] rpejt(byte[] buffer, HashAlgorithm hashAlgorithm)
		{
			if (buffer == null)
			{
				throw new ArgumentNullException(aw.bq(23700));
			}
			if (hashAlgorithm == null)
			{
				throw new ArgumentNullException(aw.bq(447));
			}
			byte[] rgbHash = hashAlgorithm.ComputeHash(buffer);
			return mgmyz(rgbHash);
		}

		/// <summary>
		/// Computes the hash value of the specified byte array and verifies the specified DSA signature from the computed hash value.
		/// </summary>
		/// <param name="buffer">The data whose hash is to be computed and used for verification.</param>
		/// <param name="hashAlgorithm">An instance of a member class of <see cref="T:Rebex.Security.Cryptography.HashAlgorithm" />, or a derived class, used to compute the hash of the data.</param>
		/// <param name="signature">The DSA signature to be verified.</param>
		public bool eaitq(byte[] buffer, HashAlgorithm hashAlgorithm, byte[] signature)
		{
			if (buffer == null)
			{
				throw new ArgumentNullException(aw.bq(23700));
			}
			if (hashAlgorithm == null)
			{
				throw new ArgumentNullException(aw.bq(447));
			}
			byte[] rgbHash = hashAlgorithm.ComputeHash(buffer);
			return trzah(rgbHash, signature);
		}

		/// <summary>
		/// Determines whether the specified signature options are supported.
		/// </summary>
		bool qdyjl.othmz(ghipg options)
		{
			if (options.zsxjr != SignatureHashAlgorithm.SHA1)
			{
				return false;
			}
			// Only SHA-1 with the azkkp encoding is supported. The verify path below throws for
			// other options, while this check returns false.
			if (options.ezosx != kiacq.azkkp)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Computes the DSA signature for the specified hash value.
		/// </summary>
		byte[] qdyjl.wkmho(byte[] buffer, ghipg options)
		{
			// The options are not checked here, unlike in opapj.
			return CreateSignature(buffer);
		}

		/// <summary>
		/// Verifies the specified DSA signature against the specified hash value.
		/// </summary>
		bool qdyjl.opapj(byte[] buffer, byte[] signature, ghipg options)
		{
			if (options.zsxjr != SignatureHashAlgorithm.SHA1)
			{
				throw new CryptographicException(aw.bq(4435));
			}
			if (options.ezosx != kiacq.azkkp)
			{
				throw new CryptographicException(aw.bq(576));
			}
			return VerifySignature(buffer, signature);
		}

		/// <summary>
		/// Releases the unmanaged resources used by the <see cref="T:Rebex.Security.Cryptography.DSAEx" /> and optionally releases the managed resources.
		/// </summary>
		/// <param name="disposing">Indicates whether managed resources should be released.</param>
		protected override void Dispose(bool disposing)
		{
		}

		internal static wbzxc fnvhu(string algorithmName)
		{
			// No key factory is returned while vtaxd.attal is set, or when the name does not parse
			// to a DSA algorithm with a size in the allowed range.
			if (!vtaxd.attal)
			{
				AsymmetricKeyAlgorithmId algo;
				int num;
				if (!vpfzj.saiyp(algorithmName, out algo, out num))
				{
					return null;
				}
				if (algo != AsymmetricKeyAlgorithmId.DSA)
				{
					return null;
				}
				if (num < pcopo)
				{
					return null;
				}
				if (num > ikewi)
				{
					return null;
				}
				return new DsaKeyFactory();
			}
			return null;
		}

		private class DsaKeyFactory : wbzxc
		{
			public rkfwq yeuzd(bthek privateKey)
			{
				DSAParameters parameters = privateKey.aepnw();
				tnhzc dsa = new tnhzc();
				dsa.ImportParameters(parameters);
				return dsa;
			}

			public rkfwq peqpa(vxzri publicKey)
			{
				DSAParameters parameters = publicKey.shwzi();
				tnhzc dsa = new tnhzc();
				dsa.ImportParameters(parameters);
				return dsa;
			}

			public rkfwq ygnit()
			{
				// Generating new keys is not supported by this factory.
				throw new NotSupportedException(aw.bq(604));
			}
		}
	}
}
