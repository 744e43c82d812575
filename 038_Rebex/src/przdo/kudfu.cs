/*
 * Describes a hash by algorithm id, key mode and optional key, and builds matching HashAlgorithm
 * or lhecm instances. Bit 65536 of an incoming id is a flag that allows unsafe algorithms; the low
 * 16 bits are the algorithm itself. When nlgdm.xmtxv is set, SHA224, MD4, MD5 and id 9 are refused
 * unless that flag is present. adepe picks a platform class where one applies and otherwise a
 * managed one. frtwl adds HMAC on top, using platform HMAC classes or wrapping the plain hash in
 * vqrda. eqnbb, nrkem and the static ambuj/avtsp then feed data through the resulting lhecm in one
 * pass.
 */
using System;
using System.Security.Cryptography;
using Rebex.Security.Cryptography;
using HashAlgorithm = System.Security.Cryptography.HashAlgorithm;
using MD5SHA1 = tzguv.MD5SHA1;

namespace przdo
{
	public class kudfu : IDisposable
	{
		internal const int iqlle = 65536;

		private HashingAlgorithmId algorithm;

		private bool allowUnsafe;

		private HashingAlgorithmKeyMode mode;

		private byte[] key;

		public HashingAlgorithmId mcinu => algorithm;

		/// <summary>
		/// Digest size in bits, for example 384 for SHA384. An id with no known size, such as 9,
		/// falls back to 32 bytes and gives 256.
		/// </summary>
		public int upafs => 8 * xyodn(algorithm).GetValueOrDefault(32);

		public byte[] lvigk()
		{
			// Returns the stored array itself, unlike bivhf which stores a clone, so changes made
			// by the caller reach the stored key.
			return key;
		}

		public void bivhf(byte[] value)
		{
			if (value == null)
			{
				key = null;
				return;
			}
			key = (byte[])value.Clone();
		}

		public HashingAlgorithmKeyMode paeqs
		{
			get
			{
				return mode;
			}
			set
			{
				// The cast to uint turns negative values into large ones, so only 0 and 1 pass.
				if ((uint)(int)value > 1u)
				{
					throw khwxb.sirmd(bg.ck(22062), value, bg.ck(14026));
				}
				mode = value;
			}
		}

		public kudfu(HashingAlgorithmId id)
		{
			// Example: SHA256 | 65536 gives allowUnsafe true and algorithm SHA256. wavyl then
			// throws for an unknown id, or for a restricted one without the flag.
			allowUnsafe = (id & (HashingAlgorithmId)iqlle) != 0;
			algorithm = id & (HashingAlgorithmId)65535;
			wavyl(algorithm, allowUnsafe);
		}

		/// <summary>
		/// Folds the bool into the flag bit so that both constructors share one parsing path.
		/// </summary>
		internal kudfu(HashingAlgorithmId id, bool allowUnsafe)
			: this((!allowUnsafe) ? id : (id | (HashingAlgorithmId)iqlle))
		{
		}

		internal static void wavyl(HashingAlgorithmId algorithm, bool allowUnsafe)
		{
			switch (algorithm)
			{
			case HashingAlgorithmId.SHA1:
			case HashingAlgorithmId.SHA256:
			case HashingAlgorithmId.SHA384:
			case HashingAlgorithmId.SHA512:
				return;
			case HashingAlgorithmId.SHA224:
			case HashingAlgorithmId.MD4:
			case HashingAlgorithmId.MD5:
			case (HashingAlgorithmId)9:
				// These four are accepted only when nlgdm.xmtxv is off or unsafe algorithms are
				// explicitly allowed.
				if (nlgdm.xmtxv && !allowUnsafe)
				{
					throw new CryptographicException(bg.ck(14076) + algorithm.ToString() + bg.ck(14056));
				}
				return;
			default:
				throw new CryptographicException(bg.ck(7439));
			}
		}

		/// <summary>
		/// Applies the same rules as wavyl but returns false instead of throwing, reading the flag
		/// bit from the id itself.
		/// </summary>
		public static bool seidc(HashingAlgorithmId algorithm)
		{
			bool allowUnsafe = (algorithm & (HashingAlgorithmId)iqlle) != 0;
			algorithm &= (HashingAlgorithmId)65535;
			bool restricted = nlgdm.xmtxv;
			switch (algorithm)
			{
			case HashingAlgorithmId.SHA224:
			case HashingAlgorithmId.MD4:
			case HashingAlgorithmId.MD5:
			case (HashingAlgorithmId)9:
				return !restricted || allowUnsafe;
			case HashingAlgorithmId.SHA1:
			case HashingAlgorithmId.SHA256:
			case HashingAlgorithmId.SHA384:
			case HashingAlgorithmId.SHA512:
				return true;
			default:
				return false;
			}
		}

