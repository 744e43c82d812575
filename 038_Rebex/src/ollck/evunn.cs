/*
 * Provides the static helpers of a cryptography layer. They validate key sizes, generate random
 * keys and IVs, convert RSA and DSA signature formats, and pick a public-key provider from a
 * native, a framework or a managed backend. RSA PKCS#1 signing and verification use a reflection
 * path with a managed fallback. Process-wide settings are read and written by name through gqqsj
 * and lxolh, and assemblies are checked against a set of accepted public-key hashes that
 * SetCustomApiKey can extend. Setting the FIPS flag bumps a shared counter that callers poll
 * through rmsdc.
 */
#nullable disable

using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Runtime.Versioning;
using System.Security;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;

namespace ollck
{
	public static class evunn
	{
		internal const int bxkyy = 0;

		/// <summary>
		/// Null until gaqmo is first read or set; afterwards holds the FIPS-only decision for the
		/// process.
		/// </summary>
		private static bool? fipsOnly;

		/// <summary>
		/// Tri-state cache used by shstt and guarded by dsaAvailabilityLock: null means not yet
		/// known, and false makes shstt skip the framework provider on every later call.
		/// </summary>
		private static bool? frameworkDsaUsable;

		/// <summary>
		/// Lazily filled by IsKeysetMissing and then reused for each comparison.
		/// </summary>
		private static string keysetMissingMessage;

		/// <summary>
		/// Assigned only by SetCustomApiKey after its signature check passes;
		/// IsTrustedPublicKeyHash accepts it as an additional hash.
		/// </summary>
		private static byte[] customPublicKeyHash;

		/// <summary>
		/// This flag and the three below back ipmxl, dfgfy, eybxg and kgikp; they start false and
		/// are normally changed by name through gqqsj.
		/// </summary>
		private static bool preferLocalMachineStore;

		private static bool useNonSilentTransfer;

		private static bool forceAesCtr;

		private static bool relaxDateRangeCheck;

		private const string CustomApiKeyOption = "CustomApiKey";

		private const string UseNonSilentTransferOption = "UseNonSilentTransfer";

		private const string ForceAesCtrOption = "ForceAesCtr";

		private const string RelaxDateRangeCheckOption = "RelaxDateRangeCheck";

		private const string PreferLocalMachineStoreOption = "PreferLocalMachineStore";

		private const string IntrinsicsFunctionsEnabledOption = "IntrinsicsFunctionsEnabled";

		private const string OldReinterpretCastEnabledOption = "OldReinterpretCastEnabled";

		internal static bool vqotz
		{
			get
			{
				// Reads the platform policy on every access; gaqmo keeps only its first value.
				return CryptoConfig.AllowOnlyFipsAlgorithms;
			}
		}

		public static bool gaqmo
		{
			get
			{
				// The first read snapshots the platform policy, so a later change to that policy
				// is not seen unless the setter is used.
				if (evunn.fipsOnly == null)
				{
					evunn.fipsOnly = new bool?(evunn.vqotz);
				}
				return evunn.fipsOnly.Value;
			}
			set
			{
				evunn.fipsOnly = new bool?(value);
				// Bumps settingsVersion so code polling rmsdc notices the changed mode.
				evunn.swbdj();
			}
		}

		/// <summary>
		/// A bit size is legal when it lies within MinSize..MaxSize and is MinSize plus a multiple
		/// of SkipSize. A SkipSize of 0 allows only MinSize. For example, with min 128, max 256 and
		/// skip 64, a size of 192 passes (64 % 64 = 0) and 160 fails.
		/// </summary>
		internal static bool hnzuw(KeySizes sizes, int size)
		{
			int minSize = sizes.MinSize;
			if (size < minSize)
			{
				return false;
			}
			int num = sizes.MaxSize;
			if (size > num)
			{
				return false;
			}
			int num2 = size - sizes.MinSize;
			if (sizes.SkipSize == 0)
			{
				return num2 == 0;
			}
			return num2 % sizes.SkipSize == 0;
		}

