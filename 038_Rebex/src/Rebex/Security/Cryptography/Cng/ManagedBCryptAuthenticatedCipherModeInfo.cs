/*
 * Builds and owns the unmanaged parameter block that BCrypt authenticated cipher calls take: a
 * 12-byte nonce, a tag buffer, optional associated data and an optional MAC context. ToNative
 * copies each managed array into its own HGlobal buffer and fills the structure with their
 * pointers and lengths. ToPtr, or either implicit conversion, then copies that structure into one
 * more HGlobal block. PrepareForLastEncryptDecryptCall clears the chaining flag before the final
 * call, and TryReadAuthTag reads the tag back out of unmanaged memory. Dispose frees every buffer
 * that was created.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using Rebex.Utils;

namespace Rebex.Security.Cryptography.Cng
{
	[SecurityPermission(SecurityAction.Demand, UnmanagedCode = true)]
	internal sealed class ManagedBCryptAuthenticatedCipherModeInfo : IDisposable
	{
		/// <summary>
		/// Unmanaged copies of the managed arrays, created by convertToNative; a handle made from
		/// an empty array wraps IntPtr.Zero.
		/// </summary>
		private BCryptNative.SafeUnmanagedMemoryPointerHandle _nonceHandle;
		private BCryptNative.SafeUnmanagedMemoryPointerHandle _associatedDataHandle;
		private BCryptNative.SafeUnmanagedMemoryPointerHandle _macContextHandle;
		private BCryptNative.SafeUnmanagedMemoryPointerHandle _authTagHandle;
		/// <summary>
		/// Holds the marshalled structure; it stays null until ToPtr first runs, which is what
		/// hasNativePtr checks.
		/// </summary>
		private BCryptNative.SafeUnmanagedMemoryPointerHandle _nativeInfoPtr;
		private bool _disposed;

		private readonly Func<BCryptNative.BCRYPT_AUTHENTICATED_CIPHER_MODE_INFO> _toNativeFunc;
		private readonly Func<IntPtr> _toPtrFunc;

		private readonly byte[] _authTag;
		private readonly byte[] _associatedData;
		private readonly byte[] _nonce;
		/// <summary>
		/// Once this is set, macContextNeeded returns false, so any structure built afterwards has
		/// no MAC context and flags 0.
		/// </summary>
		private bool _lastEncryptDecryptCallSet;

		public ManagedBCryptAuthenticatedCipherModeInfo()
			: this(null)
		{
		}

		/// <summary>
		/// Uses a 16-byte tag buffer and MaxAuthTagSize 0, so no MAC context and no chaining flag
		/// are set.
		/// </summary>
		public ManagedBCryptAuthenticatedCipherModeInfo(byte[] nounce)
			: this(nounce, new byte[16], 0)
		{
		}

		public ManagedBCryptAuthenticatedCipherModeInfo(byte[] nounce, byte[] authTag, int maxAuthTagSize)
			: this(nounce, authTag, maxAuthTagSize, null)
		{
		}

		public ManagedBCryptAuthenticatedCipherModeInfo(byte[] nounce, byte[] authTag, int maxAuthTagSize, byte[] associatedData)
		{
			// Null is allowed and becomes 12 zero bytes; any other length throws.
			if (nounce != null && nounce.Length != 12)
				throw new ArgumentException("AesGcmBcryptAlgorithm  - Nonce (IV) should have size 12 bytes.");

			if (maxAuthTagSize < 0)
				throw new ArgumentOutOfRangeException("maxAuthTagSize");

			if (authTag == null)
				throw new ArgumentNullException("authTag");

			if (authTag.Length == 0)
				throw new ArgumentException("authTag");

			_nonce = nounce ?? new byte[12];

			_authTag = authTag;
			_associatedData = associatedData ?? new byte[0];

			// convertToPtr reads the structure through _toNativeFunc, so ToPtr and ToNative share
			// the same wrapped conversion.
			_toNativeFunc = convertToNative;
			_toNativeFunc = FuncUtils.Memoize(_toNativeFunc);

			_toPtrFunc = convertToPtr;
			_toPtrFunc = FuncUtils.Memoize(_toPtrFunc);

			_disposed = false;

			MaxAuthTagSize = maxAuthTagSize;
			_lastEncryptDecryptCallSet = false;
		}

		public int MaxAuthTagSize { get; private set; }

		/// <summary>
		/// Returns the array given at construction; tag bytes that native code writes into the
		/// unmanaged copy are visible only through TryReadAuthTag.
		/// </summary>
		public byte[] AuthTag
		{
			get
			{
				throwIfDisposed();
				return _authTag;
			}
		}

		public byte[] AssociatedData
		{
			get
			{
				throwIfDisposed();
				return _associatedData;
			}
		}

		public byte[] Nonce
		{
			get
			{
				throwIfDisposed();
				return _nonce;
			}
		}

		/// <summary>
		/// Copies cbTag bytes from the tag pointer stored in the native block; before ToPtr has run
		/// there is no block, and an empty array is returned.
		/// </summary>
		public byte[] TryReadAuthTag()
		{
			throwIfDisposed();
			if (!hasNativePtr())
				return new byte[0];
			var nativeInfo = NativeInfoFromNativePtr();
			var returnVal = readAuthTagFromNativeInfo(nativeInfo);
			return returnVal;
		}

		public void PrepareForLastEncryptDecryptCall()
		{
			if (_lastEncryptDecryptCallSet)
				return;

			// The flag is set before ToNative, so a structure first built here has no MAC context
			// and flags 0, and the method returns early below.
			_lastEncryptDecryptCallSet = true;
			var structure = ToNative();
			// When no native block exists yet and the memoized structure lacks the chaining flag,
			// nothing needs rewriting; with the flag, the block is created first. Then the native
			// copy is read back, bit 1 (the chaining flag) is cleared and the copy is written over
			// the same memory.
			if (!hasNativePtr())
			{
				if ((structure.dwFlags & 1) == 0)
					return;
				ToPtr();
			}
			var authModeInfo = NativeInfoFromNativePtr();
			authModeInfo.dwFlags &= ~1;
			// Writes over the existing block, so a pointer already handed to native code stays
			// valid.
			marshalStructToPtr(authModeInfo);
		}

		private byte[] readAuthTagFromNativeInfo(BCryptNative.BCRYPT_AUTHENTICATED_CIPHER_MODE_INFO nativeInfo)
		{
			var authTagCopy = new byte[nativeInfo.cbTag];
			Marshal.Copy(nativeInfo.pbTag, authTagCopy, 0, nativeInfo.cbTag);
			return authTagCopy;
		}

		private bool hasNativePtr()
		{
			return _nativeInfoPtr != null && !_nativeInfoPtr.IsInvalid;
		}

		public IntPtr ToPtr()
		{
			throwIfDisposed();
			return _toPtrFunc();
		}

		[SecurityPermission(SecurityAction.Demand, UnmanagedCode = true)]
		public void Dispose()
		{
			// Repeat calls do nothing; each handle is freed only if it was created.
			if (_disposed)
				return;

			if (_nonceHandle != null)
				_nonceHandle.Dispose();
			if (_associatedDataHandle != null)
				_associatedDataHandle.Dispose();
			if (_authTagHandle != null)
				_authTagHandle.Dispose();
			if (_macContextHandle != null)
				_macContextHandle.Dispose();
			if (_nativeInfoPtr != null)
				_nativeInfoPtr.Dispose();

			_disposed = true;
		}

		public static implicit operator IntPtr(ManagedBCryptAuthenticatedCipherModeInfo managedInfo)
		{
			if (managedInfo == null)
				throw new ArgumentNullException("managedInfo");
			return managedInfo.ToPtr();
		}

		/// <summary>
		/// Returns the instance's own handle, which Dispose also frees, rather than a copy.
		/// </summary>
		public static implicit operator BCryptNative.SafeUnmanagedMemoryPointerHandle(ManagedBCryptAuthenticatedCipherModeInfo managedInfo)
		{
			if (managedInfo == null)
				throw new ArgumentNullException("managedInfo");
			managedInfo.ToPtr();
			return managedInfo._nativeInfoPtr;
		}

		private void throwIfDisposed()
		{
			if (_disposed)
				throw new ObjectDisposedException(GetType().FullName);
		}

		private IntPtr convertToPtr()
		{
			var nativeInfo = _toNativeFunc();
			// Allocates exactly the marshalled size of the structure; the buffers it points to
			// belong to the other handle fields.
			_nativeInfoPtr = new BCryptNative.SafeUnmanagedMemoryPointerHandle(Marshal.AllocHGlobal(Marshal.SizeOf(nativeInfo)));
			return marshalStructToPtr(nativeInfo);
		}

		private IntPtr marshalStructToPtr(BCryptNative.BCRYPT_AUTHENTICATED_CIPHER_MODE_INFO nativeInfo)
		{
			// fDeleteOld is false, so the old contents are overwritten without freeing anything
			// they point to.
			Marshal.StructureToPtr(nativeInfo, _nativeInfoPtr.DangerousGetHandle(), false);
			return _nativeInfoPtr.DangerousGetHandle();
		}

		public BCryptNative.BCRYPT_AUTHENTICATED_CIPHER_MODE_INFO ToNative()
		{
			throwIfDisposed();
			return _toNativeFunc();
		}

		private BCryptNative.BCRYPT_AUTHENTICATED_CIPHER_MODE_INFO convertToNative()
		{
			// Each array is copied to unmanaged memory here, so later changes to the managed
			// arrays do not reach the native structure.
			createNonceHandle();
			createAuthTagHandle();
			createAuthDataHandle();
			createMaccontextHandle();

			var returnVal = new BCryptNative.BCRYPT_AUTHENTICATED_CIPHER_MODE_INFO();
			returnVal.cbSize = Marshal.SizeOf(typeof(BCryptNative.BCRYPT_AUTHENTICATED_CIPHER_MODE_INFO));
			returnVal.dwInfoVersion = 1;
			returnVal.pbNonce = _nonceHandle.DangerousGetHandle();
			returnVal.cbNonce = Nonce.Length;

			returnVal.pbAuthData = _associatedDataHandle.DangerousGetHandle();
			returnVal.cbAuthData = AssociatedData.Length;

			returnVal.pbTag = _authTagHandle.DangerousGetHandle();
			returnVal.cbTag = AuthTag.Length;

			returnVal.pbMacContext = getMacContextHandle();
			returnVal.cbMacContext = getMacContextHandleSize();

			returnVal.cbAAD = 0;
			returnVal.cbData = 0;
			// dwFlags is 1 only while a MAC context is in use, and 0 otherwise.
			returnVal.dwFlags = getNativeInfoFlags();

			return returnVal;
		}

		private int getMacContextHandleSize()
		{
			// The context buffer is MaxAuthTagSize bytes long, e.g. 16 bytes when MaxAuthTagSize
			// is 16.
			if (_macContextHandle != null)
				return MaxAuthTagSize;
			return 0;
		}

		private IntPtr getMacContextHandle()
		{
			if (_macContextHandle != null)
				return _macContextHandle.DangerousGetHandle();
			return IntPtr.Zero;
		}

		private int getNativeInfoFlags()
		{
			if (!macContextNeeded())
				return 0;
			return 1;
		}

		private BCryptNative.BCRYPT_AUTHENTICATED_CIPHER_MODE_INFO NativeInfoFromNativePtr()
		{
			var structType = typeof(BCryptNative.BCRYPT_AUTHENTICATED_CIPHER_MODE_INFO);
			// Returns a fresh copy of the block's current contents, so the block must already
			// exist.
			var returnVal = (BCryptNative.BCRYPT_AUTHENTICATED_CIPHER_MODE_INFO)Marshal.PtrToStructure(_nativeInfoPtr.DangerousGetHandle(), structType);
			return returnVal;
		}

		private void createMaccontextHandle()
		{
			if (macContextNeeded())
			{
				// Zero-filled buffer of MaxAuthTagSize bytes.
				var tmpArray = new byte[MaxAuthTagSize];
				createHandleFromByteArray(tmpArray, out _macContextHandle);
				return;
			}
			_macContextHandle = null;
		}

		private bool macContextNeeded()
		{
			// Example: MaxAuthTagSize 16 before the last-call preparation gives true;
			// MaxAuthTagSize 0, or any value after preparation, gives false.
			return !_lastEncryptDecryptCallSet && MaxAuthTagSize > 0;
		}

		private void createAuthDataHandle()
		{
			createHandleFromByteArray(AssociatedData, out _associatedDataHandle);
		}

		private void createAuthTagHandle()
		{
			createHandleFromByteArray(AuthTag, out _authTagHandle);
		}

		private void createNonceHandle()
		{
			createHandleFromByteArray(Nonce, out _nonceHandle);
		}

		private void createHandleFromByteArray(byte[] srcArray, out BCryptNative.SafeUnmanagedMemoryPointerHandle handle)
		{
			// Empty arrays get a handle wrapping IntPtr.Zero, so the structure gets a zero pointer
			// with a zero length; the default empty associated data takes this path.
			if (srcArray.Length == 0)
			{
				handle = new BCryptNative.SafeUnmanagedMemoryPointerHandle(IntPtr.Zero);
				return;
			}
			handle = new BCryptNative.SafeUnmanagedMemoryPointerHandle(Marshal.AllocHGlobal(srcArray.Length));
			Marshal.Copy(srcArray, 0, handle.DangerousGetHandle(), srcArray.Length);
		}
	}
}