		internal static bool mqjbp(HashingAlgorithmId algorithm, bool allowUnsafe)
		{
			if (allowUnsafe)
			{
				algorithm |= (HashingAlgorithmId)iqlle;
			}
			return seidc(algorithm);
		}

		internal static int? xyodn(HashingAlgorithmId algorithm)
		{
			// Digest length in bytes. Id 9 and unknown ids return null.
			switch (algorithm)
			{
			case HashingAlgorithmId.MD4:
			case HashingAlgorithmId.MD5:
				return 16;
			case HashingAlgorithmId.SHA1:
				return 20;
			case HashingAlgorithmId.SHA224:
				return 28;
			case HashingAlgorithmId.SHA256:
				return 32;
			case HashingAlgorithmId.SHA384:
				return 48;
			case HashingAlgorithmId.SHA512:
				return 64;
			default:
				return null;
			}
		}

		/// <summary>
		/// Returns the platform SHA-2 when it exists; if the platform throws
		/// PlatformNotSupportedException it falls back to the managed DigestHashAlgorithm, except in restricted
		/// mode without unsafe, which throws.
		/// </summary>
		private static HashAlgorithm CreatePlatformSha2(HashingAlgorithmId algorithm, bool allowUnsafe)
		{
			bool unsupported = false;
			try
			{
				switch (algorithm)
				{
				case HashingAlgorithmId.SHA256:
					return SHA256.Create();
				case HashingAlgorithmId.SHA384:
					return SHA384.Create();
				case HashingAlgorithmId.SHA512:
					return SHA512.Create();
				}
			}
			catch (PlatformNotSupportedException)
			{
				unsupported = true;
			}
			// This check is reached only when the platform call threw or the id is not a SHA-2
			// size. A successful platform object has already been returned.
			if (!allowUnsafe && nlgdm.xmtxv)
			{
				throw new CryptographicException(bg.ck(13963) + algorithm.ToString() + bg.ck(14011));
			}
			if (unsupported)
			{
				return new DigestHashAlgorithm(algorithm);
			}
			return null;
		}

		public HashAlgorithm okztr()
		{
			return frtwl(allowRandomKey: true);
		}

		/// <summary>
		/// Mode None gives a plain hash and rejects a key; mode HMAC gives an HMAC, with a random key
		/// from the platform class only when allowRandomKey is set.
		/// </summary>
		internal HashAlgorithm frtwl(bool allowRandomKey)
		{
			if (mode == default(HashingAlgorithmKeyMode))
			{
				if (key != null)
				{
					throw new CryptographicException(bg.ck(14169));
				}
				return adepe(algorithm, allowUnsafe);
			}
			if (mode != HashingAlgorithmKeyMode.HMAC)
			{
				throw new CryptographicException(bg.ck(14201));
			}
			bool hasKey = key != null;
			if (!hasKey && !allowRandomKey)
			{
				throw new CryptographicException(bg.ck(14187));
			}
			// The parameterless .NET HMAC constructors generate a random key. Under
			// nlgdm.AllowOnlyFipsAlgorithms, and for SHA384/SHA512 also under xrpcj.zzkvt, the
			// platform HMAC is skipped and the null result falls through to vqrda.
			HashAlgorithm hashAlgorithm = algorithm switch
			{
				HashingAlgorithmId.SHA1 => hasKey ? new HMACSHA1(key) : new HMACSHA1(), 
				HashingAlgorithmId.SHA256 => (!nlgdm.AllowOnlyFipsAlgorithms) ? (hasKey ? ((HashAlgorithm)new HMACSHA256(key)) : ((HashAlgorithm)new HMACSHA256())) : null, 
				HashingAlgorithmId.SHA384 => (!nlgdm.AllowOnlyFipsAlgorithms && !xrpcj.zzkvt) ? (hasKey ? ((HashAlgorithm)new HMACSHA384(key)) : ((HashAlgorithm)new HMACSHA384())) : null, 
				HashingAlgorithmId.SHA512 => nlgdm.AllowOnlyFipsAlgorithms ? null : (xrpcj.zzkvt ? null : (hasKey ? ((HashAlgorithm)new HMACSHA512(key)) : ((HashAlgorithm)new HMACSHA512()))), 
				HashingAlgorithmId.MD5 => nlgdm.AllowOnlyFipsAlgorithms ? null : (hasKey ? ((HashAlgorithm)new HMACMD5(key)) : ((HashAlgorithm)new HMACMD5())), 
				_ => null, 
			};
			if (hashAlgorithm == null)
			{
				hashAlgorithm = new vqrda(adepe(algorithm, allowUnsafe), key);
			}
			return hashAlgorithm;
		}

