/*
 * Holds process-wide cryptographic settings and helpers. It caches a FIPS flag from CryptoConfig,
 * checks key sizes and IVs against KeySizes ranges, fills missing keys and IVs from a random
 * generator, and builds RSA private keys by trying a native key, then kcojd, then the software key
 * from qxqjx. RSA sign and verify wrappers take a reflection path for one hash name and otherwise
 * go through mqzfi or the RSA class. Assemblies are checked by the SHA-1 hash of their public key
 * against a fixed hash, a hash installed by a verified API key, and this assembly's own key hash.
 * bjbww and ugnvs set and read options by name when owner is null, and forward any other owner to
 * caclh.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Reflection;
using System.Security;
using System.Security.Cryptography;
using System.Runtime.Versioning;
using System.Text;
using System.Threading;
using Rebex;
using Rebex.Security.Cryptography;
using Rebex.Security.Certificates;

namespace mfazx
{
	/// <summary>
	/// Provides access to application-wide configuration and miscellaneous cryptography-related services.
	/// </summary>
	public static class uuqyj
	{
		internal const int lpaas = 0;
		private static readonly object syncRoot = new object();
		/// <summary>
		/// Incremented atomically by benlu and compared by xxans. Because it starts at 0, a caller
		/// holding 0 sees no change until the first increment.
		/// </summary>
		private static int configurationVersion = 0;
		/// <summary>
		/// Guards reads and writes of managedRsaSupported in zcazd; the lock is never held while a
		/// key is being built.
		/// </summary>
		private static readonly object managedRsaLock = new object();
		/// <summary>
		/// Null until first read or set; a null value means the getter falls back to CryptoConfig.
		/// </summary>
		private static bool? fipsMode;
		/// <summary>
		/// Null means the managed kcojd path is untried. False means it is ruled out, so later
		/// zcazd calls skip it. True means kcojd ran, even if it threw a CryptographicException for
		/// a particular key.
		/// </summary>
		private static bool? managedRsaSupported;
		/// <summary>
		/// Filled lazily by IsBadSignature with the message of a CryptographicException built from
		/// a fixed error code.
		/// </summary>
		private static string badSignatureMessage;
		/// <summary>
		/// Loaded into htfkr by SetCustomApiKey to verify the signature carried inside a custom API
		/// key.
		/// </summary>
		private static readonly byte[] integrityPublicKey = new byte[]
		{
			/* DER-encoded RSA public key (SubjectPublicKeyInfo) */
		};
		/// <summary>
		/// First of the three hashes accepted by IsTrustedIntegrityHash; its 20 bytes match the
		/// SHA-1 output length.
		/// </summary>
		private static readonly byte[] integrityHash = new byte[]
		{
			0x77, 0x98, 0x82, 0xC9, 0x24, 0x0A, 0x26, 0x80, 0xAF, 0xED, 0xBA, 0x74,
			0x5D, 0x65, 0x72, 0x89, 0x78, 0x38, 0x46, 0x1C
		};
		/// <summary>
		/// Null until SetCustomApiKey verifies a key. A failed verification leaves the previous
		/// value in place.
		/// </summary>
		private static byte[] customIntegrityHash;
		/// <summary>
		/// Keyed by assembly FullName; only the presence of a key matters, and the value is never
		/// read.
		/// </summary>
		private static readonly ConcurrentDictionary<string, object> verifiedAssemblies = new ConcurrentDictionary<string, object>();
		/// <summary>
		/// These four flags are plain stores behind mdirr, xxahq, xewce and bdpic; changing them
		/// does not call benlu.
		/// </summary>
		private static bool useNonSilentTransfer;
		private static bool forceAesCtr;
		private static bool relaxDateRangeCheck;
		private static bool preferLocalMachineStore;

		/// <summary>name="CustomApiKey"</summary>
		private const string CustomApiKeyName = "CustomApiKey";
		/// <summary>name="UseNonSilentTransfer"</summary>
		private const string UseNonSilentTransferName = "UseNonSilentTransfer";
		/// <summary>name="ForceAesCtr"</summary>
		private const string ForceAesCtrName = "ForceAesCtr";
		/// <summary>name="RelaxDateRangeCheck"</summary>
		private const string RelaxDateRangeCheckName = "RelaxDateRangeCheck";
		/// <summary>name="PreferLocalMachineStore"</summary>
		private const string PreferLocalMachineStoreName = "PreferLocalMachineStore";
		/// <summary>name="IntrinsicsFunctionsEnabled"</summary>
		private const string IntrinsicsFunctionsEnabledName = "IntrinsicsFunctionsEnabled";
		/// <summary>name="OldReinterpretCastEnabled"</summary>
		private const string OldReinterpretCastEnabledName = "OldReinterpretCastEnabled";

		#region FIPS, RNG and KeySizes related

		/// <summary>
		/// Reads CryptoConfig on every access, unlike jlhaq, which keeps the first value it sees.
		/// </summary>
		internal static bool iybtn
		{
			get { return CryptoConfig.AllowOnlyFipsAlgorithms; }
		}

		/// <summary>
		/// Gets or sets a value indicating whether FIPS mode is in effect.
		/// </summary>
		/// <value><c>true</c> if FIPS mode is in effect; otherwise, <c>false</c>.</value>
		/// <remarks>
		/// Unless set explicitly, the value of <see cref="CryptoConfig.AllowOnlyFipsAlgorithms"/> is used.
		/// </remarks>
		public static bool jlhaq
		{
			get
			{
				// Once cached, later changes to CryptoConfig.AllowOnlyFipsAlgorithms are not
				// picked up; only the setter can change the value.
				if (fipsMode == null)
					fipsMode = iybtn;
				return fipsMode.Value;
			}
			set
			{
				fipsMode = value;
				// The setter bumps the configuration version so callers polling with xxans notice
				// the change; the getter's lazy fill does not bump it.
				benlu();
			}
		}

		internal static bool hwowm(KeySizes sizes, int size)
		{
			// Example: Min 128, Max 256, Skip 64. A size of 192 gives a test of 64, and 64 % 64 =
			// 0, so it is accepted; 160 gives 32 and is rejected. A SkipSize of 0 allows only
			// MinSize itself.
			int test = size - sizes.MinSize;
			if (size < sizes.MinSize || size > sizes.MaxSize)
				return false;
			return (sizes.SkipSize == 0) ? (test == 0) : (test % sizes.SkipSize == 0);
		}

		internal static bool ujces(KeySizes[] sizes, int size)
		{
			// Returns true if any range accepts the size; an empty array yields false.
			for (int i = 0; i < sizes.Length; i++)
				if (hwowm(sizes[i], size))
					return true;
			return false;
		}

		/// <summary>
		/// Normalizes the key and IV in place. A null key is replaced by keySize/8 random bytes
		/// without checking legalKeySizes. A supplied key is checked in bits, so a 16-byte key is
		/// tested as 128.
		/// </summary>
		internal static void uzvcg(ref byte[] key, ref byte[] iv, int keySize, int blockSize, CipherMode mode, KeySizes[] legalKeySizes)
		{
			if (key == null)
			{
				key = layqi(keySize / 8);
			}
			else if (!ujces(legalKeySizes, key.Length * 8))
			{
				throw new CryptographicException(bc.cg(4091));
			}

			if (mode != CipherMode.ECB)
			{
				if (iv == null)
				{
					iv = layqi(blockSize / 8);
					return;
				}

				// The IV must match the block size exactly; for example, a 128-bit block needs a
				// 16-byte IV.
				if (iv.Length * 8 != blockSize)
					throw new CryptographicException(bc.cg(3989));
			}
			else
				iv = null;
		}

		#endregion FIPS, RNG and KeySizes related

		#region Random Generator

		/// <summary>
		/// Provides random number generator.
		/// </summary>
		/// <returns>An instance of <see cref="RandomNumberGenerator"/> to generate random
		/// values to be used to initialize the algorithm.</returns>
		public static RandomNumberGenerator jphed()
		{
			// A new instance is created on every call; dygmo and utvlf each request their own.
			return RandomNumberGenerator.Create();
		}

		/// <summary>
		/// Generates an array of random bytes filled with values generated by random number generator.
		/// </summary>
		/// <param name="count">Number of values to generate.</param>
		/// <returns>Array of bytes containing requested number of random values.</returns>
		public static byte[] layqi(int count)
		{
			byte[] bytes;
			// A count of 0 returns an empty array without touching the generator; a negative count
			// makes the array allocation throw OverflowException.
			if (count > 0)
			{
				bytes = new byte[count];
				dygmo(bytes);
				return bytes;
			}

			return bytes = new byte[count];
		}

		/// <summary>
		/// Fills array of bytes using generator of random values.
		/// </summary>
		/// <param name="buffer">Array of bytes to be filled.</param>
		public static void dygmo(byte[] buffer)
		{
			jphed().GetBytes(buffer);
		}

		/// <summary>
		/// Same as layqi, but every returned byte is nonzero because it uses GetNonZeroBytes.
		/// </summary>
		internal static byte[] utvlf(int count)
		{
			byte[] bytes;
			if (count > 0)
			{
				bytes = new byte[count];
				jphed().GetNonZeroBytes(bytes);
				return bytes;
			}

			return bytes = new byte[count];
		}

		#endregion Random Generator

		#region Keys

		/// <summary>
		/// Prepares the key for signing or verification using <see cref="RSA"/> or <see cref="DSA"/> algorithm according to provided key algorithm.
		/// </summary>
		/// <param name="value">Digested value of the data to be signed or verified.</param>
		/// <param name="algorithm">Algorithm used to encrypt or sign in described by Rebex defined key <see cref="KeyAlgorithm"/> type.</param>
		/// <returns>The formatted data of signing key necessary for signing the data by the specified algorithm.</returns>
		public static byte[] axksy(byte[] value, KeyAlgorithm algorithm)
		{
			// RSA input passes through unchanged. DSA input is reshaped by omnon.dynlq with a
			// fixed 40, and any other algorithm throws.
			switch (algorithm)
			{
				case KeyAlgorithm.RSA:
					return value;

				case KeyAlgorithm.DSA:
					return omnon.dynlq(value, 40);

				default:
					throw new CryptographicException(bc.cg(3972));
			}
		}

		/// <summary>
		/// Unprepares the signed or encrypted key for next use.
		/// </summary>
		/// <param name="value">Encrypted or signed value.</param>
		/// <param name="algorithm">Algorithm used to encrypt or sign in described by Rebex defined key <see cref="KeyAlgorithm"/> type.</param>
		/// <returns>The data containing the signed or encrypted value.</returns>
		public static byte[] sksli(byte[] value, KeyAlgorithm algorithm)
		{
			// Unlike axksy, this method rejects a null value before dispatching.
			if (value == null)
				throw new ArgumentNullException(bc.cg(28816));

			switch (algorithm)
			{
				case KeyAlgorithm.RSA:
					return value;

				case KeyAlgorithm.DSA:
					return omnon.yszze(value, 40);

				default:
					throw new CryptographicException(bc.cg(3972));
			}
		}

		#endregion Keys

		#region Encoding

		/// <summary>
		/// Encodes a string as an ASN.1 string using specified <see cref="Encoding"/>.
		/// </summary>
		/// <param name="text">The string to encode.</param>
		/// <param name="encoding">The encoding to use.</param>
		/// <returns>The encoded ASN.1 string.</returns>
		public static byte[] fbpra(string text, Encoding encoding)
		{
			if (text == null)
				throw new ArgumentNullException(bc.cg(22575));

			if (encoding == null)
				throw new ArgumentNullException(bc.cg(23689));

			// The encoding's WebName is compared case-insensitively against two names, each mapped
			// to a vpjhb string type. Any other encoding throws ArgumentException, even if it
			// could encode the text.
			string webName = encoding.WebName;
			vpjhb stringType;
			if (webName.Equals(bc.cg(23604), StringComparison.OrdinalIgnoreCase))
				stringType = vpjhb.ftopw;
			else if (webName.Equals(bc.cg(23700), StringComparison.OrdinalIgnoreCase))
				stringType = vpjhb.dujay;
			else
				throw new ArgumentException(bc.cg(4007), bc.cg(23689));

			byte[] data = encoding.GetBytes(text);
			// The encoded bytes are wrapped in ynlwx with the chosen type and serialized by
			// nkoue.djdam.
			return nkoue.djdam(new ynlwx(stringType, data));
		}

		#endregion Encoding

		#region Assorted

		/// <summary>
		/// Returns true only for CSP-based RSA or DSA providers that hold just a public key; any
		/// other algorithm type returns false.
		/// </summary>
		internal static bool gkcar(AsymmetricAlgorithm algorithm)
		{
			RSACryptoServiceProvider rsa = algorithm as RSACryptoServiceProvider;
			DSACryptoServiceProvider dsa;
			if (rsa != null)
				return rsa.PublicOnly;
			if ((dsa = algorithm as DSACryptoServiceProvider) != null)
				return dsa.PublicOnly;

			return false;
		}

		/// <summary>
		/// Builds an RSA key object from keys. A keyType of lzpwd demands a native key, pldgc
		/// demands the managed kcojd key, and 0 tries native, then managed, then software. The
		/// reason variable records why the managed path was skipped and is appended to the final
		/// size error.
		/// </summary>
		internal static xozjd zcazd(lrvmn keys, npcsm keyType)
		{
			byte[] modulus = null;
			int keySize;
			string reason = bc.cg(14);
			zskck key = null;

			if (keys.wetwn == null)
				throw new CryptographicException(bc.cg(95));

			modulus = qnswl.tzlfw(keys.wetwn);

			// The key size comes from the length of the modulus returned by qnswl.tzlfw; a
			// 256-byte modulus gives 2048 bits.
			keySize = modulus.Length * 8;

			// try native code first
			if (keyType == npcsm.lzpwd || (keyType == 0 && cosqh.wbqkk()))
			{
				sqwoz nativeKey = ekawd.uplgv(keySize);
				if (nativeKey != null)
				{
					try
					{
						nativeKey.lkfij(keys);
						return nativeKey;
					}
					catch (CryptographicException)
					{
					}
				}

				if (keyType == npcsm.lzpwd)
					throw new CryptographicException(bc.cg(116));
			}

			if (keys.xgifu == null && !uuqyj.jlhaq)
			{
				if (konxr.lmold || !konxr.mftoq)
				{
					// A copy of keys is made with xgifu generated by zskck.tejik, so the caller's
					// lrvmn is not modified.
					keys = new lrvmn() { wetwn = keys.wetwn, iaung = keys.iaung, xgifu = zskck.tejik(keySize) };
				}
			}

			if (keyType == 0 || keyType == npcsm.pldgc)
			{
				bool? supported;
				lock (managedRsaLock)
				{
					supported = managedRsaSupported;
					// The unsupported verdict is cached permanently when konxr.fphkq is set or
					// vkrhh.jdcsz() returns false.
					if (supported == null && (konxr.fphkq || !vkrhh.jdcsz()))
						supported = managedRsaSupported = false;
				}

				Int32 maxSize = 0;
				// A value of null (untried) still lets the managed path run, just as true does.
				if (supported != false)
				{
					int pSize = 0;
					if (keys.iaung != null)
						pSize = qnswl.mzjhz(keys.iaung);

					bool failed = false;
					maxSize = kcojd.gjnfn();
					if (maxSize == 0)
					{
						failed = true;
						reason = bc.cg(36);
					}

					// Checks run in order, and only the first failing one sets reason: too large,
					// not a multiple of 64 bits, top modulus bit clear, prime longer than modulus.
					// If maxSize is 0, any positive size also trips the first check, overwriting
					// the reason. A 2048-bit key with a 4096 limit passes all four.
					if (keySize > maxSize)
					{
						failed = true;
						reason = bc.cg(244) + maxSize.ToString() + bc.cg(22908);
					}
					else if (keySize % 64 != 0)
					{
						failed = true;
						reason = bc.cg(149);
					}
					else if ((modulus[0] & 0x80) == 0)
					{
						failed = true;
						reason = bc.cg(139);
					}
					else if (pSize > modulus.Length)
					{
						failed = true;
						reason = bc.cg(174);
					}

					if (failed == false)
					{
						bool succeeded = false;
						try
						{
							key = new kcojd();
							key.netpt(keys);
							supported = true;
							succeeded = true;
						}
						catch (CryptographicException e)
						{
							// A CryptographicException means kcojd works but rejected this key, so
							// the platform is still marked supported. A SecurityException marks it
							// unsupported, and other exceptions propagate.
							supported = true;
							reason = e.Message;
						}
						catch (SecurityException)
						{
							supported = false;
						}

						if (supported != null)
						{
							lock (managedRsaLock)
							{
								managedRsaSupported = supported;
							}
						}

						if (succeeded == true)
							return key;
					}
				}

				// An explicit managed request fails here instead of falling back to software.
				if (keyType == npcsm.pldgc)
					throw new CryptographicException(bc.cg(326));
			}

			// The software fallback is refused in FIPS mode.
			if (jlhaq)
				throw new CryptographicException(bc.cg(261));

			Int32 softwareLimit = rryke.sgmdi();
			// The last resort is the qxqjx key, used only within the rryke.sgmdi() limit;
			// otherwise the error carries the key size and the recorded reason.
			if (keySize <= softwareLimit)
			{
				key = qxqjx.ainaq();
				key.netpt(keys);
				return key;
			}
			else
			{
				throw new CryptographicException(bc.cg(403) + keySize.ToString() + bc.cg(444) + reason);
			}
		}

		internal static int wcuqi()
		{
			// The limit is 8192 only when konxr.lmold is set, FIPS is off and konxr.hxkrt is
			// clear; otherwise it is 4096.
			return (konxr.lmold && !jlhaq && !konxr.hxkrt) ? 8192 : 4096;
		}

		internal static int synmy()
		{
			// FIPS mode caps this at 4096 regardless of the konxr flags.
			return (jlhaq) ? 4096 : ((konxr.lmold || !konxr.mftoq) ? 8192 : 4096);
		}

		internal static bool ukpjr(RSAParameters parameters)
		{
			// A private RSA key is recognized by non-empty D, P and Q; DP, DQ and InverseQ are not
			// examined.
			return parameters.D != null && parameters.D.Length != 0
				&& parameters.P != null && parameters.P.Length != 0
				&& parameters.Q != null && parameters.Q.Length != 0;
		}

		internal static bool zvxyh(DSAParameters parameters)
		{
			return parameters.X != null && parameters.X.Length != 0;
		}

		internal static bool bhwgz(lrvmn keys)
		{
			return keys.xgifu != null && keys.xgifu.Length != 0;
		}

		/// <summary>
		/// Signature RSA Verify wrapper.
		/// </summary>
		internal static bool pycjm(RSA key, byte[] hash, string hashAlgorithm, byte[] signature)
		{
			// For one hash name, when konxr.mftoq is set and the key is an
			// RSACryptoServiceProvider, verification calls a non-public method found by
			// reflection. A missing method, a throwing call or a non-bool result falls back to
			// mqzfi, which is refused in FIPS mode. Other names are normalized by mqzfi.wwqmz and
			// verified with PKCS#1 v1.5 padding.
			bool fallback;
			RSACryptoServiceProvider rsa2;

			if (key == null)
				throw new ArgumentNullException(bc.cg(4124));
			if (hash == null)
				throw new ArgumentNullException(bc.cg(28821));
			if (signature == null)
				throw new ArgumentNullException(bc.cg(28816));

			if (hashAlgorithm == bc.cg(423))
			{
				rsa2 = key as RSACryptoServiceProvider;

				if (rsa2 != null && konxr.mftoq)
				{
					MethodInfo methodVerifyHash;

					try
					{
						// Any failure during the lookup leaves the method null, which routes to
						// the mqzfi fallback.
						methodVerifyHash = rsa2.GetType().GetMethod(bc.cg(431), BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.InvokeMethod, null, new Type[] { typeof(byte[]), typeof(int), typeof(byte[]) }, null);
					}
					catch
					{
						methodVerifyHash = null;
					}

					if (methodVerifyHash != null)
					{
						// The signature is left-padded to the key length before the reflected
						// call.
						signature = PadSignature(key, signature);
						try
						{
							object ret = methodVerifyHash.Invoke(rsa2, new object[] { hash, /*CALG_SSL3_SHAMD5*/ 0x00008008, signature });
							if (ret is bool)
								return (bool)ret;
						}
						catch (TargetInvocationException) { }
					}
				}
				fallback = true;
			}
			else
			{
				fallback = false;
				hashAlgorithm = mqzfi.wwqmz(hashAlgorithm);
			}

			if (fallback)
			{
				if (jlhaq)
					throw new CryptographicException(bc.cg(592) + hashAlgorithm + bc.cg(638));

				// Only public parameters are exported, so the fallback works for public-only keys.
				var parameters = key.ExportParameters(false);
				using (var rsa3 = new mqzfi())
				{
					rsa3.ImportParameters(parameters);
					return rsa3.qgdbp(hash, hashAlgorithm, signature);
				}
			}

			return key.VerifyHash(hash, signature, new HashAlgorithmName(hashAlgorithm), RSASignaturePadding.Pkcs1);
		}

		private static byte[] PadSignature(RSA key, byte[] signature)
		{
			// Signatures shorter than KeySize/8 get leading zero bytes; for example, a 255-byte
			// signature for a 2048-bit key becomes 256 bytes with one leading zero. Longer or
			// equal-length signatures are returned as they are.
			int fall_back_dwLen = key.KeySize / 8;
			if (signature.Length < fall_back_dwLen)
			{
				byte[] padded = new byte[fall_back_dwLen];
				signature.CopyTo(padded, fall_back_dwLen - signature.Length);
				signature = padded;
			}

			return signature;
		}

		/// <summary>
		/// Signature RSA SignHash wrapper.
		/// </summary>
		internal static byte[] jvgcz(RSA key, byte[] hash, string hashAlgorithm)
		{
			int fall_back_dwLen;
			byte[] sig = null;
			int tryCount;

			// Signs up to 16 times until a signature reaches the key length. If every attempt is
			// short, the last one is zero-padded by PadSignature.
			fall_back_dwLen = key.KeySize / 8;
			for (tryCount = 16; tryCount > 0; tryCount--)
			{
				sig = egxed(key, hash, hashAlgorithm);
				if (sig.Length >= fall_back_dwLen)
					return sig;
			}

			return PadSignature(key, sig);
		}

		internal static byte[] egxed(RSA key, byte[] hash, string hashAlgorithm)
		{
			Exception csp_ex = null;
			bool fallback;
			RSACryptoServiceProvider rsa2;

			// Uses the same routing as pycjm, but for signing. The fallback needs private
			// parameters, so a failed export is rethrown as a CryptographicException naming the
			// hash algorithm.
			if (hashAlgorithm == bc.cg(423))
			{
				rsa2 = key as RSACryptoServiceProvider;
				if (rsa2 != null && konxr.mftoq)
				{
					MethodInfo methodSignHash;
					try
					{
						methodSignHash = rsa2.GetType().GetMethod(bc.cg(529), BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.InvokeMethod, null, new Type[] { typeof(byte[]), typeof(int) }, null);
					}
					catch
					{
						methodSignHash = null;
					}

					if (methodSignHash != null)
					{
						byte[] ret;
						try
						{
							ret = methodSignHash.Invoke(rsa2, new object[] { hash, /*CALG_SSL3_SHAMD5*/ 0x00008008 }) as byte[];
							if (ret != null)
								return ret;
						}
						catch (TargetInvocationException) { }
					}
				}
				fallback = true;
			}
			else
			{
				fallback = false;
				hashAlgorithm = mqzfi.wwqmz(hashAlgorithm);
			}

			if (fallback)
			{
				if (jlhaq)
					throw new CryptographicException(bc.cg(536) + hashAlgorithm + bc.cg(638));

				RSAParameters parameters;
				try
				{
					parameters = key.ExportParameters(true);
				}
				catch (CryptographicException ex)
				{
					throw new CryptographicException(bc.cg(536) + hashAlgorithm + bc.cg(548), csp_ex ?? ex);
				}

				using (var rsa3 = new mqzfi())
				{
					rsa3.ImportParameters(parameters);
					return rsa3.psxze(hash, hashAlgorithm);
				}
			}

			return key.SignHash(hash, new HashAlgorithmName(hashAlgorithm), RSASignaturePadding.Pkcs1);
		}

		private static bool IsBadSignature(CryptographicException exception)
		{
			// The reference message is built once and cached; the exceptions are compared by
			// message text, not by error code.
			string error_bad_signature = badSignatureMessage;
			if (error_bad_signature == null)
				badSignatureMessage = error_bad_signature = new System.Security.Cryptography.CryptographicException(-2146893816).Message;

			return exception.Message == error_bad_signature;
		}

		/// <summary>
		/// Reads the stream from its current position into one array, rejecting data longer than
		/// maxLength.
		/// </summary>
		internal static byte[] llxcv(Stream stream, int maxLength)
		{
			byte[] data;
			if (stream.CanSeek)
			{
				// For seekable streams the total Length is checked before any read, and the cast
				// below cannot overflow because Length is at most maxLength.
				if (stream.Length > maxLength)
					throw new CryptographicException(bc.cg(740));

				data = new byte[(int) stream.Length];
				stream.ReadExactly(data, 0, data.Length);
			}
			else
			{
				using (MemoryStream ms = new MemoryStream())
				{
					byte[] buffer = new byte[1024];
					Int32 readCount = stream.Read(buffer, 0, buffer.Length);
					while (readCount > 0)
					{
						ms.Write(buffer, 0, readCount);
						// The check runs after each 1024-byte chunk, so up to maxLength + 1023
						// bytes may be read before the exception is thrown.
						if (ms.Length > maxLength)
							throw new CryptographicException(bc.cg(740));

						readCount = stream.Read(buffer, 0, buffer.Length);
					}

					data = new byte[(int) ms.Length];
					ms.Position = 0;
					ms.ReadExactly(data, 0, data.Length);
				}
			}

			return data;
		}

		internal static bool bqirj
		{
			// ekawd.bhiyl is consulted only when konxr.lmold is set and konxr.xyajy is clear;
			// otherwise the result is false.
			get { return (konxr.lmold && !konxr.xyajy) ? ekawd.bhiyl() : false; }
		}

		internal static sjsbw jxess(qrjwm algorithm, bool flag)
		{
			return qgifm.wkdpt(algorithm, flag, true);
		}

		[SupportedOSPlatform("windows")]
		internal static CspParameters ievwo(qrjwm algorithm)
		{
			return qgoth.jionv(algorithm, false);
		}

		[SupportedOSPlatform("windows")]
		internal static CspParameters wklvg(cfjia provider, string containerName)
		{
			// The result is taken from hnqdb before the using block disposes it.
			using (hnqdb parameters = hnqdb.dmtcp(provider, new qflwg(containerName)))
			{
				return parameters.wzzmt();
			}
		}

		/// <summary>
		/// Deletes any existing stored key within the CSP defined by the provided parameters.
		/// </summary>
		/// <param name="parameters">The parameters defining the type of CSP and key container name used when creating asymmetric cryptographic key.</param>
		[SupportedOSPlatform("windows")]
		internal static void zgxlu(CspParameters parameters)
		{
			qgoth.yvycn(parameters, true);
		}

		[SupportedOSPlatform("windows")]
		internal static cfjia bhyfp(CspParameters parameters)
		{
			// Same pattern as wklvg: hnqdb is created from existing CspParameters, queried once
			// and then disposed.
			using (hnqdb providerParameters = hnqdb.belju(parameters, true, true))
			{
				return providerParameters.hmgqc(true);
			}
		}

		[SupportedOSPlatform("windows")]
		internal static htfkr olqha(CspParameters parameters)
		{
			using (hnqdb providerParameters = hnqdb.belju(parameters, true, true))
			{
				return providerParameters.vyvzl();
			}
		}

		internal static Exception fxayn(string message)
		{
			return new CryptographicException(message);
		}

		#endregion Assorted

		#region Integrity test

		static byte[] GetDefaultIntegrityHash()
		{
			// Recomputed on every call; IsTrustedIntegrityHash calls this whenever the first two
			// hashes do not match.
			var publicKey = typeof(uuqyj).Assembly.GetName().GetPublicKey();
			return kibvh.qtysq(HashingAlgorithmId.SHA1, publicKey);
		}

		static void SetCustomApiKey(string apiKey)
		{
			byte[] data;
			try
			{
				// Invalid Base64 becomes an empty array, so it fails the length test with the same
				// InvalidOperationException as a wrong length.
				data = Convert.FromBase64String(apiKey);
			}
			catch (FormatException)
			{
				data = new byte[0];
			}

			// The decoded key must be exactly 276 bytes: a 256-byte signature followed by a
			// 20-byte SHA-1 hash.
			const int LENGTH = 256 + 20;
			if (data.Length != LENGTH)
				throw new InvalidOperationException(bc.cg(664));

			byte[] signature = new byte[256];
			byte[] hashValue = new byte[20];
			Array.Copy(data, 0, signature, 0, signature.Length);
			Array.Copy(data, signature.Length, hashValue, 0, hashValue.Length);

			var verificationKey = new htfkr();
			verificationKey.cpjda(integrityPublicKey, integrityPublicKey.Length);

			using (var hash = new sjsbw())
			{
				hash.mbxzv(verificationKey);
				// The signature is checked over the hash with the key from integrityPublicKey;
				// customIntegrityHash is replaced only on success.
				if (!hash.fjqys(hashValue, SignatureHashAlgorithm.SHA1, signature))
					throw new InvalidOperationException(bc.cg(664));

				customIntegrityHash = hashValue;
			}
		}

		/// <summary>
		/// Check the integrity of the specified assembly.
		/// </summary>
		/// <param name="assembly">The assembly to verify.</param>
		/// <remarks>
		/// The SHA-1 hash of the assembly's public key must match one of the trusted hashes.
		/// Assemblies that passed the check are remembered and not checked again.
		/// </remarks>
		/// <exception cref="System.InvalidOperationException">The assembly is not signed with a trusted key.</exception>
		internal static void jbkak(Assembly assembly)
		{
			if (assembly == null)
				throw new ArgumentNullException(bc.cg(22954));

			var name = assembly.FullName;
			// Only assemblies that passed the check are cached, so a failing assembly is re-hashed
			// on every call.
			if (verifiedAssemblies.ContainsKey(name))
				return;

			AssemblyName an = assembly.GetName();
			byte[] publicKey = an.GetPublicKey();
			if (IsTrustedIntegrityHash(kibvh.qtysq(HashingAlgorithmId.SHA1, publicKey)) == false)
			{
				// The error names the public key token as hex produced by BitConverter.ToString, a
				// Replace and lowercasing.
				var key = BitConverter.ToString(an.GetPublicKeyToken()).Replace(bc.cg(18017), "").ToLowerInvariant();
				throw new InvalidOperationException(bc.cg(650) + key  + bc.cg(29415));
			}

			// TryAdd silently ignores a name that a concurrent caller has already added.
			verifiedAssemblies.TryAdd(name, name);
		}

		static bool IsTrustedIntegrityHash(byte[] hash)
		{
			byte[] expected;

			// Hashes are tried in order: the fixed hash, the custom API key hash, then this
			// assembly's own key hash, each compared with qnswl.dnvge.
			if (qnswl.dnvge(hash, integrityHash) == true)
				return true;

			expected = customIntegrityHash;
			if (expected != null)
			{
				if (qnswl.dnvge(hash, expected) == true)
					return true;
			}

			// Any assembly signed with the same key as this one passes.
			expected = GetDefaultIntegrityHash();
			if (qnswl.dnvge(hash, expected) == true)
				return true;

			return false;
		}
		#endregion Integrity test

		#region Variables setter/getter

		internal static bool mdirr
		{
			get { return useNonSilentTransfer; }
			set { useNonSilentTransfer = value; }
		}

		internal static bool xxahq
		{
			get { return forceAesCtr; }
			set { forceAesCtr = value; }
		}

		internal static bool xewce
		{
			get { return relaxDateRangeCheck; }
			set { relaxDateRangeCheck = value; }
		}

		internal static bool bdpic
		{
			get { return preferLocalMachineStore; }
			set { preferLocalMachineStore = value; }
		}

		/// <summary>
		/// A null owner with a non-null name sets a global option by name. Each flag option needs a
		/// boxed bool, and one name needs a string, otherwise ArgumentException is thrown. A
		/// non-null owner must be a caclh, which receives the call.
		/// </summary>
		public static void bjbww(object owner, string name, object value)
		{
			if (owner == null && name != null)
			{
				if (name == bc.cg(839))
				{
					var apiKey = value as string;
					if (value is string)
						SetCustomApiKey(apiKey);
					else
						throw new ArgumentException(bc.cg(1012));
					return;
				}

				if (name == bc.cg(842))
				{
					if (value is bool)
						mdirr = (bool) value;
					else
						throw new ArgumentException(bc.cg(1012));
					return;
				}

				if (name == bc.cg(866))
				{
					if (value is bool)
						xxahq = (bool) value;
					else
						throw new ArgumentException(bc.cg(1012));
					return;
				}

				if (name == bc.cg(793))
				{
					if (value is bool)
						xewce = (bool) value;
					else
						throw new ArgumentException(bc.cg(1012));
					return;
				}

				if (name == bc.cg(781))
				{
					if (value is bool)
						bdpic = (bool) value;
					else
						throw new ArgumentException(bc.cg(1012));
					return;
				}

				if (name == bc.cg(825))
				{
					if (value is bool)
					{
						// This option toggles tntor through rcyeb or ogkow instead of storing a
						// field; ugnvs reads it back with tntor.syjbl.
						if ((bool) value)
							tntor.rcyeb();
						else
							tntor.ogkow();
					}
					else
						throw new ArgumentException(bc.cg(1012));
					return;
				}

				// This name is accepted and ignored; ugnvs reports false for it.
				if (name == bc.cg(978))
					return;
			}

			// A null owner reaches this point with an unknown or null name, fails the cast and
			// throws InvalidOperationException.
			caclh handler = owner as caclh;
			if (handler == null)
				throw new InvalidOperationException(bc.cg(998));

			handler.mpjrz(name, value);
		}

		/// <summary>
		/// Mirrors bjbww for reading. The name that takes the API key string has no branch here, so
		/// reading it with a null owner throws InvalidOperationException.
		/// </summary>
		public static object ugnvs(object owner, string name)
		{
			if (owner == null)
			{
				if (name == bc.cg(842))
					return mdirr;

				if (name == bc.cg(866))
					return xxahq;

				if (name == bc.cg(793))
					return xewce;

				if (name == bc.cg(781))
					return bdpic;

				if (name == bc.cg(825))
					return tntor.syjbl();

				if (name == bc.cg(978))
					return false;
			}

			caclh handler = owner as caclh;
			if (handler == null)
				throw new InvalidOperationException(bc.cg(998));

			return handler.prmmw(name);
		}

		#endregion Variables setter/getter

		internal static int benlu()
		{
			// Returns the new version, which is unique per call even under concurrent increments.
			return Interlocked.Increment(ref configurationVersion);
		}

		/// <summary>
		/// Compares the caller's last seen version with the current one and updates it. Example: a
		/// caller holding 0 after one benlu call gets true and now holds 1; the next call returns
		/// false.
		/// </summary>
		internal static bool xxans(ref int version)
		{
			var expect = configurationVersion;
			var changed = version != expect;
			if (changed)
				version = expect;
			return changed;
		}
	}
}
