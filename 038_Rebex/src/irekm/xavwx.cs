using System;
using System.Runtime.InteropServices;
using System.Security;

namespace irekm
{
    /// <summary>
    /// Defines a managed equivalent of the native authenticated cipher mode information structure.
    /// </summary>
    [SecuritySafeCritical]
    internal sealed class xavwx : IDisposable
    {
        /// <summary>
        /// Each native copy is held in its own handle so it can be resized or freed separately.
        /// </summary>
        private jlfjh.lgkxp nonceHandle, associatedDataHandle, macContextHandle, tagHandle, infoHandle;
        private bool disposed;
        private elora<byte> authTagBuffer;
        private byte[] associatedDataBuffer;
        private byte[] nonceBuffer;
        private elora<byte> macContextBuffer;
        private bool chainingReset;
        private jlfjh.wtlbr nativeInfo;
        private bool infoDirty;
        private int maxTagSize;

        /// <summary>
        /// Constructs a managed information object.
        /// </summary>
        public xavwx() : this(null)
        {
        }
        /// <summary>
        /// Constructs a managed information object.
        /// </summary>
        public xavwx(byte[] nonce) : this(nonce, elora<byte>.tcouz, 0)
        {
        }
        /// <summary>
        /// Constructs a managed information object.
        /// </summary>
        /// <param name="nonce">Nonce.</param>
        /// <param name="authTag">Authentication tag.</param>
        /// <param name="maxAuthTagSize">Maximum size of the auth tag.</param>
        public xavwx(byte[] nonce, elora<byte> authTag, int maxAuthTagSize) : this(nonce, authTag, maxAuthTagSize, null)
        {
        }
        /// <summary>
        /// Constructs a managed information object.
        /// </summary>
        public xavwx(byte[] nonce, elora<byte> authTag, int maxAuthTagSize, byte[] associatedData)
        {
            // The structure block is allocated once and reused; only its contents are rewritten.
            infoHandle = new jlfjh.lgkxp(Marshal.AllocHGlobal(Marshal.SizeOf<jlfjh.wtlbr>()));
            // Member handles start as the shared invalid handle until a buffer is actually copied.
            associatedDataHandle = tagHandle = macContextHandle = nonceHandle = pidlw.cyciz;
            bvcny(nonce, authTag, maxAuthTagSize, associatedData);
        }

        /// <summary>
        /// Auth tag collection length.
        /// </summary>
        public int npsul
        {
            get { return maxTagSize; }
            private set { maxTagSize = value; }
        }
        /// <summary>
        /// Returns the contents of the auth tag buffer.
        /// </summary>
        public elora<byte> edfmm { get { ThrowIfDisposed(); return authTagBuffer; } }

        /// <summary>
        /// Returns the contents of the associated data buffer.
        /// </summary>
        public byte[] jejmr { get { ThrowIfDisposed(); return associatedDataBuffer; } }
        /// <summary>
        /// Returns the contents of the nonce buffer.
        /// </summary>
        public byte[] fegau { get { ThrowIfDisposed(); return nonceBuffer; } }

        /// <summary>
        /// Copies back any authentication tag returned by the BCrypt provider.
        /// </summary>
        /// <param name="authTag">Authentication tag. Must be a reference retrieved by 
        /// previously calling <see cref="edfmm"/>.</param>
        public void wtqgd(ref elora<byte> authTag)
        {
            ThrowIfDisposed();
            // The tag can only be read back from an up-to-date native structure; after any update,
            // odols must be called first.
            if (!HasNativeInfo())
            {
                throw new InvalidOperationException(bd.bt(7996));
            }

            jlfjh.wtlbr info = ReadInfo();
            CopyAuthTag(info, ref authTag);
        }

