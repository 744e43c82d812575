/*
 * Wraps a signature hash algorithm for native code in two forms: an ozpwb value whose field points
 * at the algorithm's ToString text in global memory, or a pointer to a copy of that value in
 * separately allocated global memory. Both handles belong to the instance and are released by
 * Dispose, after which the accessors throw ObjectDisposedException. Values and pointers obtained
 * earlier point into that memory, so they must not be used after Dispose.
 */
using System;
using System.Runtime.InteropServices;
using Rebex.Security.Certificates;

namespace przdo
{
	/// <summary>
	/// Managed representation of the native structure, containing information about signature hashing mechanism.
	/// Is convertible to its native equivalent.
	/// </summary>
	internal class SignatureHashInfo
		: IDisposable
	{
		private readonly SignatureHashAlgorithm hashAlgorithm;
		private readonly Func<global::ubmwx.ozpwb> nativeInstanceValueCreator;
		private readonly Func<System.IntPtr> nativeInstancePointerCreator;
		private bool isDisposed;
		private global::ubmwx.gzpil algorithmNameHandle;
		private global::ubmwx.gzpil nativeInstanceGlobalMemoryHandle;

		public SignatureHashInfo(SignatureHashAlgorithm algorithm)
		{
			this.hashAlgorithm = algorithm;
			this.nativeInstanceValueCreator = new Func<global::ubmwx.ozpwb>(this.CreateNativeInstance);
			// Both creators are replaced by lwknm.amwvu's wrapping of them, and all later
			// conversions go through these wrapped delegates.
			this.nativeInstanceValueCreator = lwknm.amwvu<global::ubmwx.ozpwb>(this.nativeInstanceValueCreator);
			this.nativeInstancePointerCreator = new Func<System.IntPtr>(this.CreateNativeInstancePointer);
			this.nativeInstancePointerCreator = lwknm.amwvu<System.IntPtr>(this.nativeInstancePointerCreator);
			this.isDisposed = false;
		}

		/// <inheritdoc cref="HashInfo.HashAlgorithm"/>
		public SignatureHashAlgorithm HashAlgorithm
		{
			get
			{
				this.CheckDisposed();
				return this.hashAlgorithm;
			}
		}

		/// <inheritdoc cref="HashInfo.Dispose"/>
		public void Dispose()
		{
			// A second Dispose returns at once, so handles are never disposed twice; the null
			// checks cover handles never allocated because no conversion ran.
			if (this.isDisposed)
			{
				return;
			}
			if (this.algorithmNameHandle != null)
			{
				this.algorithmNameHandle.Dispose();
			}
			if (this.nativeInstanceGlobalMemoryHandle != null)
			{
				this.nativeInstanceGlobalMemoryHandle.Dispose();
			}
			this.isDisposed = true;
		}

		/// <inheritdoc cref="HashInfo.ToNativeStructure"/>
		public global::ubmwx.ozpwb ToNativeStructure()
		{
			this.CheckDisposed();
			return this.nativeInstanceValueCreator();
		}

		/// <inheritdoc cref="HashInfo.ToNativeStructure"/>
		public static implicit operator global::ubmwx.ozpwb(SignatureHashInfo managedInfo)
		{
			if (managedInfo == null)
			{
				throw new ArgumentNullException(bg.ck(64282));
			}
			return managedInfo.ToNativeStructure();
		}

		/// <inheritdoc cref="HashInfo.GetNativePointer"/>
		public static implicit operator System.IntPtr(SignatureHashInfo managedInfo)
		{
			if (managedInfo == null)
			{
				throw new ArgumentNullException(bg.ck(64282));
			}
			return managedInfo.GetNativePointer();
		}

		/// <inheritdoc cref="HashInfo.GetNativePointer"/>
		public static implicit operator global::ubmwx.gzpil(SignatureHashInfo managedInfo)
		{
			if (managedInfo == null)
			{
				throw new ArgumentNullException(bg.ck(64282));
			}
			// Called for its effect on nativeInstanceGlobalMemoryHandle, the field
			// CreateNativeInstancePointer assigns; the caller gets that handle rather than a raw
			// pointer.
			managedInfo.GetNativePointer();
			return managedInfo.nativeInstanceGlobalMemoryHandle;
		}

		/// <inheritdoc cref="HashInfo.GetNativePointer"/>
		public System.IntPtr GetNativePointer()
		{
			this.CheckDisposed();
			return this.nativeInstancePointerCreator();
		}

		private global::ubmwx.ozpwb CreateNativeInstance()
		{
			// Allocates the name string before the struct is filled, since the struct only stores
			// the address of that memory.
			this.AllocateAlgorithmName();
			global::ubmwx.ozpwb result = default(global::ubmwx.ozpwb);
			result.cccoo = this.algorithmNameHandle.DangerousGetHandle();
			return result;
		}

		private void CheckDisposed()
		{
			if (this.isDisposed)
			{
				throw new ObjectDisposedException(this.GetType().FullName);
			}
		}

		private void AllocateAlgorithmName()
		{
			this.algorithmNameHandle = new global::ubmwx.gzpil(Rebex.Utils.MarshalExt.StringToHGlobalUni(this.HashAlgorithm.ToString()));
		}

		private System.IntPtr CreateNativeInstancePointer()
		{
			// Builds the value first, which allocates the name, then copies it into fresh memory
			// sized by Marshal.SizeOf. fDeleteOld is false because the new block holds no earlier
			// structure to free.
			global::ubmwx.ozpwb nativeInstance = this.nativeInstanceValueCreator();
			this.nativeInstanceGlobalMemoryHandle = new global::ubmwx.gzpil(Marshal.AllocHGlobal(Marshal.SizeOf<global::ubmwx.ozpwb>(nativeInstance)));
			Marshal.StructureToPtr<global::ubmwx.ozpwb>(nativeInstance, this.nativeInstanceGlobalMemoryHandle.DangerousGetHandle(), false);
			return this.nativeInstanceGlobalMemoryHandle.DangerousGetHandle();
		}
	}
}
