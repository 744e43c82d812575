// Written from its callers (jsxqw, mqewh, khxja, vgszy, HashInfo/SignatureInfo/SignatureHashInfo, hdkeu/pxgnu/ulbjz): the Windows CNG (bcrypt) handles, structures and calls.
using System;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using Microsoft.Win32.SafeHandles;

/// <summary>
/// The Windows CNG (bcrypt.dll) API. Its native methods stand nowhere in the sources and bcrypt can't be had
/// here, so each refuses; the callers reach them only when CNG is reported available (nlgdm.yghyc), which
/// it never is on this platform, so the managed .NET path is taken. The handles and the structures passed
/// to the calls are kept, as are the names of the structures' fields that the callers set.
/// </summary>
internal static class ubmwx
{
	/// <summary>The "ObjectLength" property: the size of the working buffer of a hash object.</summary>
	internal const string tirwh = "ObjectLength";

	/// <summary>The "KeyLengths" property: the key sizes an algorithm provider accepts.</summary>
	internal const string oppef = "KeyLengths";

	/// <summary>
	/// Throws when a CNG call returned a failing status (anything but STATUS_SUCCESS).
	/// </summary>
	internal static void hwjqn(uint status)
	{
		if (status != 0)
		{
			throw new CryptographicException(unchecked((int)status));
		}
	}

	/// <summary>An encrypt or decrypt call of a key (BCryptEncrypt, BCryptDecrypt).</summary>
	internal delegate uint bhcgr(gtemk hKey, byte[] pbInput, int cbInput, gzpil pPaddingInfo, byte[] pbIV, int cbIV, byte[] pbOutput, int cbOutput, out int pcbResult, uint dwFlags);

	internal static uint BCryptOpenAlgorithmProvider(out pneyq phAlgorithm, string pszAlgId, string pszImplementation, uint dwFlags)
	{
		throw new PlatformNotSupportedException();
	}

	internal static uint BCryptCloseAlgorithmProvider(nint hAlgorithm, uint dwFlags)
	{
		throw new PlatformNotSupportedException();
	}

	internal static uint BCryptGetProperty(SafeHandle hObject, string pszProperty, byte[] pbOutput, int cbOutput, ref int pcbResult, uint dwFlags)
	{
		throw new PlatformNotSupportedException();
	}

	internal static uint BCryptGetProperty(SafeHandle hObject, string pszProperty, nint pbOutput, int cbOutput, ref int pcbResult, uint dwFlags)
	{
		throw new PlatformNotSupportedException();
	}

	internal static uint BCryptSetProperty(SafeHandle hObject, string pszProperty, byte[] pbInput, int cbInput, uint dwFlags)
	{
		throw new PlatformNotSupportedException();
	}

	internal static uint BCryptCreateHash(pneyq hAlgorithm, out laaou phHash, gzpil pbHashObject, int cbHashObject, byte[] pbSecret, int cbSecret, uint dwFlags)
	{
		throw new PlatformNotSupportedException();
	}

	internal static uint BCryptHashData(laaou hHash, byte[] pbInput, int cbInput, uint dwFlags)
	{
		throw new PlatformNotSupportedException();
	}

	internal static uint BCryptFinishHash(laaou hHash, byte[] pbOutput, int cbOutput, uint dwFlags)
	{
		throw new PlatformNotSupportedException();
	}

	internal static uint BCryptDestroyHash(nint hHash)
	{
		throw new PlatformNotSupportedException();
	}

	internal static uint BCryptGenerateKeyPair(pneyq hAlgorithm, out gtemk phKey, int dwLength, uint dwFlags)
	{
		throw new PlatformNotSupportedException();
	}

	internal static uint BCryptFinalizeKeyPair(gtemk hKey, uint dwFlags)
	{
		throw new PlatformNotSupportedException();
	}

	internal static uint BCryptImportKeyPair(pneyq hAlgorithm, gtemk hImportKey, string pszBlobType, out gtemk phKey, byte[] pbInput, int cbInput, uint dwFlags)
	{
		throw new PlatformNotSupportedException();
	}

	internal static uint BCryptExportKey(gtemk hKey, gtemk hExportKey, string pszBlobType, byte[] pbOutput, uint cbOutput, out uint pcbResult, uint dwFlags)
	{
		throw new PlatformNotSupportedException();
	}

	internal static uint BCryptDestroyKey(nint hKey)
	{
		throw new PlatformNotSupportedException();
	}

	internal static uint BCryptSignHash(gtemk hKey, nint pPaddingInfo, byte[] pbInput, int cbInput, byte[] pbOutput, int cbOutput, out int pcbResult, uint dwFlags)
	{
		throw new PlatformNotSupportedException();
	}

	internal static uint BCryptVerifySignature(gtemk hKey, nint pPaddingInfo, byte[] pbHash, int cbHash, byte[] pbSignature, int cbSignature, uint dwFlags)
	{
		throw new PlatformNotSupportedException();
	}

	internal static uint BCryptEncrypt(gtemk hKey, byte[] pbInput, int cbInput, gzpil pPaddingInfo, byte[] pbIV, int cbIV, byte[] pbOutput, int cbOutput, out int pcbResult, uint dwFlags)
	{
		throw new PlatformNotSupportedException();
	}

	internal static uint BCryptDecrypt(gtemk hKey, byte[] pbInput, int cbInput, gzpil pPaddingInfo, byte[] pbIV, int cbIV, byte[] pbOutput, int cbOutput, out int pcbResult, uint dwFlags)
	{
		throw new PlatformNotSupportedException();
	}

	internal static uint BCryptSecretAgreement(gtemk hPrivKey, gtemk hPubKey, out rtscn phAgreedSecret, uint dwFlags)
	{
		throw new PlatformNotSupportedException();
	}