        /// <summary>
        /// Clears the chaining flag of the information structure.
        /// </summary>
        public void sgiar()
        {
            // Idempotent: the flag is cleared once, and later calls do nothing until bvcny resets
            // it.
            if (chainingReset)
            {
                return;
            }

            chainingReset = true;

            // If the native copy is current, the flag is cleared in native memory as well, since
            // the next odols will not rebuild it.
            if (HasNativeInfo())
            {
                jlfjh.wtlbr info = ReadInfo();
                info.xvuem &= ~1;
                WriteInfo(ref info);
            }
            else
            {
                // Otherwise the cached structure is edited and picked up on the next rebuild.
                nativeInfo.xvuem &= ~1;
            }
        }

        /// <summary>
        /// Copies the contents of auth tag information structure back into the supplied
        /// auth tag reference.
        /// </summary>
        /// <param name="info">Native information structure.</param>
        /// <param name="authTag">Authentication tag reference.</param>
        private void CopyAuthTag(jlfjh.wtlbr info, ref elora<byte> authTag)
        {
            // Copies the tag length the structure reports, so the target must have room for that
            // many bytes at its offset.
            Marshal.Copy(info.imavh, authTag.qvqho, authTag.biult, info.qnngo);
        }
        /// <summary>
        /// Determines whether the native information structure is up to date.
        /// </summary>
        private bool HasNativeInfo()
        {
            // The native copy is stale after bvcny until odols rebuilds it.
            return (!infoDirty && infoHandle != null && !infoHandle.IsInvalid);
        }

        /// <summary>
        /// Extracts a native pointer from the managed
        /// <see cref="xavwx"/>.
        /// </summary>
        public nint odols()
        {
            ThrowIfDisposed();

            // Rebuilding happens only when settings changed, so repeated calls return the same
            // pointer without copying.
            if (infoDirty)
            {
                yvevy();
                infoDirty = false;
                return WriteInfo(ref nativeInfo);
            }

            return infoHandle.DangerousGetHandle();
        }
        [System.Security.SecuritySafeCritical]
        public void Dispose()
        {
            if (disposed)
            {
                return;
            }

            // The structure block is freed before the member buffers; both are released only once.
            ReleaseInfo();
            ReleaseBuffers();

            disposed = true;
        }

        /// <summary>
        /// Updates managed <see cref="xavwx"/> instance with new information data.
        /// </summary>
        /// <param name="nonce">Nonce.</param>
        /// <param name="authTag">Authentication tag.</param>
        /// <param name="maxAuthTagSize">Maximum size of the auth tag.</param>
        /// <param name="associatedData">Associated data.</param>
        public void bvcny(byte[] nonce, elora<byte> authTag, int maxAuthTagSize, byte[] associatedData)
        {
            ThrowIfDisposed();

            // A nonce must be exactly 12 bytes; null is replaced by 12 zero bytes.
            if (nonce != null && nonce.Length != 12)
            {
                throw new ArgumentException(bd.bt(8020));
            }

            if (maxAuthTagSize < 0)
            {
                throw new ArgumentOutOfRangeException(bd.bt(8085));
            }

            // The tag buffer is mandatory and cannot be empty, so the tag length is always at
            // least 1.
            if (authTag.oioph)
            {
                throw new ArgumentNullException(bd.bt(47929));
            }
            if (authTag.tvfwe == 0)
            {
                throw new ArgumentException(bd.bt(47929));
            }
            nonceBuffer = nonce ?? new byte[12];
            authTagBuffer = authTag;

            associatedDataBuffer = associatedData ?? yfdkn;
            // Re-enables the object, but ThrowIfDisposed above already throws for a disposed
            // instance.
            disposed = false;
            npsul = maxAuthTagSize;
            chainingReset = false;

            // Marks the native structure stale; nothing is copied until odols.
            infoDirty = true;
        }

        /// <summary>
        /// Extracts the native information pointer of the specified
        /// <see cref="xavwx"/> managed object.
        /// </summary>
        /// <param name="managedInfo">Managed info object.</param>
        public static implicit operator nint(xavwx managedInfo)
        {
            if (managedInfo == null)
            {
                throw new ArgumentNullException(bd.bt(8090));
            }

            return managedInfo.odols();
        }

