// Written from its callers (vvfjp, CertificateChain, nlulb; the NCrypt calls: ulbjz): whether the Windows CryptoAPI stores are used, and the chain status a result keeps.
using System;

namespace przdo
{
	internal static partial class oadlc
	{
		/// <summary>
		/// Whether certificates, stores and keys go through the Windows CryptoAPI. Its native
		/// methods stand nowhere in the sources, so the managed .NET path is always taken.
		/// </summary>
		internal static bool zsaro => false;

		/// <summary>
		/// The validation status bits as a validation result keeps them.
		/// </summary>
		internal static long dgcag(long status)
		{
			return status;
		}

		// The Windows CryptoAPI store and PFX calls. They stand nowhere in the sources and crypt32 can't be
		// had here: each refuses. The callers take these paths only when zsaro holds, which it never does.

		internal static nint CertOpenStore(nint storeProvider, int encodingType, nint cryptProvider, int flags, string parameter)
		{
			throw new PlatformNotSupportedException();
		}

		internal static int CertCloseStore(nint certStore, int flags)
		{
			throw new PlatformNotSupportedException();
		}

		internal static int CertAddCertificateContextToStore(nint certStore, nint certContext, int addDisposition, nint storeContext)
		{
			throw new PlatformNotSupportedException();
		}

		internal static nint CertDuplicateCertificateContext(nint certContext)
		{
			throw new PlatformNotSupportedException();
		}

		internal static int CertDeleteCertificateFromStore(nint certContext)
		{
			throw new PlatformNotSupportedException();
		}

		internal static nint CertEnumCertificatesInStore(nint certStore, nint previousCertContext)
		{
			throw new PlatformNotSupportedException();
		}

		internal static nint CertFindCertificateInStore(nint certStore, int encodingType, int findFlags, int findType, nint findPara, nint previousCertContext)
		{
			throw new PlatformNotSupportedException();
		}

		internal static int CertFreeCertificateContext(nint certContext)
		{
			throw new PlatformNotSupportedException();
		}

		internal static int PFXExportCertStoreEx(nint certStore, nint pfx, string password, nint reserved, uint flags)
		{
			throw new PlatformNotSupportedException();
		}

		internal static int PFXIsPFXBlob(nint pfx)
		{
			throw new PlatformNotSupportedException();
		}

		internal static int PFXVerifyPassword(nint pfx, string password, int flags)
		{
			throw new PlatformNotSupportedException();
		}

		internal static nint PFXImportCertStore(nint pfx, string password, uint flags)
		{
			throw new PlatformNotSupportedException();
		}

		// The CryptoAPI key calls of a certificate's private key (zkakp's pnvzl): crypt32/advapi32 can't be had
		// here, so each refuses like the store calls above.

		internal static int CertGetCertificateContextProperty(nint certContext, int propertyId, nint data, out int size)
		{
			throw new PlatformNotSupportedException();
		}

		internal static int CertSetCertificateContextProperty(nint certContext, int propertyId, int flags, ref ippll data)
		{
			throw new PlatformNotSupportedException();
		}

		internal static int CryptAcquireContext(out nint provider, string containerName, string providerName, int providerType, uint flags)
		{
			throw new PlatformNotSupportedException();
		}

		internal static int CryptAcquireCertificatePrivateKey(nint certContext, uint flags, nint reserved, out nint keyHandle, out int keySpec, out int callerFree)
		{
			throw new PlatformNotSupportedException();
		}

		// The CryptoAPI key, hash and cipher calls of aaeco (a key in a CSP container): they refuse like the rest.

		internal static int CryptReleaseContext(nint provider, int flags)
		{
			throw new PlatformNotSupportedException();
		}

		internal static int CryptGetProvParam(nint provider, int parameter, byte[] data, ref int length, int flags)
		{
			throw new PlatformNotSupportedException();
		}

		internal static int CryptGetUserKey(nint provider, uint keySpec, out nint key)
		{
			throw new PlatformNotSupportedException();
		}

		internal static int CryptImportKey(nint provider, nint data, int dataLength, nint publicKey, int flags, out nint key)
		{
			throw new PlatformNotSupportedException();
		}

		internal static int CryptDestroyKey(nint key)
		{
			throw new PlatformNotSupportedException();
		}

		internal static int CryptCreateHash(nint provider, int algorithmId, nint key, int flags, out nint hash)
		{
			throw new PlatformNotSupportedException();
		}

		internal static int CryptSetHashParam(nint hash, int parameter, byte[] data, int flags)
		{
			throw new PlatformNotSupportedException();
		}