	internal static uint BCryptDeriveKey(rtscn hSharedSecret, string pwszKDF, ref myqez pParameterList, byte[] pbDerivedKey, uint cbDerivedKey, out uint pcbResult, uint dwFlags)
	{
		throw new PlatformNotSupportedException();
	}

	internal static uint BCryptDestroySecret(nint hSecret)
	{
		throw new PlatformNotSupportedException();
	}

	/// <summary>An algorithm provider handle (BCRYPT_ALG_HANDLE).</summary>
	internal sealed class pneyq : SafeHandleZeroOrMinusOneIsInvalid
	{
		public pneyq()
			: base(true)
		{
		}

		protected override bool ReleaseHandle()
		{
			return BCryptCloseAlgorithmProvider(handle, 0) == 0;
		}
	}

	/// <summary>A key handle (BCRYPT_KEY_HANDLE); a new one holds no key.</summary>
	internal sealed class gtemk : SafeHandleZeroOrMinusOneIsInvalid
	{
		public gtemk()
			: base(true)
		{
		}

		protected override bool ReleaseHandle()
		{
			return BCryptDestroyKey(handle) == 0;
		}
	}

	/// <summary>A hash handle (BCRYPT_HASH_HANDLE).</summary>
	internal sealed class laaou : SafeHandleZeroOrMinusOneIsInvalid
	{
		public laaou()
			: base(true)
		{
		}

		protected override bool ReleaseHandle()
		{
			return BCryptDestroyHash(handle) == 0;
		}
	}

	/// <summary>An agreed secret handle (BCRYPT_SECRET_HANDLE).</summary>
	internal sealed class rtscn : SafeHandleZeroOrMinusOneIsInvalid
	{
		public rtscn()
			: base(true)
		{
		}

		protected override bool ReleaseHandle()
		{
			return BCryptDestroySecret(handle) == 0;
		}
	}

	/// <summary>
	/// A block of global memory (Marshal.AllocHGlobal) owned by the handle and freed when it is disposed;
	/// a zero pointer owns nothing.
	/// </summary>
	internal sealed class gzpil : SafeHandle
	{
		public gzpil(nint memory)
			: base(IntPtr.Zero, true)
		{
			SetHandle(memory);
		}

		public override bool IsInvalid => handle == IntPtr.Zero;

		protected override bool ReleaseHandle()
		{
			Marshal.FreeHGlobal(handle);
			return true;
		}
	}

	/// <summary>
	/// The buffer types of a CNG parameter list (the KDF_* and NCRYPTBUFFER_* values of the Windows API).
	/// </summary>
	internal enum sahra
	{
		ynxsx = 0,
		eacmp = 1,
		wtzny = 2,
		nedcw = 3,
		yshqr = 4,
		lvtcf = 5,
		tmfcm = 7,
		iraea = 45
	}

	/// <summary>A parameter list (BCryptBufferDesc): version 0, the count and the address of its buffers.</summary>
	[StructLayout(LayoutKind.Sequential)]
	internal struct myqez
	{
		public uint ulVersion;
		public int cBuffers;
		public nint pBuffers;

		public myqez(int count, nint buffers)
		{
			ulVersion = 0;
			cBuffers = count;
			pBuffers = buffers;
		}
	}

	/// <summary>The OAEP padding (BCRYPT_OAEP_PADDING_INFO): hash name, label and its length.</summary>
	[StructLayout(LayoutKind.Sequential)]
	internal struct gafop
	{
		public nint unees;
		public nint drqkb;
		public int webiq;
	}

	/// <summary>The PSS padding (BCRYPT_PSS_PADDING_INFO): hash name and salt length.</summary>
	[StructLayout(LayoutKind.Sequential)]
	internal struct mqbfu
	{
		public nint ahvop;
		public int cqutq;
	}

	/// <summary>The PKCS#1 v1.5 signature padding (BCRYPT_PKCS1_PADDING_INFO): hash name.</summary>
	[StructLayout(LayoutKind.Sequential)]
	internal struct ozpwb
	{
		public nint cccoo;
	}

	/// <summary>The key sizes an algorithm provider accepts (BCRYPT_KEY_LENGTHS_STRUCT): min, max, increment.</summary>
	[StructLayout(LayoutKind.Sequential)]
	internal struct zntjj
	{
		public int ncyho;
		public int eweqk;
		public int xzidq;
	}

	/// <summary>The hash of a DSA key blob (HASHALGORITHM_ENUM): SHA-1, SHA-256, SHA-512.</summary>
	internal enum seryt
	{
		uuocm = 0,
		ynbzn = 1,
		ixgzp = 2
	}

	/// <summary>The tag sizes an authenticated cipher accepts (BCRYPT_AUTH_TAG_LENGTHS_STRUCT); only read whole.</summary>
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct hlqzl
	{
	}

	/// <summary>The header of a DSA key blob (BCRYPT_DSA_KEY_BLOB_V2); only its size is taken, the fields are written in order.</summary>
	[StructLayout(LayoutKind.Sequential, Size = 28)]
	internal struct joasp
	{
	}

	/// <summary>The header of a DSA key blob (BCRYPT_DSA_KEY_BLOB: magic, key length, counter, seed, q); only its size is taken.</summary>
	[StructLayout(LayoutKind.Sequential, Size = 52)]
	internal struct gkspq
	{
	}

	/// <summary>The header of a Diffie-Hellman key blob (BCRYPT_DH_KEY_BLOB: magic, key length); only its size is taken.</summary>
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct rkemi
	{
	}

	/// <summary>The header of a Diffie-Hellman parameters blob (BCRYPT_DH_PARAMETER_HEADER: length, magic, key length); only its size is taken.</summary>
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct ayjxl
	{
	}
}