        public static implicit operator jlfjh.lgkxp(xavwx managedInfo)
        {
            if (managedInfo == null)
            {
                throw new ArgumentNullException(bd.bt(8090));
            }

            // Forces a rebuild so the returned handle points at current contents.
            managedInfo.odols();

            return managedInfo.infoHandle;
        }
        /// <summary>
        /// Checks the disposed state of the object and if the object has been
        /// marked disposed, throws an exception.
        /// </summary>
        private void ThrowIfDisposed()
        {
            if (disposed)
            {
                throw new ObjectDisposedException(GetType().FullName);
            }
        }

        /// <summary>
        /// Serializes the specified information structure into the pre-allocated native memory.
        /// </summary>
        /// <param name="info">Reference to the information structure.</param>
        private nint WriteInfo(ref jlfjh.wtlbr info)
        {
            Marshal.StructureToPtr(info, infoHandle.DangerousGetHandle(), false);
            return infoHandle.DangerousGetHandle();
        }

        /// <summary>
        /// Creates the native information structure from the state 
        /// of the <see cref="xavwx"/> object.
        /// </summary>
        /// <returns>The native information structure.</returns>
        public jlfjh.wtlbr yvevy()
        {
            ThrowIfDisposed();

            // Buffers are copied first so their handles are valid when the pointers are read
            // below.
            PrepareNonce();
            PrepareAuthTag();
            PrepareAssociatedData();
            PrepareMacContext();

            // Header fields: structure size and version 1.
            nativeInfo.shmnm = Marshal.SizeOf<jlfjh.wtlbr>();
            nativeInfo.vnrlu = 1;

            nativeInfo.brezp = nonceHandle.DangerousGetHandle();
            nativeInfo.bgget = fegau.Length;
            nativeInfo.ytbze = associatedDataHandle.DangerousGetHandle();
            nativeInfo.exrxg = jejmr.Length;
            nativeInfo.imavh = tagHandle.DangerousGetHandle();
            nativeInfo.qnngo = edfmm.tvfwe;
            nativeInfo.whfbp = macContextHandle.DangerousGetHandle();
            nativeInfo.ngmuc = GetMacContextLength();
            // Byte counters start at zero for each rebuild.
            nativeInfo.hzyxj = 0;
            nativeInfo.ygmjh = 0;
            nativeInfo.xvuem = GetFlags();

            return nativeInfo;
        }

        /// <summary>
        /// Returns the MAC context buffer length.
        /// </summary>
        /// <returns>0 if no MAC context buffer is allocated, otherwise the maximum auth tag size.</returns>
        private int GetMacContextLength()
        {
            if (macContextHandle.IsInvalid)
            {
                return 0;
            }

            // Context length equals the maximum tag size; for example, a maximum of 16 gives a
            // 16-byte context.
            return npsul;
        }

        /// <summary>
        /// Returns flags relevant for the information structure.
        /// </summary>
        /// <returns>Returns 1 when chaining, 0 otherwise.</returns>
        private int GetFlags()
        {
            if (!IsChaining())
            {
                return 0;
            }

            return 1;
        }

        /// <summary>
        /// Reads the native information structure from the native memory.
        /// </summary>
        /// <returns>Native information structure.</returns>
        private jlfjh.wtlbr ReadInfo()
        {
            return Marshal.PtrToStructure<jlfjh.wtlbr>(infoHandle.DangerousGetHandle());
        }