		/// <summary>
		/// Returns true if any range accepts the size; an empty array yields false.
		/// </summary>
		internal static bool abfkk(KeySizes[] legalSizes, int size)
		{
			for (int i = 0; i < legalSizes.Length; i++)
			{
				if (evunn.hnzuw(legalSizes[i], size))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// A null key becomes keySize/8 random bytes, and that keySize is not checked against
		/// legalKeySizes. A supplied key must have a legal bit length. ECB clears the IV. Otherwise
		/// a null IV gets blockSize/8 random bytes and a supplied IV must be exactly blockSize
		/// bits, so blockSize 128 requires 16 bytes.
		/// </summary>
		internal static void aawsc(ref byte[] key, ref byte[] iv, int keySize, int blockSize, CipherMode mode, KeySizes[] legalKeySizes)
		{
			if (key == null)
			{
				key = evunn.svzxy(keySize / 8);
			}
			else if (!evunn.abfkk(legalKeySizes, key.Length * 8))
			{
				throw new CryptographicException(ba.ce(3540));
			}
			if (mode == CipherMode.ECB)
			{
				iv = null;
				return;
			}
			if (iv == null)
			{
				iv = evunn.svzxy(blockSize / 8);
				return;
			}
			if (iv.Length * 8 != blockSize)
			{
				throw new CryptographicException(ba.ce(3526));
			}
		}

		/// <summary>
		/// Returns a new generator instance on each call.
		/// </summary>
		public static RandomNumberGenerator kblpi()
		{
			return RandomNumberGenerator.Create();
		}

		public static byte[] svzxy(int length)
		{
			byte[] array = new byte[length];
			// A zero length yields an empty array without creating a generator.
			if (length > 0)
			{
				evunn.jctkd(array);
			}
			return array;
		}

		public static void jctkd(byte[] buffer)
		{
			evunn.kblpi().GetBytes(buffer);
		}

		/// <summary>
		/// Every byte of the result is nonzero.
		/// </summary>
		internal static byte[] knggw(int length)
		{
			byte[] array = new byte[length];
			evunn.kblpi().GetNonZeroBytes(array);
			return array;
		}

		/// <summary>
		/// RSA signatures pass through unchanged, DSA signatures go through mwweq.bcfud with 40,
		/// and any other algorithm throws. sfrvz below follows the same routing through mwweq.sjkka
		/// and also rejects a null signature.
		/// </summary>
		public static byte[] rhzaj(byte[] signature, KeyAlgorithm algorithm)
		{
			if (algorithm == KeyAlgorithm.RSA)
			{
				return signature;
			}
			if (algorithm == KeyAlgorithm.DSA)
			{
				return mwweq.bcfud(signature, 40);
			}
			throw new CryptographicException(ba.ce(3383));
		}

		public static byte[] sfrvz(byte[] signature, KeyAlgorithm algorithm)
		{
			if (signature == null)
			{
				throw new ArgumentNullException(ba.ce(29387));
			}
			if (algorithm == KeyAlgorithm.RSA)
			{
				return signature;
			}
			if (algorithm == KeyAlgorithm.DSA)
			{
				return mwweq.sjkka(signature, 40);
			}
			throw new CryptographicException(ba.ce(3383));
		}

		/// <summary>
		/// Only two encodings are accepted, matched case-insensitively by WebName; each selects its
		/// own nhxah id, which is passed with the encoded bytes to dpmfx.qmugj. Any other encoding
		/// throws ArgumentException.
		/// </summary>
		public static byte[] mhvkw(string text, Encoding encoding)
		{
			if (text == null)
			{
				throw new ArgumentNullException(ba.ce(23244));
			}
			if (encoding == null)
			{
				throw new ArgumentNullException(ba.ce(24174));
			}
			string webName = encoding.WebName;
			nhxah hashingAlgorithmId;
			if (webName.Equals(ba.ce(24275), StringComparison.OrdinalIgnoreCase))
			{
				hashingAlgorithmId = nhxah.irlvk;
			}
			else
			{
				if (!webName.Equals(ba.ce(24179), StringComparison.OrdinalIgnoreCase))
				{
					throw new ArgumentException(ba.ce(3352), ba.ce(24174));
				}
				hashingAlgorithmId = nhxah.crctg;
			}
			byte[] bytes = encoding.GetBytes(text);
			return dpmfx.qmugj(new byrsc(hashingAlgorithmId, bytes));
		}

		/// <summary>
		/// Returns true only for a CSP-backed RSA or DSA object that holds no private key; any
		/// other AsymmetricAlgorithm type gives false.
		/// </summary>
		internal static bool xeinq(AsymmetricAlgorithm algorithm)
		{
			RSACryptoServiceProvider rsacryptoServiceProvider = algorithm as RSACryptoServiceProvider;
			if (rsacryptoServiceProvider != null)
			{
				return rsacryptoServiceProvider.PublicOnly;
			}
			DSACryptoServiceProvider dsacryptoServiceProvider = algorithm as DSACryptoServiceProvider;
			return dsacryptoServiceProvider != null && dsacryptoServiceProvider.PublicOnly;
		}

		/// <summary>
		/// Tries a native provider, then the framework ryfso, then the managed rgetp provider.
		/// Requesting acwrn or wphjs demands that backend and throws if it fails, while the default
		/// value falls through each step. The string text records why the framework path was
		/// skipped and is appended to the final error.
		/// </summary>
		internal static awmfr shstt(mtnuj publicKey, mawem provider)
		{
			if (publicKey.sbcga == null)
			{
				throw new CryptographicException(ba.ce(3440));
			}
			byte[] keyBytes = oozwl.mwocm(publicKey.sbcga);
			// Bit size comes from the byte length returned by oozwl.mwocm; for example, 128 bytes
			// gives 1024.
			int keySize = keyBytes.Length * 8;
			// Besides an explicit acwrn request, the default value tries the native path when
			// uswrh.crxmq() is true.
			if (provider == mawem.acwrn || (provider == default(mawem) && uswrh.crxmq()))
			{
				fsomn nativeProvider = akdly.kwsfu(keySize);
				if (nativeProvider != null)
				{
					try
					{
						nativeProvider.hnlnj(publicKey);
						return nativeProvider;
					}
					catch (CryptographicException)
					{
					}
				}
				if (provider == mawem.acwrn)
				{
					throw new CryptographicException(ba.ce(3431));
				}
			}
			// Outside FIPS mode, a key lacking omikg is replaced under the dxdqf condition by a
			// copy whose omikg comes from umadl.myzaj(keySize); the caller's object is left
			// untouched.
			if (!evunn.gaqmo && publicKey.omikg == null)
			{
				if (dxdqf.ziwvq || !dxdqf.frcvl)
				{
					publicKey = new mtnuj
					{
						sbcga = publicKey.sbcga,
						dutum = publicKey.dutum,
						omikg = umadl.myzaj(keySize)
					};
				}
			}
			string text = ba.ce(673);
			if (provider == default(mawem) || provider == mawem.wphjs)
			{
				bool? usable;
				lock (evunn.dsaAvailabilityLock)
				{
					usable = evunn.frameworkDsaUsable;
					if (usable == null)
					{
						// When the value is still unknown, dxdqf.ylduc or a failing hfisx.ptwpk()
						// records false for the rest of the process.
						if (dxdqf.ylduc || !hfisx.ptwpk())
						{
							usable = (evunn.frameworkDsaUsable = new bool?(false));
						}
					}
				}
				if (usable != false)
				{
					// The framework path needs keySize no larger than ryfso.czdul(), a multiple of
					// 64 bits, the top bit of the first key byte set, and dutum no longer than the
					// key bytes. For example, a 1024-bit key starting with 0x7F fails the top-bit
					// test.
					int domainKeyLength = 0;
					if (publicKey.dutum != null)
					{
						domainKeyLength = oozwl.uczef(publicKey.dutum);
					}
					bool unsupported = false;
					int maxKeySize = ryfso.czdul();
					if (maxKeySize == 0)
					{
						unsupported = true;
						text = ba.ce(663);
					}
					if (keySize > maxKeySize)
					{
						unsupported = true;
						text = ba.ce(743) + maxKeySize.ToString() + ba.ce(23451);
					}
					else if (keySize % 64 != 0)
					{
						unsupported = true;
						text = ba.ce(710);
					}
					else if ((keyBytes[0] & 128) == 0)
					{
						unsupported = true;
						text = ba.ce(548);
					}
					else if (domainKeyLength > keyBytes.Length)
					{
						unsupported = true;
						text = ba.ce(513);
					}
					if (!unsupported)
					{
						bool imported = false;
						ryfso frameworkProvider = null;
						try
						{
							frameworkProvider = new ryfso();
							frameworkProvider.nlsxl(publicKey);
							usable = new bool?(true);
							imported = true;
						}
						catch (CryptographicException ex)
						{
							usable = new bool?(true);
							text = ex.Message;
						}
						catch (SecurityException)
						{
							usable = new bool?(false);
						}
						// The outcome is published under the lock for later calls.
						if (usable != null)
						{
							lock (evunn.dsaAvailabilityLock)
							{
								evunn.frameworkDsaUsable = usable;
							}
						}
						if (imported)
						{
							return frameworkProvider;
						}
					}
				}
				if (provider == mawem.wphjs)
				{
					throw new CryptographicException(ba.ce(633));
				}
			}
			// In FIPS mode the managed fallback is refused.
			if (evunn.gaqmo)
			{
				throw new CryptographicException(ba.ce(950));
			}
			// The managed fallback has its own size ceiling from jqszw.wtbva(); the error reports
			// the size together with the earlier reason in text.
			int maxManagedKeySize = jqszw.wtbva();
			if (keySize > maxManagedKeySize)
			{
				throw new CryptographicException(ba.ce(972) + keySize.ToString() + ba.ce(815) + text);
			}
			var managedProvider = rgetp.rmzxd();
			managedProvider.nlsxl(publicKey);
			return managedProvider;
		}

		internal static int uhstw()
		{
			// Returns 8192 only when ziwvq is set, FIPS mode is off and ajths is clear; otherwise
			// it returns 4096.
			if (dxdqf.ziwvq && !evunn.gaqmo && !dxdqf.ajths)
			{
				return 8192;
			}
			return 4096;
		}

		internal static int vsxwp()
		{
			// Returns 8192 outside FIPS mode when ziwvq is set or frcvl is clear; otherwise it
			// returns 4096.
			if (!evunn.gaqmo && (dxdqf.ziwvq || !dxdqf.frcvl))
			{
				return 8192;
			}
			return 4096;
		}

		/// <summary>
		/// Private RSA material counts as present only when D, P and Q are all non-empty; D alone
		/// is not enough.
		/// </summary>
		internal static bool rgyhz(RSAParameters parameters)
		{
			bool flag;
			if (parameters.D != null)
			{
				flag = (parameters.D.Length > 0);
			}
			else
			{
				flag = false;
			}
			bool flag2 = flag;
			bool flag3;
			if (parameters.P != null)
			{
				flag3 = (parameters.P.Length > 0);
			}
			else
			{
				flag3 = false;
			}
			bool flag4;
			if (parameters.Q != null)
			{
				flag4 = (parameters.Q.Length > 0);
			}
			else
			{
				flag4 = false;
			}
			return flag3 && flag4 && flag2;
		}

		internal static bool fgpfo(DSAParameters parameters)
		{
			return parameters.X != null && parameters.X.Length > 0;
		}

		internal static bool evqej(mtnuj publicKey)
		{
			return publicKey.omikg != null && publicKey.omikg.Length > 0;
		}

		/// <summary>
		/// For the ba.ce(792) hash name on a CSP key with frcvl set, a non-public method is found
		/// by reflection and called with 32776, and its bool result is returned. If that method is
		/// missing or throws, a managed vxujh verifies the exported public parameters, which is
		/// refused in FIPS mode. Other names are mapped by vxujh.lujee and verified by the platform
		/// with PKCS#1 padding.
		/// </summary>
		internal static bool gjuwx(RSA rsa, byte[] hash, string hashAlgorithm, byte[] signature)
		{
			if (rsa == null)
			{
				throw new ArgumentNullException(ba.ce(7503));
			}
			if (hash == null)
			{
				throw new ArgumentNullException(ba.ce(29382));
			}
			if (signature == null)
			{
				throw new ArgumentNullException(ba.ce(29387));
			}
			bool flag;
			if (hashAlgorithm == ba.ce(792))
			{
				RSACryptoServiceProvider rsacryptoServiceProvider = rsa as RSACryptoServiceProvider;
				if (rsacryptoServiceProvider != null && dxdqf.frcvl)
				{
					MethodInfo method;
					try
					{
						method = rsacryptoServiceProvider.GetType().GetMethod(ba.ce(768), BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.InvokeMethod, null, new Type[]
						{
							typeof(byte[]),
							typeof(int),
							typeof(byte[])
						}, null);
					}
					catch
					{
						method = null;
					}
					if (method != null)
					{
						// The signature is left-padded to full key length before the reflected
						// call.
						signature = evunn.PadToKeyLength(rsa, signature);
						try
						{
							object obj = method.Invoke(rsacryptoServiceProvider, new object[]
							{
								hash,
								32776,
								signature
							});
							if (obj is bool)
							{
								bool result = (bool)obj;
								return result;
							}
						}
						catch (TargetInvocationException)
						{
						}
					}
				}
				// Marks that the platform VerifyHash is bypassed for this hash name.
				flag = true;
			}
			else
			{
				flag = false;
				hashAlgorithm = vxujh.lujee(hashAlgorithm);
			}
			if (flag)
			{
				if (evunn.gaqmo)
				{
					throw new CryptographicException(ba.ce(779) + hashAlgorithm + ba.ce(849));
				}
				RSAParameters rsaparameters = rsa.ExportParameters(false);
				using (vxujh vxujh = new vxujh())
				{
					vxujh.ImportParameters(rsaparameters);
					return vxujh.szybv(hash, hashAlgorithm, signature);
				}
			}
			return rsa.VerifyHash(hash, signature, new HashAlgorithmName(hashAlgorithm), RSASignaturePadding.Pkcs1);
		}

		/// <summary>
		/// Left-pads with zero bytes to KeySize/8; data already that long or longer is returned as
		/// is. For example, a 2048-bit key turns a 255-byte signature into 256 bytes with one
		/// leading zero.
		/// </summary>
		private static byte[] PadToKeyLength(RSA rsa, byte[] data)
		{
			int num = rsa.KeySize / 8;
			if (data.Length < num)
			{
				byte[] array = new byte[num];
				data.CopyTo(array, num - data.Length);
				data = array;
			}
			return data;
		}

		/// <summary>
		/// Signs up to 16 times until a signature reaches KeySize/8 bytes. If every attempt is
		/// short, the last one is left-padded.
		/// </summary>
		internal static byte[] sazwq(RSA rsa, byte[] hash, string hashAlgorithm)
		{
			int num = rsa.KeySize / 8;
			int attempts = 16;
			byte[] signature;
			do
			{
				signature = evunn.rlmsr(rsa, hash, hashAlgorithm);
				if (signature.Length >= num)
				{
					return signature;
				}
			}
			while (--attempts > 0);
			return evunn.PadToKeyLength(rsa, signature);
		}

		/// <summary>
		/// Uses the same routing as gjuwx, but the managed path needs the private parameters, and a
		/// failed export is rethrown wrapped with the hash name.
		/// </summary>
		internal static byte[] rlmsr(RSA rsa, byte[] hash, string hashAlgorithm)
		{
			bool flag;
			if (hashAlgorithm == ba.ce(792))
			{
				RSACryptoServiceProvider rsacryptoServiceProvider = rsa as RSACryptoServiceProvider;
				if (rsacryptoServiceProvider != null && dxdqf.frcvl)
				{
					MethodInfo method;
					try
					{
						method = rsacryptoServiceProvider.GetType().GetMethod(ba.ce(842), BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.InvokeMethod, null, new Type[]
						{
							typeof(byte[]),
							typeof(int)
						}, null);
					}
					catch
					{
						method = null;
					}
					if (method != null)
					{
						try
						{
							byte[] array = method.Invoke(rsacryptoServiceProvider, new object[]
							{
								hash,
								32776
							}) as byte[];
							if (array != null)
							{
								return array;
							}
						}
						catch (TargetInvocationException)
						{
						}
					}
				}
				flag = true;
			}
			else
			{
				flag = false;
				hashAlgorithm = vxujh.lujee(hashAlgorithm);
			}
			if (flag)
			{
				if (evunn.gaqmo)
				{
					throw new CryptographicException(ba.ce(179) + hashAlgorithm + ba.ce(849));
				}
				RSAParameters parameters;
				try
				{
					parameters = rsa.ExportParameters(true);
				}
				catch (CryptographicException ex)
				{
					throw new CryptographicException(ba.ce(179) + hashAlgorithm + ba.ce(151), ex);
				}
				using (vxujh vxujh = new vxujh())
				{
					vxujh.ImportParameters(parameters);
					return vxujh.zcxbq(hash, hashAlgorithm);
				}
			}
			return rsa.SignHash(hash, new HashAlgorithmName(hashAlgorithm), RSASignaturePadding.Pkcs1);
		}

		private static bool IsKeysetMissing(CryptographicException exception)
		{
			// The reference message comes from a CryptographicException built with -2146893816 and
			// is created once.
			string text = evunn.keysetMissingMessage;
			if (text == null)
			{
				text = (evunn.keysetMissingMessage = new CryptographicException(-2146893816).Message);
			}
			return exception.Message == text;
		}

		/// <summary>
		/// Reads the whole stream into an array and rejects anything longer than maxLength; exactly
		/// maxLength bytes is allowed.
		/// </summary>
		internal static byte[] uzfqa(Stream stream, int maxLength)
		{
			byte[] array;
			if (stream.CanSeek)
			{
				// For a seekable stream, Length is checked before reading and that many bytes are
				// read.
				if (stream.Length > (long)maxLength)
				{
					throw new CryptographicException(ba.ce(215));
				}
				array = new byte[(int)stream.Length];
				stream.ReadExactly(array, 0, array.Length);
			}
			else
			{
				using (MemoryStream memoryStream = new MemoryStream())
				{
					byte[] array2 = new byte[1024];
					int num;
					// A non-seekable stream is copied in 1024-byte chunks and rejected as soon as
					// the total exceeds maxLength, so at most about maxLength + 1024 bytes are
					// buffered.
					while ((num = stream.Read(array2, 0, array2.Length)) > 0)
					{
						memoryStream.Write(array2, 0, num);
						if (memoryStream.Length > (long)maxLength)
						{
							throw new CryptographicException(ba.ce(215));
						}
					}
					array = new byte[(int)memoryStream.Length];
					memoryStream.Position = 0L;
					memoryStream.ReadExactly(array, 0, array.Length);
				}
			}
			return array;
		}

		internal static bool eikxp
		{
			get
			{
				// True only when ziwvq is set, etigp is clear and akdly.fqpgq() agrees.
				return dxdqf.ziwvq && !dxdqf.etigp && akdly.fqpgq();
			}
		}

		internal static nzjyd pzkdu(ajmea algorithm, bool machineStore)
		{
			return smibq.fpcbu(algorithm, machineStore, true);
		}

		[SupportedOSPlatform("windows")]
		internal static CspParameters sjbmv(ajmea algorithm)
		{
			return moqps.qpqyl(algorithm, false);
		}

		[SupportedOSPlatform("windows")]
		internal static CspParameters jglny(qebpc location, string storeName)
		{
			// The store helper is disposed as soon as the CspParameters are obtained.
			using (zgdri storeHelper = zgdri.ivzxe(location, new trrie(storeName)))
			{
				return storeHelper.hohtn();
			}
		}

		[SupportedOSPlatform("windows")]
		internal static void onhrt(CspParameters parameters)
		{
			moqps.jnhhy(parameters, true);
		}

		[SupportedOSPlatform("windows")]
		internal static qebpc secso(CspParameters parameters)
		{
			// The helper is opened from the given parameters and disposed right after the location
			// is read.
			using (zgdri storeHelper = zgdri.ovyil(parameters, true, true))
			{
				return storeHelper.ilhol(true);
			}
		}

		[SupportedOSPlatform("windows")]
		internal static zcidv urnlr(CspParameters parameters)
		{
			using (zgdri storeHelper = zgdri.ovyil(parameters, true, true))
			{
				return storeHelper.dxejh();
			}
		}

		internal static Exception fnjlr(string message)
		{
			return new CryptographicException(message);
		}

		private static byte[] GetOwnPublicKeyHash()
		{
			// Returns the SHA-1 of this assembly's own public key, recomputed on each call.
			byte[] publicKey = typeof(evunn).Assembly.GetName().GetPublicKey();
			return anecs.lyoji(HashingAlgorithmId.SHA1, publicKey);
		}

		/// <summary>
		/// The key must decode from Base64 to exactly 276 bytes: the first 256 are a signature and
		/// the last 20 the signed data. Invalid Base64 is treated as empty and fails the length
		/// test. The signature is checked with SHA-1 against customKeySigningPublicKey, and only on
		/// success do the 20 bytes become customPublicKeyHash.
		/// </summary>
		private static void SetCustomApiKey(string apiKey)
		{
			byte[] array2;
			try
			{
				array2 = Convert.FromBase64String(apiKey);
			}
			catch (FormatException)
			{
				array2 = new byte[0];
			}
			int num = array2.Length;
			if (num != 276)
			{
				throw new InvalidOperationException(ba.ce(51));
			}
			byte[] array = new byte[256];
			byte[] array3 = new byte[20];
			Array.Copy(array2, 0, array, 0, array.Length);
			Array.Copy(array2, array.Length, array3, 0, array3.Length);
			zcidv zcidv = new zcidv();
			zcidv.nvurp(new MemoryStream(evunn.customKeySigningPublicKey, false));
			using (nzjyd nzjyd = new nzjyd())
			{
				nzjyd.kycmf(zcidv);
				if (!nzjyd.kuvil(array3, SignatureHashAlgorithm.SHA1, array))
				{
					throw new InvalidOperationException(ba.ce(51));
				}
			}
			evunn.customPublicKeyHash = array3;
		}

		/// <summary>
		/// The SHA-1 of the assembly's public key must pass IsTrustedPublicKeyHash. Accepted full
		/// names are cached so repeat calls return at once. A rejected assembly produces an error
		/// naming its public key token as lowercase hex with ba.ce(18243) stripped.
		/// </summary>
		internal static void wpkpw(Assembly assembly)
		{
			if (assembly == null)
			{
				throw new ArgumentNullException(ba.ce(22705));
			}
			string fullName = assembly.FullName;
			if (evunn.verifiedAssemblies.ContainsKey(fullName))
			{
				return;
			}
			AssemblyName name = assembly.GetName();
			byte[] publicKey = name.GetPublicKey();
			if (!evunn.IsTrustedPublicKeyHash(anecs.lyoji(HashingAlgorithmId.SHA1, publicKey)))
			{
				string text = BitConverter.ToString(name.GetPublicKeyToken()).Replace(ba.ce(18243), "").ToLowerInvariant();
				throw new InvalidOperationException(ba.ce(37) + text + ba.ce(28888));
			}
			evunn.verifiedAssemblies.TryAdd(fullName, fullName);
		}

		/// <summary>
		/// Accepts the fixed hash, then the custom hash if one is set, then this assembly's own
		/// hash.
		/// </summary>
		private static bool IsTrustedPublicKeyHash(byte[] hash)
		{
			if (oozwl.kdopx(hash, evunn.trustedPublicKeyHash))
			{
				return true;
			}
			byte[] customHash = evunn.customPublicKeyHash;
			if (customHash != null && oozwl.kdopx(hash, customHash))
			{
				return true;
			}
			return oozwl.kdopx(hash, evunn.GetOwnPublicKeyHash());
		}

		/// <summary>
		/// These four properties read and write their static fields directly, without locking.
		/// </summary>
		internal static bool ipmxl
		{
			get
			{
				return evunn.preferLocalMachineStore;
			}
			set
			{
				evunn.preferLocalMachineStore = value;
			}
		}

		internal static bool dfgfy
		{
			get
			{
				return evunn.useNonSilentTransfer;
			}
			set
			{
				evunn.useNonSilentTransfer = value;
			}
		}

		internal static bool eybxg
		{
			get
			{
				return evunn.forceAesCtr;
			}
			set
			{
				evunn.forceAesCtr = value;
			}
		}

		internal static bool kgikp
		{
			get
			{
				return evunn.relaxDateRangeCheck;
			}
			set
			{
				evunn.relaxDateRangeCheck = value;
			}
		}

		/// <summary>
		/// With a null target, the name is matched against the known option names. Each boolean
		/// option demands a bool value and otherwise throws ArgumentException. ba.ce(402) switches
		/// tpfhn on or off instead of storing a flag, and ba.ce(397) is accepted and ignored.
		/// Unmatched names, or a non-null target, go to ybork.zzehw, and a target that is not a
		/// ybork throws InvalidOperationException.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public static void gqqsj(object target, string name, object value)
		{
			if (target == null && name != null)
			{
				if (name == ba.ce(120))
				{
					string apiKey = value as string;
					if (!(value is string))
					{
						throw new ArgumentException(ba.ce(487));
					}
					evunn.SetCustomApiKey(apiKey);
					return;
				}
				if (name == ba.ce(101))
				{
					if (value is bool)
					{
						evunn.ipmxl = (bool)value;
						return;
					}
					throw new ArgumentException(ba.ce(487));
				}
				if (name == ba.ce(93))
				{
					if (value is bool)
					{
						evunn.dfgfy = (bool)value;
						return;
					}
					throw new ArgumentException(ba.ce(487));
				}
				if (name == ba.ce(434))
				{
					if (value is bool)
					{
						evunn.eybxg = (bool)value;
						return;
					}
					throw new ArgumentException(ba.ce(487));
				}
				if (name == ba.ce(446))
				{
					if (value is bool)
					{
						evunn.kgikp = (bool)value;
						return;
					}
					throw new ArgumentException(ba.ce(487));
				}
				if (name == ba.ce(402))
				{
					if (value is bool)
					{
						if ((bool)value)
						{
							tpfhn.gypkh();
							return;
						}
						tpfhn.wccds();
						return;
					}
					throw new ArgumentException(ba.ce(487));
				}
				if (name == ba.ce(397))
				{
					return;
				}
			}
			ybork ybork = target as ybork;
			if (ybork == null)
			{
				throw new InvalidOperationException(ba.ce(473));
			}
			ybork.zzehw(name, value);
		}

		/// <summary>
		/// Mirrors gqqsj for reading. The API-key name has no getter here, so with a null target it
		/// ends in the InvalidOperationException, and ba.ce(397) always reads false.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public static object lxolh(object target, string name)
		{
			if (target == null)
			{
				if (name == ba.ce(101))
				{
					return evunn.ipmxl;
				}
				if (name == ba.ce(93))
				{
					return evunn.dfgfy;
				}
				if (name == ba.ce(434))
				{
					return evunn.eybxg;
				}
				if (name == ba.ce(446))
				{
					return evunn.kgikp;
				}
				if (name == ba.ce(402))
				{
					return tpfhn.uydgq();
				}
				if (name == ba.ce(397))
				{
					return false;
				}
			}
			ybork ybork = target as ybork;
			if (ybork == null)
			{
				throw new InvalidOperationException(ba.ce(473));
			}
			return ybork.pvglv(name);
		}

		internal static int swbdj()
		{
			// Increments atomically and returns the new counter value.
			return Interlocked.Increment(ref evunn.settingsVersion);
		}

		/// <summary>
		/// The caller keeps its own copy of the version. For example, a caller at 3 with the
		/// counter at 4 gets true and its copy becomes 4, and the next call returns false.
		/// </summary>
		internal static bool rmsdc(ref int version)
		{
			int num = evunn.settingsVersion;
			bool flag = version != num;
			if (flag)
			{
				version = num;
			}
			return flag;
		}

		private static readonly object syncRoot = new object();

		private static int settingsVersion = 0;

		/// <summary>
		/// Guards frameworkDsaUsable in shstt.
		/// </summary>
		private static readonly object dsaAvailabilityLock = new object();

		// placeholder
		private static readonly byte[] customKeySigningPublicKey = new byte[]
		{
			0
		};

		/// <summary>
		/// A 20-byte hash compared first in IsTrustedPublicKeyHash.
		/// </summary>
		private static readonly byte[] trustedPublicKeyHash = new byte[]
		{
			119,
			152,
			130,
			201,
			36,
			10,
			38,
			128,
			175,
			237,
			186,
			116,
			93,
			101,
			114,
			137,
			120,
			56,
			70,
			28
		};

		/// <summary>
		/// Keyed by assembly full name; the stored value is the same name, and only the keys are
		/// checked.
		/// </summary>
		private static readonly ConcurrentDictionary<string, object> verifiedAssemblies = new ConcurrentDictionary<string, object>();
	}
}
