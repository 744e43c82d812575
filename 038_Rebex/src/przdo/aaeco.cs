/*
 * Wraps a CryptoAPI provider context and key handle so that an RSA or DSA key can sign, verify,
 * encrypt, decrypt and export its parameters. Keys come from one of two paths. mqjbh acquires a
 * named key container and picks the algorithm from the provider type. kymhs and dmyfe turn RSA key
 * data into a public key blob and import it into a verification context. The operations reverse
 * byte order at each CryptoAPI call. keyKind limits signing and decrypting to container keys, and
 * ReleaseHandles frees an imported key before its context when the object owns its handles.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;
using PinnedByteArraySpan = Rebex.Utils.Interop.PinnedByteArraySpan;

namespace przdo
{
	// Asymmetric key (RSA or DSA) backed by a CryptoAPI provider.
	[SupportedOSPlatform("windows")]
	internal partial class aaeco : pnvzl, ehhym
	{
		public const string qlqtb = "Sign operation requires private key.";
		public const string gwdjm = "Decrypt operation requires private key.";
		public const string wvdyt = "Could not acquire crypto context.";
		public const string xgogp = "Unable to import public key.";
		public const string xxlhw = "Could not create crypto hash object (CryptCreateHash).";

		// crypto provider context handle
		private nint providerHandle;

		// Key algorithm (ex. RSA)
		private readonly KeyAlgorithm keyAlgorithm;

		// key specification used for signing
		private readonly int keySpec;

		// true if the handles are released on dispose
		private readonly bool ownsHandles;

		// true if SHA-2 hashes may be used for signing
		private readonly bool supportsSha2;

		// determines how the key handle was obtained
		private enum KeyKind
		{
			None,
			// key handle belongs to a key container
			ContainerKey,
			// key handle is obtained using CryptImportKey API
			ImportedKey
		}

		/// <summary>
		/// Set once during construction. ImportedKey means keyHandle must be destroyed by this
		/// object. Only ContainerKey lets lmrji and hlykq proceed.
		/// </summary>
		private readonly KeyKind keyKind;

		// key handle for crypto operations
		private nint keyHandle;

		// name of this key
		private string name;

		// key algorithm and size of key
		private AsymmetricKeyAlgorithmId algorithmId;
		private int keySize;

		/// <summary>
		/// Releases the native handles whether or not disposing is true, because they are
		/// unmanaged.
		/// </summary>
		protected override void xyewc(bool disposing)
		{
			ReleaseHandles(disposing);
		}

		private void ReleaseHandles(bool disposing)
		{
			if (ownsHandles)
			{
				// Only an imported key has its own handle to destroy. A container key is reached
				// through the provider context.
				if (keyKind == KeyKind.ImportedKey)
				{
					oadlc.CryptDestroyKey(keyHandle);
				}

				// The key is destroyed before its context is released, so the key never outlives
				// the context that holds it.
				oadlc.CryptReleaseContext(providerHandle, 0);
			}
		}

		// Error messages
		private readonly string setHashErrorMessage = bg.ck(57469);
		private readonly string verifyErrorMessage = bg.ck(57357);
		private readonly string encryptErrorMessage = bg.ck(57559);

		// Creates an RSA key from a public key blob.
		private aaeco(byte[] keyBlob, int bitLength, Func<System.Security.Cryptography.CspParameters> cspParameters)
			: base(cspParameters)
		{
			// Validation runs before ImportKey, so bad arguments never acquire a context.
			if (keyBlob == null)
				throw new ArgumentNullException(bg.ck(57585));

			if (bitLength <= 0)
				throw new ArgumentOutOfRangeException(bg.ck(2301));

			// ImportKey fills both providerHandle and keyHandle. Marking the key as imported makes
			// ReleaseHandles destroy keyHandle, and it also makes signing and decrypting refuse
			// this public-only key.
			keyKind = KeyKind.ImportedKey;
			ImportKey(keyBlob);

			// store key data
			keyAlgorithm = KeyAlgorithm.RSA;
			tdogy = AsymmetricKeyAlgorithmId.RSA;
			// Builds the name from the algorithm and size, for example "RSA" plus 2048 gives
			// "RSA2048".
			plgvy = tdogy.ToString() + bitLength.ToString();
			KeySize = bitLength;
			supportsSha2 = true;
			ownsHandles = true;
		}

		/// <summary>
		/// Mirrors supportsSha2, which czgvy consults before accepting SHA-256, SHA-384 or SHA-512.
		/// </summary>
		public bool jkgpz => supportsSha2;

		//
		// Creates a key out of the RSA parameters
		//
		public static aaeco kymhs(System.Security.Cryptography.RSAParameters parameters)
		{
			return dmyfe(new ltojo(parameters));
		}

		//
		// Creates a key out of the RSA key data
		//
		public static aaeco dmyfe(ltojo keyData)
		{
			if (keyData == null)
				throw new ArgumentNullException(bg.ck(64855));

			// Converts the key data into the blob format that CryptImportKey expects.
			var keyBlob = new tmphu().ppuhj(keyData);

			// PROV_RSA_AES
			var cspParameters = new System.Security.Cryptography.CspParameters { ProviderType = 24 };

			// The bit length comes from keyData.ymtvm(). The lambda hands back the same
			// CspParameters instance on every call.
			return new aaeco(keyBlob, keyData.ymtvm(), () => cspParameters);
		}

		//
		// Obtains the key for the given CspParameters. If the key is missing
		// and throwIfMissing is true, CryptographicException is thrown.
		//
		public static glcld mqjbh(System.Security.Cryptography.CspParameters cspParameters, KeyAlgorithm requestedAlgorithm, int bitLength, bool silent, bool throwIfMissing, out int errorCode)
		{
			errorCode = 0;
			nint handle = IntPtr.Zero;

			var keyNumber = cspParameters.KeyNumber;
			var providerType = cspParameters.ProviderType;
			var providerName = cspParameters.ProviderName;
			// Returns null rather than throwing for names without the expected prefix, so callers
			// can fall back to another key source.
			if (providerName == null
				|| !providerName.StartsWith(bg.ck(21600), StringComparison.Ordinal))
			{
				// Not a CSP
				return null;
			}

			var actualProviderType = providerType;
			var actualProviderName = providerName;
			KeyAlgorithm algorithm;
			switch (actualProviderType)
			{
				// Provider type 0 is rejected outright instead of being treated as unsupported.
				case 0:
					throw new System.Security.Cryptography.CryptographicException(bg.ck(57796));
				case 24: // PROV_RSA_AES
					algorithm = KeyAlgorithm.RSA;
					break;
				case 1: // PROV_RSA_FULL
				case 2: // PROV_RSA_SIG
				case 12: // PROV_RSA_SCHANNEL
					algorithm = KeyAlgorithm.RSA;
					// amitq may replace both provider name and type through ref. The caller's
					// original providerName is still the one reported in the error at the end.
					njooq.amitq(ref actualProviderName, ref actualProviderType);
					break;
				case 13: // PROV_DSS_DH
					algorithm = KeyAlgorithm.DSA;
					break;
				default:
					// not RSA or DSA
					return null;
			}

			uint flags = 0u;
			if (silent)
			{
				// Sets the flag bit matching silent mode, so the acquire call must not show UI.
				flags |= 64u;
			}

			if ((cspParameters.Flags & System.Security.Cryptography.CspProviderFlags.UseMachineKeyStore) != 0)
			{
				// Adds the machine-store flag when the caller asked for the machine key store, not
				// the user store.
				flags |= 32u;
			}

			// The last Win32 error is read immediately after the failing call, before any other
			// call can overwrite it.
			if (oadlc.CryptAcquireContext(out handle, cspParameters.KeyContainerName, actualProviderName, actualProviderType, flags) == 0)
			{
				errorCode = Marshal.GetLastWin32Error();
			}

			// A zero handle counts as failure even when no error code was reported.
			if (errorCode != 0 || handle == IntPtr.Zero)
			{
				// The caller gets null and can inspect errorCode, which stays 0 if only the handle
				// was missing.
				if (!throwIfMissing)
					return null;

				// This one error code gets a dedicated message; every other failure uses the
				// generic formatted message.
				if (errorCode == -2146893790)
					throw new System.Security.Cryptography.CryptographicException(bg.ck(57849));

				throw new System.Security.Cryptography.CryptographicException(roihn.ozcij(bg.ck(57757), (object)errorCode, providerName));
			}

			Func<System.Security.Cryptography.CspParameters> getParameters = () => cspParameters;
			// ownsHandles is true, so disposing the returned key releases the acquired context.
			return new aaeco(handle, getParameters, algorithm, bitLength, keyNumber, true);
		}

		//
		// Checks whether the signature algorithm is supported
		//
		public override bool czgvy(rsjjs signatureAlgorithm)
		{
			// Padding hgueb.krpni is accepted only for non-RSA keys and hgueb.phvmj only for RSA
			// keys. Any other padding fails.
			switch (signatureAlgorithm.Padding)
			{
				case hgueb.krpni:
					if (keyAlgorithm == KeyAlgorithm.RSA)
						return false;
					break;
				case hgueb.phvmj:
					if (keyAlgorithm != KeyAlgorithm.RSA)
						return false;
					break;
				default:
					return false;
			}

			// DSA keys here sign only with SHA-1.
			if (keyAlgorithm == KeyAlgorithm.DSA)
			{
				return signatureAlgorithm.HashAlgorithm == SignatureHashAlgorithm.SHA1;
			}

			// The SHA-2 family also depends on the provider supporting it.
			switch (signatureAlgorithm.HashAlgorithm)
			{
				case SignatureHashAlgorithm.SHA256:
				case SignatureHashAlgorithm.SHA384:
				case SignatureHashAlgorithm.SHA512:
					return supportsSha2;
			}

			// Any remaining hash is supported if gbhla maps it. For example, MD5 on an RSA key
			// with phvmj padding maps to a nonzero id and returns true.
			return gbhla(signatureAlgorithm.HashAlgorithm) != 0;
		}

		//
		// Signs the hash
		//
		public override byte[] lmrji(byte[] hash, rsjjs signatureAlgorithm)
		{
			// Only a container key holds a private key usable by CryptSignHash.
			if (keyKind != KeyKind.ContainerKey)
				throw new System.Security.Cryptography.CryptographicException(bg.ck(61001));

			var hashAlgorithm = signatureAlgorithm.HashAlgorithm;
			var hashAlgorithmId = gbhla(hashAlgorithm);

			// Throws on an unmapped hash or on padding that does not fit the key type. Unlike
			// czgvy, it does not check supportsSha2 or the DSA hash restriction.
			CheckSignatureAlgorithm(signatureAlgorithm, hashAlgorithm, hashAlgorithmId);

			var hashHandle = nint.Zero;
			try
			{
				// The hash object is created on the key's own provider, so CryptSignHash can use
				// the container's key.
				if (oadlc.CryptCreateHash(providerHandle, hashAlgorithmId, IntPtr.Zero, 0, out hashHandle) == 0)
				{
					int error = Marshal.GetLastWin32Error();
					string providerName = njooq.fscor(providerHandle);
					throw new System.Security.Cryptography.CryptographicException(roihn.dtqqj(bg.ck(60946), (object)hashAlgorithm, providerName, (object)error));
				}

				// Loads the caller's already computed hash into the hash object, so CryptSignHash
				// signs it without hashing any data.
				if (oadlc.CryptSetHashParam(hashHandle, 2, hash, 0) == 0)
					throw new System.Security.Cryptography.CryptographicException(bg.ck(60962));

				// First call passes a null buffer only to learn the signature length. The second
				// call fills a buffer of that size.
				int length = 0;
				if (oadlc.CryptSignHash(hashHandle, keySpec, IntPtr.Zero, 0, null, ref length) == 0)
				{
					int error = Marshal.GetLastWin32Error();
					throw new System.Security.Cryptography.CryptographicException(roihn.ihwnc(bg.ck(61148), (object)error));
				}

				// A DSA signature from this provider must be exactly 40 bytes, because the
				// reversal below treats it as two 20-byte halves.
				if (length == 0 || keyAlgorithm == KeyAlgorithm.DSA && length != 40)
				{
					throw new System.Security.Cryptography.CryptographicException(bg.ck(61180));
				}

				var signature = new byte[length];
				if (oadlc.CryptSignHash(hashHandle, keySpec, IntPtr.Zero, 0, signature, ref length) == 0)
				{
					int error = Marshal.GetLastWin32Error();
					throw new System.Security.Cryptography.CryptographicException(roihn.ihwnc(bg.ck(61148), (object)error));
				}

				// CryptoAPI uses little-endian byte order.
				if (keyAlgorithm == KeyAlgorithm.DSA)
				{
					// Each 20-byte half is reversed in place, so the two halves keep their order
					// while each changes byte order.
					Array.Reverse(signature, 0, 20);
					Array.Reverse(signature, 20, 20);
				}
				else
				{
					Array.Reverse(signature, 0, signature.Length);
				}

				return signature;
			}
			finally
			{
				// The hash handle is destroyed on every path, including exceptions, but only if it
				// was created.
				if (hashHandle != IntPtr.Zero)
					oadlc.CryptDestroyHash(hashHandle);
			}
		}

		//
		// Verifies the signature of the hash
		//
		public virtual bool eumbn(byte[] hash, byte[] signature, rsjjs signatureAlgorithm)
		{
			var hashAlgorithm = signatureAlgorithm.HashAlgorithm;
			int hashAlgorithmId = gbhla(hashAlgorithm);

			CheckSignatureAlgorithm(signatureAlgorithm, hashAlgorithm, hashAlgorithmId);

			var hashHandle = nint.Zero;
			try
			{
				// Unlike lmrji, this passes oadlc.ctyuo as flags and uses the key in keyHandle for
				// verification.
				int result = oadlc.CryptCreateHash(providerHandle, gbhla(signatureAlgorithm.HashAlgorithm), IntPtr.Zero, oadlc.ctyuo, out hashHandle);
				var message = bg.ck(61062);
				oadlc.etuvo(result, message);

				oadlc.etuvo(oadlc.CryptSetHashParam(hashHandle, 2, hash, oadlc.ctyuo), setHashErrorMessage);

				// CryptoAPI uses little-endian byte order.
				byte[] reversedSignature = mzwzo.zycdk(signature, 0, signature.Length);
				// The reversal is applied to the array from mzwzo.zycdk, not to signature
				// directly.
				Array.Reverse(reversedSignature, 0, reversedSignature.Length);

				int verified = oadlc.CryptVerifySignature(hashHandle, reversedSignature, reversedSignature.Length, keyHandle, IntPtr.Zero, oadlc.ctyuo);
				// The error is captured right after verification, before any other call can
				// overwrite it.
				var error = Marshal.GetLastWin32Error();

				if (verified == 0)
				{
					// For these three error codes a failed verification simply yields false. Only
					// for other codes is the zero result handed to oadlc.etuvo.
					if (error != -2146893818 && error != 87 && error != 8)
					{
						oadlc.etuvo(verified, verifyErrorMessage);
					}
				}

				return verified != 0;
			}
			finally
			{
				if (hashHandle != IntPtr.Zero)
					oadlc.CryptDestroyHash(hashHandle);
			}
		}

		// Maps the hash algorithm to its CryptoAPI algorithm identifier.
		private static int gbhla(SignatureHashAlgorithm hashAlgorithm)
		{
			// Returns 0 for any hash without a mapping. czgvy and CheckSignatureAlgorithm treat 0
			// as unsupported.
			switch (hashAlgorithm)
			{
				case SignatureHashAlgorithm.MD5:
					return 32771;
				case SignatureHashAlgorithm.SHA1:
					return 32772;
				case SignatureHashAlgorithm.SHA256:
					return 32780;
				case SignatureHashAlgorithm.SHA384:
					return 32781;
				case SignatureHashAlgorithm.SHA512:
					return 32782;
				case SignatureHashAlgorithm.MD5SHA1:
					return 32776;
				default:
					return 0;
			}
		}

		//
		// Checks whether the encryption padding is supported
		//
		public override bool crzzt(RsaEncryptionParameters padding)
		{
			// Encryption padding applies only to RSA keys. DSA always yields false.
			if (keyAlgorithm != KeyAlgorithm.RSA)
				return false;

			switch (padding.Padding)
			{
				case upfup.zlhdd:
					return true;
				case upfup.aaxnz:
					// This padding is accepted only when both the hash and the mask hash are SHA-1
					// and the label passes mzwzo.uqzoc. GetEncryptionFlags enforces the same rules
					// by throwing.
					if (padding.HashAlgorithm != HashingAlgorithmId.SHA1 || padding.MaskHashAlgorithm != HashingAlgorithmId.SHA1)
					{
						return false;
					}
					return mzwzo.uqzoc(padding.Label);
				default:
					return false;
			}
		}

		//
		// Decrypt a block of data
		//
		public override byte[] hlykq(byte[] data, RsaEncryptionParameters padding)
		{
			// Decryption needs the container's private key. An imported public key is refused.
			if (keyKind != KeyKind.ContainerKey)
			{
				throw new System.Security.Cryptography.CryptographicException(bg.ck(61273));
			}

			// The padding is validated before any key handle is obtained, so unsupported padding
			// throws without touching the provider.
			var flags = GetEncryptionFlags(padding);

			nint userKey = nint.Zero;
			try
			{
				// Tries the first key number. If it is missing, the second lookup only decides
				// which exception is thrown, so decryption continues only when the first lookup
				// succeeds.
				if (oadlc.CryptGetUserKey(providerHandle, 1u, out userKey) == 0)
				{
					int error = Marshal.GetLastWin32Error();
					if (oadlc.CryptGetUserKey(providerHandle, 2u, out userKey) == 0)
					{
						// failed to retrieve private key
						throw new System.Security.Cryptography.CryptographicException(roihn.ihwnc(bg.ck(61281), (object)error));
					}

					throw new System.Security.Cryptography.CryptographicException(bg.ck(61191));
				}

				// CryptoAPI uses little-endian byte order.
				int length = data.Length;
				// A clone is reversed so the caller's array is left unchanged.
				byte[] buffer = (byte[])data.Clone();
				Array.Reverse(buffer, 0, length);

				// length goes in as the ciphertext size and comes back as the plaintext size,
				// which the next step uses to trim the buffer.
				if (oadlc.CryptDecrypt(userKey, IntPtr.Zero, 1, flags, buffer, ref length) == 0)
				{
					// decryption failed
					int error = Marshal.GetLastWin32Error();
					throw new System.Security.Cryptography.CryptographicException(roihn.ihwnc(bg.ck(61383), (object)error));
				}

				buffer = mzwzo.zycdk(buffer, 0, length);

				return buffer;
			}
			finally
			{
				// The user key handle obtained here is always destroyed, unlike keyHandle, which
				// ReleaseHandles owns.
				if (userKey != IntPtr.Zero)
					oadlc.CryptDestroyKey(userKey);
			}
		}

		//
		// Encrypt a block of data
		//
		public byte[] qbfmu(byte[] data, RsaEncryptionParameters padding)
		{
			if (data == null)
			{
				throw new ArgumentNullException(bg.ck(31870));
			}
			if (padding == null)
			{
				throw new ArgumentNullException(bg.ck(61418));
			}

			// GetEncryptionFlags validates the padding before any native call and returns 0 or the
			// OAEP flag.
			var encryptionFlags = GetEncryptionFlags(padding);
			int flags = 1;
			int calculated_rgbEncryptedData_size = 0;
			// Sizing call with a null buffer. calculated_rgbEncryptedData_size becomes the
			// ciphertext size for a plaintext of data.Length bytes.
			oadlc.etuvo(oadlc.CryptEncrypt(keyHandle, IntPtr.Zero, flags, encryptionFlags, IntPtr.Zero, ref calculated_rgbEncryptedData_size, data.Length), encryptErrorMessage);

			byte[] rgbEncryptedData = new byte[calculated_rgbEncryptedData_size];
			// CryptEncrypt works in place, so the plaintext is copied into the front of a buffer
			// large enough for the ciphertext.
			Array.Copy(data, rgbEncryptedData, data.Length);

			// The buffer is pinned so the native call gets a stable pointer. It is freed in the
			// finally block.
			var buffer = (PinnedByteArraySpan)new Rebex.ArrayView<byte>(rgbEncryptedData);
			// This goes in as the plaintext length and comes back as the ciphertext length written
			// into the buffer.
			int previous_length = data.Length;
			try
			{
				oadlc.etuvo(oadlc.CryptEncrypt(keyHandle, IntPtr.Zero, flags, encryptionFlags, buffer.ToPtr(), ref previous_length, calculated_rgbEncryptedData_size), encryptErrorMessage);
			}
			finally
			{
				buffer.Free();
			}

			// CryptoAPI uses little-endian byte order.
			Array.Reverse(rgbEncryptedData, 0, rgbEncryptedData.Length);

			// The whole buffer is returned reversed, so its length is the size reported by the
			// sizing call.
			return rgbEncryptedData;
		}

		//
		// Exports the key parameters
		//
		public override bbaen uqanr(bool silent)
		{
			// Takes the stored CspParameters and, when silent, adds NoPrompt so the export cannot
			// raise UI.
			var cspParameters = frxus();
			cspParameters.Flags |= silent ? System.Security.Cryptography.CspProviderFlags.NoPrompt : System.Security.Cryptography.CspProviderFlags.NoFlags;

			bbaen result;
			switch (keyAlgorithm)
			{
				case KeyAlgorithm.RSA:
					using (var rsa = new System.Security.Cryptography.RSACryptoServiceProvider(cspParameters))
					{
						rgbla.zahxg(rsa.PublicOnly, rsa, silent);
						// Passing true exports the private parameters as well as the public ones.
						result = new bbaen(rsa.ExportParameters(true));
					}
					break;
				case KeyAlgorithm.DSA:
					using (var dsa = new System.Security.Cryptography.DSACryptoServiceProvider(cspParameters))
					{
						rgbla.zahxg(dsa.PublicOnly, dsa, silent);
						result = new bbaen(dsa.ExportParameters(true));
					}
					break;
				default:
					throw new System.Security.Cryptography.CryptographicException(bg.ck(61334));
			}

			return result;
		}

		//
		// Acquires a verification context and imports the key blob into it
		//
		private void ImportKey(byte[] keyBlob)
		{
			string providerName = null;
			int providerType = 1;
			// Starts from provider type 1 with no name and lets amitq adjust both before the
			// verification context is acquired.
			njooq.amitq(ref providerName, ref providerType);

			// CRYPT_VERIFYCONTEXT
			oadlc.etuvo(oadlc.CryptAcquireContext(out providerHandle, null, providerName, providerType, 4026531840u), bg.ck(61373));

			// The blob is pinned for the native import and always unpinned afterwards, whether or
			// not the import succeeds.
			PinnedByteArraySpan buffer = (PinnedByteArraySpan)new Rebex.ArrayView<byte>(keyBlob);
			try
			{
				oadlc.etuvo(oadlc.CryptImportKey(providerHandle, buffer.ToPtr(), buffer.Length, IntPtr.Zero, oadlc.ctyuo, out keyHandle), bg.ck(60483));
			}
			finally
			{
				buffer.Free();
			}
		}

		//
		// Gets the CryptoAPI flags for the encryption padding
		//
		private int GetEncryptionFlags(RsaEncryptionParameters padding)
		{
			// Throws for DSA keys, so both encryption paths fail early on a non-RSA key.
			if (keyAlgorithm != KeyAlgorithm.RSA)
			{
				throw new System.Security.Cryptography.CryptographicException(bg.ck(57978));
			}

			int flags = 0;

			switch (padding.Padding)
			{
				case upfup.zlhdd:
					return flags;
				case upfup.aaxnz:
					if (padding.HashAlgorithm != HashingAlgorithmId.SHA1)
					{
						throw new System.Security.Cryptography.CryptographicException(bg.ck(63037) + padding.HashAlgorithm.ToString() + bg.ck(60540));
					}
					// The first check already forces SHA-1, so this effectively requires the mask
					// hash to be SHA-1 too.
					if (padding.MaskHashAlgorithm != padding.HashAlgorithm)
					{
						throw new System.Security.Cryptography.CryptographicException(bg.ck(61494));
					}
					if (!mzwzo.uqzoc(padding.Label))
					{
						throw new System.Security.Cryptography.CryptographicException(bg.ck(60444));
					}

					// CRYPT_OAEP
					flags |= 64;
					return flags;
				default:
					throw new System.Security.Cryptography.CryptographicException(bg.ck(12951));
			}
		}

		//
		// Checks that the signature algorithm fits the key
		//
		private void CheckSignatureAlgorithm(rsjjs signatureAlgorithm, SignatureHashAlgorithm hashAlgorithm, int hashAlgorithmId)
		{
			// Rejects hashes that gbhla cannot map, before any CryptoAPI hash object is created.
			if (hashAlgorithmId == 0)
			{
				throw new System.Security.Cryptography.CryptographicException(bg.ck(31828));
			}

			// Padding krpni is allowed only for non-RSA keys and phvmj only for RSA keys. Every
			// other combination throws.
			switch (signatureAlgorithm.Padding)
			{
				case hgueb.krpni:
					if (keyAlgorithm != KeyAlgorithm.RSA)
					{
						return;
					}
					goto default;
				case hgueb.phvmj:
					if (keyAlgorithm == KeyAlgorithm.RSA)
					{
						return;
					}
					goto default;
				default:
					throw new System.Security.Cryptography.CryptographicException(bg.ck(12951));
			}
		}

		public string plgvy
		{
			get { return name; }
			private set { name = value; }
		}

		public AsymmetricKeyAlgorithmId tdogy
		{
			get { return algorithmId; }
			private set { algorithmId = value; }
		}

		public int KeySize
		{
			get { return keySize; }
			private set { keySize = value; }
		}
	}
}
