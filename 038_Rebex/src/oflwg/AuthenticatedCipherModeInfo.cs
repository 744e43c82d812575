/*
 * Keeps a native copy of the authenticated cipher mode structure mbknb for AES-GCM. The nonce,
 * additional data, tag and an optional MAC context are copied into unmanaged buffers, and the
 * structure that points at them is written into one native block allocated per instance. SetData
 * stores managed values and marks the structure dirty. GetPointer, and either implicit conversion,
 * rebuilds and rewrites the structure only when it is dirty; otherwise it returns the same
 * pointer. Chaining is active while MaxAuthTagSize is positive and FinishChaining has not been
 * called. GetAuthTag reads the tag back from native memory, and Dispose frees the block and all
 * buffers.
 */
using System;
using System.Runtime.InteropServices;
using crypt32 = oflwg.coxuk;

namespace oflwg
{
	// Managed holder of the native authenticated cipher mode info used by AES-GCM.
	internal sealed class AuthenticatedCipherModeInfo : IDisposable
	{
		public static readonly byte[] EmptyData = new byte[0];

		// Native memory that holds the structure.
		private crypt32.xrhrl infoHandle_;
		// Native copies of the buffers referenced by the structure.
		private crypt32.xrhrl nonceHandle_;
		private crypt32.xrhrl authDataHandle_;
		private crypt32.xrhrl macContextHandle_;
		private crypt32.xrhrl tagHandle_;

		private bool disposed_;
		private prwqq<byte> authTag_;
		private byte[] authData_;
		private byte[] nonce_;
		private prwqq<byte> macContext_;
		// True when chaining of calls has been finished.
		private bool chainingFinished_;
		private crypt32.mbknb info_;
		// True when the structure has to be (re)written to native memory.
		private bool needsMarshalling_;

		public AuthenticatedCipherModeInfo()
			: this(null)
		{
		}

		public AuthenticatedCipherModeInfo(byte[] nonce)
			: this(nonce, prwqq<byte>.uxzun, 0)
		{
		}

		public AuthenticatedCipherModeInfo(byte[] nonce, prwqq<byte> authTag, int maxAuthTagSize)
			: this(nonce, authTag, maxAuthTagSize, null)
		{
		}

		public AuthenticatedCipherModeInfo(byte[] nonce, prwqq<byte> authTag, int maxAuthTagSize, byte[] authData)
		{
			infoHandle_ = new crypt32.xrhrl(Marshal.AllocHGlobal(Marshal.SizeOf(typeof(crypt32.mbknb))));
			// The buffer handles start as vrtkw.yzuqv, and real memory is allocated on the first
			// CreateStruct.
			nonceHandle_ = authDataHandle_ = macContextHandle_ = tagHandle_ = vrtkw.yzuqv;
			SetData(nonce, authTag, maxAuthTagSize, authData);
		}

		public int MaxAuthTagSize { get; private set; }

		public prwqq<byte> AuthTag
		{
			get
			{
				ThrowIfDisposed();
				return authTag_;
			}
		}

		public byte[] AuthData
		{
			get
			{
				ThrowIfDisposed();
				return authData_;
			}
		}

		public byte[] Nonce
		{
			get
			{
				ThrowIfDisposed();
				return nonce_;
			}
		}

		public void GetAuthTag(ref prwqq<byte> authTag)
		{
			ThrowIfDisposed();
			// The structure must have been written and left unchanged since the last SetData;
			// otherwise there is no current native tag to read.
			if (!IsMarshalled())
				throw new InvalidOperationException("Auth tag not available.");

			crypt32.mbknb info = ReadStruct();
			// Copies smzio bytes, which is the tag length taken from AuthTag.jzttl, into authTag
			// starting at its rjdvx offset.
			CopyTagFromNative(info, ref authTag);
		}