		internal static int CryptDestroyHash(nint hash)
		{
			throw new PlatformNotSupportedException();
		}

		internal static int CryptSignHash(nint hash, int keySpec, nint description, int flags, byte[] signature, ref int length)
		{
			throw new PlatformNotSupportedException();
		}

		internal static int CryptVerifySignature(nint hash, byte[] signature, int signatureLength, nint publicKey, nint description, int flags)
		{
			throw new PlatformNotSupportedException();
		}

		internal static int CryptEncrypt(nint key, nint hash, int final, int flags, nint data, ref int length, int bufferLength)
		{
			throw new PlatformNotSupportedException();
		}

		internal static int CryptDecrypt(nint key, nint hash, int final, int flags, byte[] data, ref int length)
		{
			throw new PlatformNotSupportedException();
		}

		/// <summary>
		/// The flags aaeco passes to the hash, verify and import calls: none (CryptSetHashParam takes no other).
		/// </summary>
		internal const int ctyuo = 0;

		/// <summary>
		/// Throws the message, with the last Win32 error filled in, when a CryptoAPI call returned 0 (failed).
		/// </summary>
		internal static void etuvo(int result, string message)
		{
			if (result == 0)
			{
				throw new System.Security.Cryptography.CryptographicException(roihn.ihwnc(message, System.Runtime.InteropServices.Marshal.GetLastWin32Error()));
			}
		}

		// The CNG key storage calls of ulbjz (a key in an NCrypt key storage provider): ncrypt can't be had
		// here, so each refuses like the CryptoAPI calls above; ulbjz.gxute holds only with zsaro, which never does.

		internal static int NCryptOpenStorageProvider(out nint provider, string providerName, int flags)
		{
			throw new PlatformNotSupportedException();
		}

		internal static int NCryptOpenKey(nint provider, out nint key, string keyName, int keySpec, int flags)
		{
			throw new PlatformNotSupportedException();
		}

		internal static int NCryptImportKey(nint provider, nint importKey, string blobType, ref ubmwx.myqez parameterList, out nint key, byte[] data, int dataLength, uint flags)
		{
			throw new PlatformNotSupportedException();
		}

		internal static int NCryptFinalizeKey(nint key, uint flags)
		{
			throw new PlatformNotSupportedException();
		}

		internal static int NCryptExportKey(nint key, nint exportKey, string blobType, nint parameterList, byte[] output, int outputLength, out int length, int flags)
		{
			throw new PlatformNotSupportedException();
		}

		internal static int NCryptGetProperty(nint handle, string property, byte[] output, int outputLength, out int length, int flags)
		{
			throw new PlatformNotSupportedException();
		}

		internal static int NCryptSetProperty(nint handle, string property, byte[] input, int inputLength, uint flags)
		{
			throw new PlatformNotSupportedException();
		}

		internal static int NCryptSignHash(nint key, nint paddingInfo, byte[] hash, int hashLength, byte[] signature, int signatureLength, out int length, int flags)
		{
			throw new PlatformNotSupportedException();
		}

		internal static int NCryptDecrypt(nint key, byte[] input, int inputLength, nint paddingInfo, byte[] output, int outputLength, out int length, int flags)
		{
			throw new PlatformNotSupportedException();
		}

		internal static int NCryptDeleteKey(nint key, int flags)
		{
			throw new PlatformNotSupportedException();
		}

		internal static int NCryptFreeObject(nint handle)
		{
			throw new PlatformNotSupportedException();
		}

		/// <summary>
		/// Throws when a CNG call returned a failing status (anything but 0, ERROR_SUCCESS), with the
		/// status's system message.
		/// </summary>
		internal static void mnetv(int status)
		{
			if (status != 0)
			{
				throw new System.Security.Cryptography.CryptographicException(status);
			}
		}

		/// <summary>
		/// Where a certificate's private key is kept (CRYPT_KEY_PROV_INFO): container, provider, provider type,
		/// flags and key number.
		/// </summary>
		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		internal struct ippll
		{
			public string yfvbg;
			public string orzsm;
			public int vzrin;
			public uint mbvbp;
			public int providerParameterCount;
			public nint providerParameters;
			public int pvpbu;
		}

		/// <summary>
		/// The header of a CryptoAPI public-key blob (PUBLICKEYSTRUC followed by RSAPUBKEY): blob type,
		/// version, reserved, algorithm id, magic, bit length and public exponent, 20 bytes in all.
		/// </summary>
		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
		internal struct ctzhq
		{
			public byte bType;
			public byte bVersion;
			public short reserved;
			public int aiKeyAlg;
			public uint magic;
			public uint bitlen;
			public uint pubexp;
		}
	}
}
