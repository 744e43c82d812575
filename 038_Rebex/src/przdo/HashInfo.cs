using System;
using System.Runtime.InteropServices;
using Rebex.Security.Cryptography;

namespace przdo
{
	/// <summary>
	/// Managed representation of the native structure, containing information about hashing mechanism.
	/// Is convertible to its native equivalent.
	/// </summary>
	internal sealed class HashInfo
		: IDisposable
	{
		/// <summary>
		/// Kept as given; the algorithm name is produced from its ToString() text each time a
		/// native instance is built.
		/// </summary>
		private readonly HashingAlgorithmId hashAlgorithm;
		private readonly byte[] extraInfo;

		/// <summary>
		/// Both creators are wrapped by lwknm.amwvu, and every conversion goes through the wrapped
		/// delegates, never the raw methods.
		/// </summary>
		private readonly Func<global::ubmwx.gafop> nativeInstanceValueCreator;
		private readonly Func<nint> nativeInstancePointerCreator;
		private bool isDisposed;
		/// <summary>
		/// The handles below are only set once a native instance has been built. Dispose releases
		/// whichever of them exist.
		/// </summary>
		private global::ubmwx.gzpil algorithmNameHandle;
		private global::ubmwx.gzpil extraInfoHandle;
		private global::ubmwx.gzpil nativeInstanceGlobalMemoryHandle;

		/// <summary>
		/// Initializes a new instance of the <see cref="HashInfo" /> class.
		/// </summary>
		/// <param name="algorithm">The hashing mechanism ID</param>
		/// <param name="extraInfo">Additional info for the hashing mechanism</param>
		public HashInfo(HashingAlgorithmId algorithm, byte[] extraInfo)
		{
			this.hashAlgorithm = algorithm;
			// A null argument becomes an empty array, so ExtraInfo is never null and
			// AllocateExtraInfo can read Length without a check.
			this.extraInfo = extraInfo ?? new byte[0];
			this.nativeInstanceValueCreator = new Func<global::ubmwx.gafop>(this.CreateNativeInstance);
			// The wrapped delegate replaces the plain one. ToNativeStructure and the pointer
			// creator both call this field, not CreateNativeInstance directly.
			this.nativeInstanceValueCreator = lwknm.amwvu<global::ubmwx.gafop>(this.nativeInstanceValueCreator);
			this.nativeInstancePointerCreator = new Func<nint>(this.CreateNativeInstancePointer);
			this.nativeInstancePointerCreator = lwknm.amwvu<nint>(this.nativeInstancePointerCreator);
			this.isDisposed = false;
		}

		/// <summary>
		/// Builds the structure first, because its pointers into the name and extra-info buffers
		/// must exist before it is copied into global memory.
		/// </summary>
		private nint CreateNativeInstancePointer()
		{
			global::ubmwx.gafop nativeInstance = this.nativeInstanceValueCreator();
			// The handle is stored in a field so that Dispose and the handle conversion operator
			// can reach the same block whose address is returned.
			this.nativeInstanceGlobalMemoryHandle = new global::ubmwx.gzpil(Marshal.AllocHGlobal(Marshal.SizeOf<global::ubmwx.gafop>(nativeInstance)));
			// fDeleteOld is false because the freshly allocated block holds no earlier structure
			// to destroy.
			Marshal.StructureToPtr<global::ubmwx.gafop>(nativeInstance, this.nativeInstanceGlobalMemoryHandle.DangerousGetHandle(), false);
			return this.nativeInstanceGlobalMemoryHandle.DangerousGetHandle();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="HashInfo" /> class.
		/// </summary>
		/// <param name="algorithm">The hashing mechanism ID</param>
		public HashInfo(HashingAlgorithmId algorithm)
			: this(algorithm, new byte[0]) { }

		/// <summary>
		/// Gets the hashing mechanism ID.
		/// </summary>
		public HashingAlgorithmId HashAlgorithm
		{
			get
			{
				this.CheckDisposed();
				return this.hashAlgorithm;
			}
		}

		/// <summary>
		/// Gets additional info for the hashing mechanism
		/// </summary>
		public byte[] ExtraInfo
		{
			get
			{
				this.CheckDisposed();
				return this.extraInfo;
			}
		}

		/// <summary>
		/// Releases the native memory held by this instance.
		/// </summary>
		public void Dispose()
		{
			// Repeated Dispose calls are no-ops. The flag is set only after all handles are
			// released.
			if (this.isDisposed)
			{
				return;
			}
			if (this.algorithmNameHandle != null)
			{
				this.algorithmNameHandle.Dispose();
			}
			if (this.extraInfoHandle != null)
			{
				this.extraInfoHandle.Dispose();
			}
			if (this.nativeInstanceGlobalMemoryHandle != null)
			{
				this.nativeInstanceGlobalMemoryHandle.Dispose();
			}
			this.isDisposed = true;
		}

		/// <summary>
		/// Converts this instance to the native structure with the same content.
		/// </summary>
		/// <returns>A copy of this instance converted to the native structure.</returns>
		/// <exception cref="ObjectDisposedException">
		/// The instance was already disposed.
		/// </exception>
		public global::ubmwx.gafop ToNativeStructure()
		{
			this.CheckDisposed();
			return this.nativeInstanceValueCreator();
		}

		/// <summary>
		/// Converts the specified managed instance to the native structure with the same content.
		/// </summary>
		/// <param name="managedInfo">The instance that is represented in memory as the managed structure.</param>
		/// <exception cref="System.ArgumentNullException">
		/// managedInfo is null.
		/// </exception>
		public static implicit operator global::ubmwx.gafop(HashInfo managedInfo)
		{
			// All three conversions reject null with ArgumentNullException instead of producing a
			// zero pointer for native code.
			if (managedInfo == null)
			{
				throw new ArgumentNullException(bg.ck(64282));
			}
			return managedInfo.ToNativeStructure();
		}

		/// <summary>
		/// Gets the pointer to a native structure that can be directly passed to PInvoke methods.
		/// </summary>
		/// <param name="managedInfo">The instance that is represented in memory as the managed structure.</param>
		/// <returns>
		/// Native instance that is allocated on and accessible from global memory space.
		/// </returns>
		public static implicit operator global::System.IntPtr(HashInfo managedInfo)
		{
			if (managedInfo == null)
			{
				throw new ArgumentNullException(bg.ck(64282));
			}
			return managedInfo.GetNativePointer();
		}

		/// <summary>
		/// Allocates memory on the global heap for a native structure that has the same content as this one
		/// and gets an handle to it.
		/// </summary>
		/// <param name="managedInfo">The instance that is represented in memory as the managed structure.</param>
		public static implicit operator global::ubmwx.gzpil(HashInfo managedInfo)
		{
			if (managedInfo == null)
			{
				throw new ArgumentNullException(bg.ck(64282));
			}
			// Called only for its side effect of building the global block. The field it fills is
			// what gets returned.
			managedInfo.GetNativePointer();
			// The returned handle is the same object Dispose releases, so the caller must not
			// outlive this instance while using it.
			return managedInfo.nativeInstanceGlobalMemoryHandle;
		}

		/// <summary>
		/// Allocates memory on the global heap for a native structure that has the same content as this one
		/// and gets a pointer to it.
		/// </summary>
		/// <returns>
		/// Pointer to native instance of this structure that is allocated on and accessible from global memory space.
		/// </returns>
		/// <remarks>
		/// The native instance created here is reused in all following invocations.
		/// </remarks>
		/// <exception cref="ObjectDisposedException">
		/// The instance was already disposed.
		/// </exception>
		public nint GetNativePointer()
		{
			this.CheckDisposed();
			return this.nativeInstancePointerCreator();
		}

		/// <summary>
		/// The name and extra info are allocated before the structure is filled, since the
		/// structure stores their raw addresses.
		/// </summary>
		private global::ubmwx.gafop CreateNativeInstance()
		{
			this.AllocateAlgorithmName();
			this.AllocateExtraInfo();
			global::ubmwx.gafop result = default(global::ubmwx.gafop);
			result.unees = this.algorithmNameHandle.DangerousGetHandle();
			result.drqkb = this.extraInfoHandle.DangerousGetHandle();
			// The length is read from ExtraInfo itself. For empty extra info it is 0 and the
			// pointer is zero.
			result.webiq = this.ExtraInfo.Length;
			return result;
		}

		private void CheckDisposed()
		{
			// Check if this structure wasn't disposed.
			// If it was, it means the memory was (or could have been) freed
			// and freeing it second time would be a fatal error, reading from it unpredictable (memory corruption)
			if (this.isDisposed)
			{
				throw new ObjectDisposedException(this.GetType().FullName);
			}
		}

		/// <summary>
		/// Allocates memory on global heap and initializes
		/// field <see cref="algorithmNameHandle"/> with a reference to it.
		/// </summary>
		private void AllocateAlgorithmName()
		{
			// Uses the property getter, so this throws ObjectDisposedException after Dispose.
			this.algorithmNameHandle = new global::ubmwx.gzpil(Rebex.Utils.MarshalExt.StringToHGlobalUni(this.HashAlgorithm.ToString()));
		}

		/// <summary>
		/// Allocates memory on global heap and initializes
		/// field <see cref="extraInfoHandle"/> with a reference to it.
		/// </summary>
		private void AllocateExtraInfo()
		{
			// An empty array allocates nothing. The handle still exists but wraps a zero pointer,
			// so CreateNativeInstance can call DangerousGetHandle unconditionally.
			if (this.ExtraInfo.Length == 0)
			{
				this.extraInfoHandle = new global::ubmwx.gzpil(IntPtr.Zero);
				return;
			}
			this.extraInfoHandle = new global::ubmwx.gzpil(Marshal.AllocHGlobal(this.ExtraInfo.Length));
			// The native copy is a snapshot. Later changes to the ExtraInfo array do not reach
			// memory already allocated.
			Marshal.Copy(this.ExtraInfo, 0, this.extraInfoHandle.DangerousGetHandle(), this.ExtraInfo.Length);
		}
	}
}