		public lhecm eqnbb()
		{
			// allowRandomKey is false here, so HMAC mode fails without a key instead of producing
			// a digest under a key no caller knows.
			HashAlgorithm hashAlgorithm = frtwl(allowRandomKey: false);
			lhecm hash = hashAlgorithm as lhecm;
			if (hash == null)
			{
				hash = hrshb(hashAlgorithm);
			}
			return hash;
		}

		internal static HashAlgorithm adepe(HashingAlgorithmId algorithm, bool allowUnsafe)
		{
			HashAlgorithm hashAlgorithm = null;
			// Only SHA1 and the three SHA-2 sizes try platform classes. For SHA-2,
			// CreatePlatformSha2 either returns an object or throws, so those ids never reach the
			// code below.
			if (algorithm == HashingAlgorithmId.SHA1)
			{
				hashAlgorithm = SHA1.Create();
			}
			else if (algorithm == HashingAlgorithmId.SHA256 || algorithm == HashingAlgorithmId.SHA384 || algorithm == HashingAlgorithmId.SHA512)
			{
				hashAlgorithm = CreatePlatformSha2(algorithm, allowUnsafe);
			}
			if (hashAlgorithm != null)
			{
				return hashAlgorithm;
			}
			// In restricted mode every remaining id needs allowUnsafe. MD4 and MD5 then get
			// managed classes built with true, and id 9 falls through to the switch below.
			if (nlgdm.xmtxv)
			{
				if (!allowUnsafe)
				{
					throw new CryptographicException(bg.ck(14076) + algorithm.ToString() + bg.ck(14056));
				}
				switch (algorithm)
				{
				case HashingAlgorithmId.MD4:
					return new neyld(true);
				case HashingAlgorithmId.MD5:
					return new svieq(true);
				case HashingAlgorithmId.SHA224:
					return new DigestHashAlgorithm(algorithm);
				}
			}
			switch (algorithm)
			{
			case HashingAlgorithmId.SHA224:
				return new DigestHashAlgorithm(algorithm);
			case (HashingAlgorithmId)9:
				return new MD5SHA1();
			case HashingAlgorithmId.MD4:
				return new neyld();
			case HashingAlgorithmId.MD5:
				// Under AllowOnlyFipsAlgorithms MD5 uses the managed class instead of the platform one.
				if (nlgdm.AllowOnlyFipsAlgorithms)
				{
					return new svieq(true);
				}
				return MD5.Create();
			default:
				throw new CryptographicException(bg.ck(14085));
			}
		}

		internal static lhecm hrshb(HashAlgorithm hashAlgorithm)
		{
			// The managed MD5 and MD4 classes supply their own lhecm; any other HashAlgorithm is
			// wrapped in the adapter.
			svieq md5 = hashAlgorithm as svieq;
			if (md5 != null)
			{
				return md5.dcdcb();
			}
			neyld md4 = hashAlgorithm as neyld;
			if (md4 != null)
			{
				return md4.fegnp();
			}
			return new HashAlgorithmAdapter(hashAlgorithm);
		}

		public byte[] ftxuz(byte[] data)
		{
			return nrkem(data, 0, data.Length);
		}

		public byte[] nrkem(byte[] data, int offset, int count)
		{
			using lhecm hash = eqnbb();
			hash.cltej(data, offset, count);
			return hash.vgfke();
		}

		public static byte[] avtsp(HashingAlgorithmId algorithm, byte[] data)
		{
			return ambuj(algorithm, data, 0, data.Length);
		}

		public static byte[] ambuj(HashingAlgorithmId algorithm, byte[] data, int offset, int count)
		{
			using kudfu hasher = new kudfu(algorithm);
			return hasher.nrkem(data, offset, count);
		}

		public void Dispose()
		{
		}

		private class HashAlgorithmAdapter : lhecm, IDisposable
		{
			private readonly HashAlgorithm algorithm;

			private readonly byte[] emptyBuffer;

			public HashAlgorithmAdapter(HashAlgorithm algorithm)
			{
				this.algorithm = algorithm;
				emptyBuffer = new byte[0];
			}

			int lhecm.HashSize => algorithm.HashSize;

			void lhecm.cltej(byte[] data, int offset, int count)
			{
				// Passing the input array as the output is allowed by TransformBlock and leaves
				// the data unchanged.
				algorithm.TransformBlock(data, offset, count, data, offset);
			}

			byte[] lhecm.vgfke()
			{
				// An empty final block just completes the hash, after which Hash holds the digest.
				algorithm.TransformFinalBlock(emptyBuffer, 0, 0);
				return algorithm.Hash;
			}

			void lhecm.gimdd()
			{
				algorithm.Initialize();
			}

			void IDisposable.Dispose()
			{
				algorithm.Clear();
			}
		}
	}
}