		public void FinishChaining()
		{
			// A second call does nothing.
			if (chainingFinished_)
				return;

			chainingFinished_ = true;
			// While a rebuild is pending, only the managed copy is changed. The next CreateStruct
			// sets hitzu from GetFlags, which returns 0 once chainingFinished_ is true.
			if (!IsMarshalled())
			{
				info_.hitzu &= ~1;
				return;
			}

			// The native structure is read back, its bit 1 is cleared and it is written again, so
			// the other fields keep the values that are in native memory.
			crypt32.mbknb info = ReadStruct();
			info.hitzu &= ~1;
			WriteStruct(ref info);
		}

		private void CopyTagFromNative(crypt32.mbknb info, ref prwqq<byte> authTag)
		{
			Marshal.Copy(info.snkog, authTag.gmnbb, authTag.rjdvx, info.smzio);
		}

		private bool IsMarshalled()
		{
			// True only when the structure has been written since the last SetData and the info
			// handle is still open.
			return !needsMarshalling_ && infoHandle_ != null && !infoHandle_.IsInvalid;
		}

		public IntPtr GetPointer()
		{
			ThrowIfDisposed();
			// When nothing is dirty, the same pointer is returned without copying any buffers
			// again.
			if (!needsMarshalling_)
				return infoHandle_.DangerousGetHandle();

			CreateStruct();
			needsMarshalling_ = false;
			return WriteStruct(ref info_);
		}

		public void Dispose()
		{
			if (disposed_)
				return;

			// disposed_ is set last and blocks every later use; a second Dispose returns at once.
			FreeInfoHandle();
			FreeBuffers();
			disposed_ = true;
		}

		public void SetData(byte[] nonce, prwqq<byte> authTag, int maxAuthTagSize, byte[] authData)
		{
			ThrowIfDisposed();
			// A given nonce must be 12 bytes long, and a null nonce becomes 12 zero bytes.
			if (nonce != null && nonce.Length != 12)
				throw new ArgumentException("AesGcmBcryptAlgorithm  - Nonce (IV) should have size 12 bytes.");
			if (maxAuthTagSize < 0)
				throw new ArgumentOutOfRangeException(nameof(maxAuthTagSize));
			// authTag must have a backing array and a non-zero length, so the tag length written
			// by CreateStruct is never 0.
			if (authTag.legyb)
				throw new ArgumentNullException(nameof(authTag));
			if (authTag.jzttl == 0)
				throw new ArgumentException(nameof(authTag));

			nonce_ = nonce ?? new byte[12];
			authTag_ = authTag;
			authData_ = authData ?? EmptyData;
			disposed_ = false;
			MaxAuthTagSize = maxAuthTagSize;
			chainingFinished_ = false;
			// Marks the structure dirty, so the next GetPointer copies these new values to native
			// memory.
			needsMarshalling_ = true;
		}

		public static implicit operator IntPtr(AuthenticatedCipherModeInfo managedInfo)
		{
			if (managedInfo == null)
				throw new ArgumentNullException(nameof(managedInfo));

			return managedInfo.GetPointer();
		}

		public static implicit operator crypt32.xrhrl(AuthenticatedCipherModeInfo managedInfo)
		{
			if (managedInfo == null)
				throw new ArgumentNullException(nameof(managedInfo));

			// GetPointer is called here only so that the structure gets written; the handle is
			// returned rather than the pointer.
			managedInfo.GetPointer();
			return managedInfo.infoHandle_;
		}

		private void ThrowIfDisposed()
		{
			if (disposed_)
				throw new ObjectDisposedException(GetType().FullName);
		}

		private IntPtr WriteStruct(ref crypt32.mbknb info)
		{
			// With false, the old contents of the block are not destroyed before being
			// overwritten.
			Marshal.StructureToPtr(info, infoHandle_.DangerousGetHandle(), false);
			return infoHandle_.DangerousGetHandle();
		}

