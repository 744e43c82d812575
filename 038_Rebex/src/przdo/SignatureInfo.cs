/*
 * Carries a signature hash algorithm and a maximal signature size in bytes to native code in two
 * forms: an mqbfu value holding the address of the algorithm's ToString text plus the size, or a
 * pointer to a copy of that value in global memory. The instance owns both global-memory handles
 * and frees them in Dispose. After that, access throws ObjectDisposedException, except for
 * MaximalSignatureSize. Values and pointers handed out earlier refer to that memory and must not
 * outlive the instance.
 */
using System;
using System.Runtime.InteropServices;
using Rebex.Security.Certificates;

namespace przdo
{
	/// <summary>
	/// Managed representation of the native structure, containing information about signature hashing mechanism
	/// and the maximal signature size.
	/// Is convertible to its native equivalent.
	/// </summary>
	internal class SignatureInfo
		: IDisposable
	{
		private readonly SignatureHashAlgorithm hashAlgorithm;
		/// <summary>
		/// Maximal size of output signature in bytes
		/// </summary>
		private readonly int maximalSignatureSize;
		private readonly Func<global::ubmwx.mqbfu> nativeInstanceValueCreator;
		private readonly Func<System.IntPtr> nativeInstancePointerCreator;
		private bool isDisposed;
		private global::ubmwx.gzpil algorithmNameHandle;
		private global::ubmwx.gzpil nativeInstanceGlobalMemoryHandle;

		public SignatureInfo(SignatureHashAlgorithm algorithm, int maximalSignatureSize)
		{
			this.hashAlgorithm = algorithm;
			this.maximalSignatureSize = maximalSignatureSize;
			this.nativeInstanceValueCreator = new Func<global::ubmwx.mqbfu>(this.CreateNativeInstance);
			// Each creator is swapped for lwknm.amwvu's wrapper around it, so GetNativePointer and
			// the conversions all run through the wrapped delegates.
			this.nativeInstanceValueCreator = lwknm.amwvu<global::ubmwx.mqbfu>(this.nativeInstanceValueCreator);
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

		/// <inheritdoc cref="SignatureInfo.maximalSignatureSize"/>
		public int MaximalSignatureSize => this.maximalSignatureSize;

		/// <inheritdoc cref="HashInfo.Dispose"/>
		public void Dispose()
		{
			// A repeat call returns early, and the null checks skip handles that no conversion
			// ever allocated.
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
		public global::ubmwx.mqbfu ToNativeStructure()
		{
			this.CheckDisposed();
			return this.nativeInstanceValueCreator();
		}

		/// <inheritdoc cref="HashInfo.ToNativeStructure"/>
		public static implicit operator global::ubmwx.mqbfu(SignatureInfo managedInfo)
		{
			if (managedInfo == null)
			{
				throw new ArgumentNullException(bg.ck(64282));
			}
			return managedInfo.ToNativeStructure();
		}

		/// <inheritdoc cref="HashInfo.GetNativePointer"/>
		public static implicit operator System.IntPtr(SignatureInfo managedInfo)
		{
			if (managedInfo == null)
			{
				throw new ArgumentNullException(bg.ck(64282));
			}
			return managedInfo.GetNativePointer();
		}

		/// <inheritdoc cref="HashInfo.GetNativePointer"/>
		public static implicit operator global::ubmwx.gzpil(SignatureInfo managedInfo)
		{
			if (managedInfo == null)
			{
				throw new ArgumentNullException(bg.ck(64282));
			}
			// Called for the effect of assigning nativeInstanceGlobalMemoryHandle, which is then
			// returned so the caller receives the handle rather than the bare address.
			managedInfo.GetNativePointer();
			return managedInfo.nativeInstanceGlobalMemoryHandle;
		}

		/// <inheritdoc cref="HashInfo.GetNativePointer"/>
		public System.IntPtr GetNativePointer()
		{
			this.CheckDisposed();
			return this.nativeInstancePointerCreator();
		}

		private global::ubmwx.mqbfu CreateNativeInstance()
		{
			this.AllocateAlgorithmName();
			global::ubmwx.mqbfu result = default(global::ubmwx.mqbfu);
			result.ahvop = this.algorithmNameHandle.DangerousGetHandle();
			// The size is copied as the constructor received it; only the name needs native
			// memory.
			result.cqutq = this.MaximalSignatureSize;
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
			global::ubmwx.mqbfu nativeInstance = this.nativeInstanceValueCreator();
			// The value is built first so the name memory exists. Marshal.SizeOf of that value
			// then sizes the new block, and StructureToPtr copies it in with fDeleteOld false, as
			// the block is new.
			this.nativeInstanceGlobalMemoryHandle = new global::ubmwx.gzpil(Marshal.AllocHGlobal(Marshal.SizeOf<global::ubmwx.mqbfu>(nativeInstance)));
			Marshal.StructureToPtr<global::ubmwx.mqbfu>(nativeInstance, this.nativeInstanceGlobalMemoryHandle.DangerousGetHandle(), false);
			return this.nativeInstanceGlobalMemoryHandle.DangerousGetHandle();
		}
	}
}
