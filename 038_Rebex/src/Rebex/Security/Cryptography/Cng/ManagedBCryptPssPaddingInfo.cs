/*
 * Builds the native PSS padding structure that BCrypt sign and verify calls use. The hash
 * algorithm name goes into unmanaged memory as a Unicode string, and the salt size is copied as it
 * is. ToNative returns the struct through a delegate wrapped by FuncUtils.Memoize. ToPtr copies
 * that struct into a second unmanaged block and returns its address. Dispose frees both blocks,
 * after which the pointers inside any struct or address obtained earlier refer to released memory.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Security;
using Rebex.Utils;
using Rebex.Utils.Functional;

namespace Rebex.Security.Cryptography.Cng
{
	/// <summary>
	/// Represents BCryptBuffer structure used for PaddingInfo for asymmetric sign/verify operations.
	/// </summary>
	[SecuritySafeCritical]
	internal class ManagedBCryptPssPaddingInfo : IDisposable
	{
		#region fields

		private readonly Certificates.SignatureHashAlgorithm _hashingAlgorithm;
		private readonly int _saltSize;
		private readonly Func<BCryptNative.BCRYPT_PSS_PADDING_INFO> _toNativeFunc;
		private readonly Func<IntPtr> _toPtrFunc;
		private bool _disposed;
		/// <summary>
		/// Both handles stay null until the first ToNative or ToPtr call creates them. Dispose
		/// skips a handle that is still null.
		/// </summary>
		private BCryptNative.SafeUnmanagedMemoryPointerHandle _hashNameHandle;
		private BCryptNative.SafeUnmanagedMemoryPointerHandle _nativeInfoPtr;

		#endregion

		#region constructors/destructors

		/// <summary/>
		/// <param name="hashingAlgorithm"></param>
		/// <param name="saltSize"></param>
		public ManagedBCryptPssPaddingInfo(Certificates.SignatureHashAlgorithm hashingAlgorithm,
			int saltSize)
		{
			_hashingAlgorithm = hashingAlgorithm;
			_saltSize = saltSize;
			_toNativeFunc = convertToNative;
			_toNativeFunc = FuncUtils.Memoize(_toNativeFunc);
			_toPtrFunc = convertToPtr;
			_toPtrFunc = FuncUtils.Memoize(_toPtrFunc);
			_disposed = false;
		}

		#endregion

		#region properties

		/// <summary/>
		public Certificates.SignatureHashAlgorithm HashingAlgorithm
		{
			get
			{
				throwIfDisposed();
				return _hashingAlgorithm;
			}
		}

		/// <summary/>
		public int SaltSize
		{
			// Unlike HashingAlgorithm, this getter does not check _disposed, so the value can
			// still be read after Dispose.
			get { return _saltSize; }
		}

		#endregion

		#region methods

		/// <summary/>
		[SecuritySafeCritical]
		public void Dispose()
		{
			// A second Dispose call returns here, so this method never disposes a handle twice.
			if (_disposed)
                return;

			if (_hashNameHandle != null)
				_hashNameHandle.Dispose();

			if (_nativeInfoPtr != null)
				_nativeInfoPtr.Dispose();
			_disposed = true;
		}

		/// <summary/>
		/// <returns/>
		public BCryptNative.BCRYPT_PSS_PADDING_INFO ToNative()
		{
			throwIfDisposed();
			return _toNativeFunc();
		}

		public static implicit operator BCryptNative.BCRYPT_PSS_PADDING_INFO(ManagedBCryptPssPaddingInfo managedInfo)
		{
			if (managedInfo == null)
				throw new ArgumentNullException("managedInfo");
			return managedInfo.ToNative();
		}

		public static implicit operator IntPtr(ManagedBCryptPssPaddingInfo managedInfo)
		{
			if (managedInfo == null)
				throw new ArgumentNullException("managedInfo");
			return managedInfo.ToPtr();
		}

		public static implicit operator BCryptNative.SafeUnmanagedMemoryPointerHandle(ManagedBCryptPssPaddingInfo managedInfo)
		{
			if (managedInfo == null)
				throw new ArgumentNullException("managedInfo");
			// This call is made for its effect of creating _nativeInfoPtr. The returned handle is
			// still disposed by this object's Dispose.
			managedInfo.ToPtr();
			return managedInfo._nativeInfoPtr;
		}

		/// <summary/>
		/// <returns/>
		public IntPtr ToPtr()
		{
			throwIfDisposed();
			return _toPtrFunc();
		}

		#endregion

		#region helpers

		private BCryptNative.BCRYPT_PSS_PADDING_INFO convertToNative()
		{
			createHashNameHandle();
			// cbSalt takes SaltSize exactly as given; no range check happens at this point.
			return new BCryptNative.BCRYPT_PSS_PADDING_INFO
				{
					pszAlgId = _hashNameHandle.DangerousGetHandle(),
					cbSalt = SaltSize
				};
		}

		private void throwIfDisposed()
		{
			if (_disposed)
				throw new ObjectDisposedException(GetType().FullName);
		}

		private void createHashNameHandle()
		{
            _hashNameHandle = new BCryptNative.SafeUnmanagedMemoryPointerHandle(
				MarshalExt.StringToHGlobalUni(HashingAlgorithm.ToString()));
		}

		private IntPtr convertToPtr()
		{
			// The struct comes through _toNativeFunc rather than convertToNative, so ToPtr uses
			// the same wrapped delegate that ToNative uses.
			var nativeInfo = _toNativeFunc();
            _nativeInfoPtr = new BCryptNative.SafeUnmanagedMemoryPointerHandle(
				Marshal.AllocHGlobal(Marshal.SizeOf(nativeInfo)));
			Marshal.StructureToPtr(nativeInfo, _nativeInfoPtr.DangerousGetHandle(), false);
			return _nativeInfoPtr.DangerousGetHandle();
		}

		#endregion
	}
}