		public crypt32.mbknb CreateStruct()
		{
			ThrowIfDisposed();
			// The buffers are copied before the fields are set. Each copy compares the new data
			// against the size stored in info_ by the previous build, so a buffer is reallocated
			// only when the new data is larger.
			CopyNonce();
			CopyTagToNative();
			CopyAuthData();
			CopyMacContext();

			info_.pluut = Marshal.SizeOf(typeof(crypt32.mbknb));
			info_.jmelj = 1;
			info_.bcivi = nonceHandle_.DangerousGetHandle();
			info_.kssgj = Nonce.Length;
			info_.osock = authDataHandle_.DangerousGetHandle();
			info_.jqajl = AuthData.Length;
			info_.snkog = tagHandle_.DangerousGetHandle();
			info_.smzio = AuthTag.jzttl;
			info_.ebdxp = macContextHandle_.DangerousGetHandle();
			// The size is MaxAuthTagSize only when CopyMacContext kept a MAC context buffer, and 0
			// otherwise.
			info_.pvwqh = GetMacContextSize();
			info_.refgq = 0;
			info_.vynkr = 0L;
			// Flag 1 is set while chaining is active, and FinishChaining clears it.
			info_.hitzu = GetFlags();
			return info_;
		}

		private int GetMacContextSize()
		{
			if (!macContextHandle_.IsInvalid)
				return MaxAuthTagSize;

			return 0;
		}

		private int GetFlags()
		{
			if (!UsesChaining())
				return 0;

			return 1;
		}

		private crypt32.mbknb ReadStruct()
		{
			Type structType = typeof(crypt32.mbknb);
			var info = (crypt32.mbknb)Marshal.PtrToStructure(infoHandle_.DangerousGetHandle(), structType);
			return info;
		}

		private void CopyMacContext()
		{
			if (UsesChaining())
			{
				// The MAC context array is created at MaxAuthTagSize and kept for later builds
				// while large enough.
				if (macContext_.legyb || macContext_.jzttl < MaxAuthTagSize)
					macContext_ = (prwqq<byte>)new byte[MaxAuthTagSize];

				CopyToNative(macContext_, info_.pvwqh, ref macContextHandle_);
				return;
			}

			// Without chaining, the MAC context buffer is released.
			FreeHandle(macContextHandle_);
			macContextHandle_ = vrtkw.yzuqv;
		}

		private bool UsesChaining()
		{
			// For example, MaxAuthTagSize 16 gives true until FinishChaining is called, while 0
			// always gives false.
			return !chainingFinished_ && MaxAuthTagSize > 0;
		}

		private void CopyAuthData()
		{
			CopyToNative((prwqq<byte>)AuthData, info_.jqajl, ref authDataHandle_);
		}

		private void CopyTagToNative()
		{
			CopyToNative(AuthTag, info_.smzio, ref tagHandle_);
		}

		private void CopyNonce()
		{
			CopyToNative((prwqq<byte>)Nonce, info_.kssgj, ref nonceHandle_);
		}

		private void CopyToNative(prwqq<byte> data, int allocatedSize, ref crypt32.xrhrl handle)
		{
			// Empty data releases the buffer and resets the handle to vrtkw.yzuqv.
			if (data.jzttl == 0)
			{
				FreeHandle(handle);
				handle = vrtkw.yzuqv;
				return;
			}

			// Example: with a previous size of 0, a 12-byte nonce gets a new 12-byte block, and a
			// later 12-byte nonce reuses that block.
			if (allocatedSize < data.jzttl)
			{
				FreeHandle(handle);
				handle = new crypt32.xrhrl(Marshal.AllocHGlobal(data.jzttl));
			}

			Marshal.Copy(data.gmnbb, data.rjdvx, handle.DangerousGetHandle(), data.jzttl);
		}

		private static void FreeHandle(crypt32.xrhrl handle)
		{
			// Handles that are already invalid or closed are skipped, so calling this again on a
			// released handle does nothing.
			if (handle != null && !handle.IsInvalid && !handle.IsClosed)
				handle.Dispose();
		}

		private void FreeBuffers()
		{
			FreeHandle(nonceHandle_);
			FreeHandle(authDataHandle_);
			FreeHandle(tagHandle_);
			FreeHandle(macContextHandle_);
		}

		private void FreeInfoHandle()
		{
			if (infoHandle_ != null)
			{
				infoHandle_.Dispose();
				infoHandle_ = null;
			}
		}
	}
}