        /// <summary>
        /// Allocates a native buffer for the MAC context if required.
        /// </summary>
        private void PrepareMacContext()
        {
            // A context buffer exists only while chaining; otherwise it is freed so the length
            // reported is 0.
            if (IsChaining())
            {
                if (macContextBuffer.oioph || macContextBuffer.tvfwe < npsul)
                {
                    // Allocated at the maximum tag size and reused across rebuilds while large
                    // enough.
                    macContextBuffer = new byte[npsul];
                }

                // The previous native length is passed so the buffer is reallocated only when it
                // is too small.
                CopyToNative(macContextBuffer, nativeInfo.ngmuc, ref macContextHandle);
            }
            else
            {
                ReleaseHandle(macContextHandle);
                macContextHandle = pidlw.cyciz;
            }
        }

        /// <summary>
        /// Determines whether chaining is in effect.
        /// </summary>
        private bool IsChaining()
        {
            // Chaining needs a positive maximum tag size and must not have been reset by sgiar.
            return !chainingReset && npsul > 0;
        }

        /// <summary>
        /// Allocates and sets the associated data.
        /// </summary>
        private void PrepareAssociatedData()
        {
            CopyToNative(jejmr, nativeInfo.exrxg, ref associatedDataHandle);
        }

        /// <summary>
        /// Allocates and sets the auth tag.
        /// </summary>
        private void PrepareAuthTag()
        {
            CopyToNative(edfmm, nativeInfo.qnngo, ref tagHandle);
        }

        /// <summary>
        /// Allocates and sets the nonce.
        /// </summary>
        private void PrepareNonce()
        {
            CopyToNative(fegau, nativeInfo.bgget, ref nonceHandle);
        }

        /// <summary>
        /// Ensures that a native buffer has been allocated and copies the buffer content
        /// onto the native memory.
        /// </summary>
        /// <param name="managedByteBuffer">Managed buffer for the info member.</param>
        /// <param name="nativeLength">Length of the native buffer.</param>
        /// <param name="handleReference">Reference to the native buffer field.</param>
        private void CopyToNative(elora<byte> managedByteBuffer, int nativeLength,
            ref jlfjh.lgkxp handleReference)
        {
            // An empty managed buffer frees any native copy and leaves an invalid handle, so a
            // zero pointer is reported.
            if (managedByteBuffer.tvfwe == 0)
            {
                var local = handleReference;
                ReleaseHandle(local);
                handleReference = pidlw.cyciz;
                return;
            }

            // Reallocates only when growing; a smaller buffer reuses the larger native block.
            if (nativeLength < managedByteBuffer.tvfwe)
            {
                ReleaseHandle(handleReference);
                handleReference = new jlfjh.lgkxp(Marshal.AllocHGlobal(managedByteBuffer.tvfwe));
            }

            Marshal.Copy(managedByteBuffer.qvqho, managedByteBuffer.biult,
                handleReference.DangerousGetHandle(), managedByteBuffer.tvfwe);
        }
        /// <summary>
        /// Disposes a native memory handle.
        /// </summary>
        /// <param name="safeHandle">Safe handle.</param>
        private static void ReleaseHandle(jlfjh.lgkxp safeHandle)
        {
            // The shared invalid handle and already closed handles are skipped, so double release
            // is harmless.
            if (safeHandle != null && !safeHandle.IsInvalid && !safeHandle.IsClosed)
            {
                safeHandle.Dispose();
            }
        }

        /// <summary>
        /// Reclaims any native memory blocks held by the managed 
        /// <see cref="xavwx"/> object.
        /// </summary>
        private void ReleaseBuffers()
        {
            ReleaseHandle(nonceHandle);
            ReleaseHandle(associatedDataHandle);
            ReleaseHandle(tagHandle);
            ReleaseHandle(macContextHandle);
        }

        /// <summary>
        /// Disposes the native memory buffer held by the <see cref="xavwx"/>.
        /// </summary>
        private void ReleaseInfo()
        {
            if (infoHandle != null)
            {
                infoHandle.Dispose();
                infoHandle = null;
            }
        }
        /// <summary>
        /// Shared empty array used when no associated data is given, which leaves its native handle
        /// invalid.
        /// </summary>
        public static readonly byte[] yfdkn = new byte[0];
    }
}
