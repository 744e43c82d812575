/*
 * Builds the native OAEP padding structure that BCrypt encrypt and decrypt calls take, marshalling
 * the hash algorithm name and the label into unmanaged memory that this object owns. ToNative
 * produces the struct through convertToNative, which allocates the name and label blocks. ToPtr
 * also copies that struct into its own unmanaged block and returns its address. Both go through
 * delegates that the constructor wraps with FuncUtils.Memoize. The struct holds raw pointers into
 * handles that Dispose releases, so neither the struct nor the ToPtr address may be used after
 * disposal.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Security;
using Rebex.IO;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography.Interfaces;
using Rebex.Utils;
using Rebex.Utils.Functional;

namespace Rebex.Security.Cryptography.Cng
{
	/// <summary>
	/// Represents BCryptBuffer structure used for PaddingInfo for asymmetric encrypt/decrypt operations
	/// </summary>
	[SecuritySafeCritical]
	internal sealed class ManagedBCryptOaepPaddingInfo : IDisposable
	{
		#region fields

		private readonly HashingAlgorithmId _hashingAlgorithm;
		private readonly byte[] _label;
		private readonly Func<BCryptNative.BCRYPT_OAEP_PADDING_INFO> _toNativeFunc;
		private readonly Func<IntPtr> _toPtrFunc;
		private bool _disposed;
		/// <summary>
		/// The three handles are created by the conversion helpers and stay null until then.
		/// Dispose skips any handle that was never created.
		/// </summary>
		private BCryptNative.SafeUnmanagedMemoryPointerHandle _hashNameHandle;
		private BCryptNative.SafeUnmanagedMemoryPointerHandle _labelHandle;
		private BCryptNative.SafeUnmanagedMemoryPointerHandle _nativeInfoPtr;

		#endregion

		#region constructors/destructors

		/// <summary/>
		/// <param name="hashingAlgorithm"></param>
		/// <param name="label"></param>
		public ManagedBCryptOaepPaddingInfo(HashingAlgorithmId hashingAlgorithm, byte[] label)
		{
			_hashingAlgorithm = hashingAlgorithm;
			// A null label becomes an empty array, so later reads of Label.Length need no null
			// check.
			_label = label ?? new byte[] { };
			_toNativeFunc = convertToNative;
			// convertToPtr reaches the struct through _toNativeFunc, so ToNative and ToPtr share
			// this one wrapped delegate rather than each calling convertToNative directly.
			_toNativeFunc = FuncUtils.Memoize(_toNativeFunc);
			_toPtrFunc = convertToPtr;
			_toPtrFunc = FuncUtils.Memoize(_toPtrFunc);
			_disposed = false;
		}

		/// <summary/>
		/// <param name="hashingAlgorithm"></param>
		public ManagedBCryptOaepPaddingInfo(HashingAlgorithmId hashingAlgorithm)
			: this(hashingAlgorithm, new byte[] { })
		{
		}

		#endregion

		private IntPtr convertToPtr()
		{
			var nativeInfo = _toNativeFunc();
			_nativeInfoPtr = new BCryptNative.SafeUnmanagedMemoryPointerHandle(
				Marshal.AllocHGlobal(Marshal.SizeOf(nativeInfo)));
			// fDeleteOld is false because the block is freshly allocated and holds no earlier
			// structure that needs freeing.
			Marshal.StructureToPtr(nativeInfo, _nativeInfoPtr.DangerousGetHandle(), false);
			return _nativeInfoPtr.DangerousGetHandle();
		}

		#region properties

		/// <summary/>
		public HashingAlgorithmId HashingAlgorithm
		{
			get
			{
				throwIfDisposed();
				return _hashingAlgorithm;
			}
		}

		/// <summary/>
		public byte[] Label
		{
			get
			{
				throwIfDisposed();
				return _label;
			}
		}

		#endregion

		#region methods

		/// <summary/>
		[SecuritySafeCritical]
		public void Dispose()
		{
			// A repeated Dispose call returns here, so this method disposes each handle only once.
			if (_disposed)
				return;

			if (_hashNameHandle != null)
				_hashNameHandle.Dispose();

			if (_labelHandle != null)
				_labelHandle.Dispose();

			if (_nativeInfoPtr != null)
				_nativeInfoPtr.Dispose();

			_disposed = true;
		}

		/// <summary/>
		/// <returns/>
		public BCryptNative.BCRYPT_OAEP_PADDING_INFO ToNative()
		{
			throwIfDisposed();
			return _toNativeFunc();
		}

		public static implicit operator BCryptNative.BCRYPT_OAEP_PADDING_INFO(ManagedBCryptOaepPaddingInfo managedInfo)
		{
			if (managedInfo == null)
				throw new ArgumentNullException("managedInfo");
			return managedInfo.ToNative();
		}

		public static implicit operator IntPtr(ManagedBCryptOaepPaddingInfo managedInfo)
		{
			if (managedInfo == null)
				throw new ArgumentNullException("managedInfo");
			return managedInfo.ToPtr();
		}

		public static implicit operator BCryptNative.SafeUnmanagedMemoryPointerHandle(ManagedBCryptOaepPaddingInfo managedInfo)
		{
			if (managedInfo == null)
				throw new ArgumentNullException("managedInfo");
			// ToPtr is called only so that _nativeInfoPtr gets filled. The handle returned here
			// stays owned by this object and is disposed along with it.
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

		#region helper functions

		private BCryptNative.BCRYPT_OAEP_PADDING_INFO convertToNative()
		{
			createHashNameHandle();
			createLabelHandle();
			// For an empty label, cbLabel is 0 and pbLabel is the zero pointer set by
			// createLabelHandle.
			return new BCryptNative.BCRYPT_OAEP_PADDING_INFO
				{
					pszAlgId = _hashNameHandle.DangerousGetHandle(),
					pbLabel = _labelHandle.DangerousGetHandle(),
					cbLabel = Label.Length
				};
		}

		private void throwIfDisposed()
		{
			if (_disposed)
				throw new ObjectDisposedException(GetType().FullName);
		}

		private void createHashNameHandle()
		{
			// The hash id's enum name is written into unmanaged memory as a Unicode string, and
			// that string is passed as pszAlgId.
			_hashNameHandle = new BCryptNative.SafeUnmanagedMemoryPointerHandle(
				MarshalExt.StringToHGlobalUni(HashingAlgorithm.ToString()));
		}

		private void createLabelHandle()
		{
			if (Label.Length == 0)
			{
				_labelHandle = new BCryptNative.SafeUnmanagedMemoryPointerHandle(IntPtr.Zero);
				return;
			}
			_labelHandle = new BCryptNative.SafeUnmanagedMemoryPointerHandle(
				Marshal.AllocHGlobal(Label.Length));
			Marshal.Copy(Label, 0, _labelHandle.DangerousGetHandle(), Label.Length);
		}

		#endregion
	}
}
