using System;
using System.Runtime.InteropServices;
using System.Security;
using Rebex.IO;
using Rebex.Utils;

namespace Rebex.Security.Cryptography.Cng
{
	/// <summary>
	/// Managed implementation of BCryptBufferDesc structure.
	/// </summary>
	[SecuritySafeCritical]
	internal sealed class ManagedBCryptBufferDesc : IDisposable
	{
		/// <summary>
		/// Null implementation of BCryptBufferDesc structure.
		/// </summary>
		private static BCryptNative.BCryptBufferDesc _nullNativeBCryptBufferDescription;

		/// <summary>
		/// Static constructor.
		/// </summary>
		static ManagedBCryptBufferDesc()
		{
			// BCryptBufferDesc is a struct, so each caller of the property gets its own copy of
			// this zero-buffer descriptor.
			_nullNativeBCryptBufferDescription = new BCryptNative.BCryptBufferDesc
			{
				cBuffers = 0,
				pBuffers = IntPtr.Zero,
			};
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ManagedBCryptBufferDesc"/> class.
		/// </summary>
		/// <param name="buffers">Buffers to prepare.</param>
		public ManagedBCryptBufferDesc(ArrayView<ManagedBCryptBuffer> buffers)
		{
			_buffers = buffers;
			_disposed = false;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ManagedBCryptBufferDesc"/> class. Without buffers.
		/// </summary>
		public ManagedBCryptBufferDesc()
			: this(ArrayView<ManagedBCryptBuffer>.Empty)
		{
		}

		/// <summary>
		/// Gets the null native BCRYPT_BUFFER_DESC structure. Use for methods where is parameter of BCRYPT_BUFFER_DESC type with optional value.
		/// </summary>
		public static BCryptNative.BCryptBufferDesc NullNativeBCryptBufferDescription
		{
			get { return _nullNativeBCryptBufferDescription; }
		}

		/// <summary>
		/// Returns the instance of BCryptNative.BCryptBufferDesc structure.
		/// </summary>
		/// <returns>The instance of BCryptNative.BCryptBufferDesc structure.</returns>
		/// <exception cref="ObjectDisposedException">Thrown when <see cref="ManagedBCryptBufferDesc"/> is disposed.</exception>
		/// <seealso cref="NullNativeBCryptBufferDescription"/>
		public BCryptNative.BCryptBufferDesc ToNativeBufferDesc()
		{
			if (_disposed)
				throw new ObjectDisposedException(typeof(ManagedBCryptBuffer).FullName);

			// The native layout is built at most once. Later calls return the same descriptor and
			// do not allocate again.
			if (_isNativeBufferDescCreated)
				return _nativeBCryptBufferDesc;

			_nativeBCryptBufferDesc.ulVersion = 0;
			int buffersLength = _buffers.Span.Length;
			if (buffersLength == 0)
			{
				// Managed buffer is empty, return the null descriptor.
				_isNativeBufferDescCreated = true;
				return _nullNativeBCryptBufferDescription;
			}

			_nativeBCryptBufferDesc.cBuffers = buffersLength;

			// Try to figure out what's the expected BCRYPT_BUFFER size --> all BCRYPT_BUFFERs in a BCRYPT_BUFFER_DESC should be the same size
			int bufferSize = Marshal.SizeOf(typeof(BCryptNative.BCryptBuffer));

			// One contiguous block holds all BCryptBuffer entries. For example, 3 buffers take 3 ×
			// bufferSize bytes. The safe handle frees this block in Dispose.
			_safeNativeBuffersHandle = new BCryptNative.SafeUnmanagedMemoryPointerHandle(Marshal.AllocHGlobal(bufferSize * buffersLength));
			IntPtr nativeBuffersPtr = _safeNativeBuffersHandle.DangerousGetHandle();
			_nativeBCryptBufferDesc.pBuffers = nativeBuffersPtr;

			// pCurrentBufferPtr will iterate over pBuffers, marshaling each element in the allocated memory
			IntPtr pCurrentBufferPtr = nativeBuffersPtr;

			foreach (ManagedBCryptBuffer managedBuffer in _buffers.Span)
			{
				// fDeleteOld is false because the memory is freshly allocated and holds no earlier
				// structure to release.
				Marshal.StructureToPtr(managedBuffer.ToNativeBuffer(), pCurrentBufferPtr, false);

				// Increment pCurrentBufferPtr
				pCurrentBufferPtr = new IntPtr(pCurrentBufferPtr.ToInt64() + bufferSize);
			}

			_isNativeBufferDescCreated = true;
			return _nativeBCryptBufferDesc;
		}

		#region IDisposable Support

		/// <summary>
		/// Releases resources used by the current instance of the <see cref="ManagedBCryptBufferDesc"/> class.
		/// </summary>
		[SecuritySafeCritical]
		public void Dispose()
		{
			if (_disposed)
				return;

			// The managed buffers and the native block are released only once the native
			// descriptor has been built. Before that, this instance does not dispose the buffers
			// it was given.
			if (_isNativeBufferDescCreated)
			{
				foreach (ManagedBCryptBuffer buffer in _buffers.Span)
				{
					buffer.Dispose();
				}

				if (_safeNativeBuffersHandle != null)
				{
					_safeNativeBuffersHandle.Dispose();
				}
			}

			// After the first call, Dispose does nothing, and ToNativeBufferDesc throws
			// ObjectDisposedException.
			_disposed = true;
		}

		#endregion

		/// <summary>
		/// The instance of BCRYPT_BUFFER_DESC structure.
		/// </summary>
		private bool _isNativeBufferDescCreated;
		private BCryptNative.BCryptBufferDesc _nativeBCryptBufferDesc;

		/// <summary>
		/// BCrypt buffers.
		/// </summary>
		[ReadOnlyField]
		private ArrayView<ManagedBCryptBuffer> _buffers;

		/// <summary>
		/// The native BCryptBuffer array in memory with corresponding handle.
		/// </summary>
		private BCryptNative.SafeUnmanagedMemoryPointerHandle _safeNativeBuffersHandle;

		/// <summary>
		/// Indicates that instance is disposed.
		/// </summary>
		private bool _disposed;
	}
}
