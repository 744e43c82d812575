/*
 * Marshals hashing and signature parameters into native memory. qbody carries a hash algorithm and
 * an optional label, ncatj a signature hash algorithm, and acvkp a signature hash algorithm and a
 * salt length. Each builds a managed struct whose pointer fields come from qaeby.yyxnt for the
 * algorithm name (and, for qbody, from a native copy of the label bytes). It then copies that
 * struct into an HGlobal block and returns its address. The pointers are kept in zxicp.wpuok
 * handles stored in fields, which Dispose releases. Implicit conversions let an instance be passed
 * where the struct, the raw pointer or the handle is expected.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Cryptography;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;

// ReSharper disable CheckNamespace
// ReSharper disable UseNameofExpression
// ReSharper disable UnusedVariable
// ReSharper disable FunctionComplexityOverflow
// ReSharper disable ClassNeverInstantiated.Local

namespace fimpx
{
    /// <summary>
    /// Keeps the hash algorithm and label as given and produces the native data only when asked.
    /// The struct, pointer and handle views all come from the two factory delegates set up in the
    /// constructor.
    /// </summary>
    [SecuritySafeCritical]
    internal sealed class qbody : IDisposable
    {
        #region Fields

        private readonly HashingAlgorithmId hashingAlgorithmId;

        /// <summary>
        /// Never null: a null label becomes an empty array in the constructor, which later yields a
        /// zero pointer and a length of 0.
        /// </summary>
        private readonly byte[] labelData;

        /// <summary>
        /// Builds the managed struct. Each run creates new name and label handles and stores them
        /// in the fields below.
        /// </summary>
        private readonly Func<zxicp.nkcjz> managedInfoFactory;

        /// <summary>
        /// Builds the native copy of the struct. Each run calls managedInfoFactory first, so the
        /// name and label handles are set before the struct is copied.
        /// </summary>
        private readonly Func<IntPtr> unmanagedInfoFactory;

        /// <summary>
        /// Set only by Dispose. Checked by the public accessors, so use after disposal throws
        /// ObjectDisposedException.
        /// </summary>
        private bool disposed;

        /// <summary>
        /// Dispose releases whichever handles these three fields hold at that moment. A field stays
        /// null if no conversion or accessor ever ran.
        /// </summary>
        private zxicp.wpuok algorithmNameHandle;

        private zxicp.wpuok labelHandle;

        private zxicp.wpuok unmanagedInfoHandle;

        #endregion

        #region Constructors

        /// <summary>
        /// Stores the arguments, then routes both factories through nonqf.kpvuv so every later
        /// access uses the delegates it returns. No native memory is touched here.
        /// </summary>
        public qbody(HashingAlgorithmId hashingAlgorithm, byte[] label)
        {
            hashingAlgorithmId = hashingAlgorithm;
            labelData = label ?? new byte[0];
            managedInfoFactory = this.CreateManagedInfo;
            managedInfoFactory =
                nonqf.kpvuv<zxicp.nkcjz>(managedInfoFactory);
            unmanagedInfoFactory = this.CreateUnmanagedInfo;
            unmanagedInfoFactory =
                nonqf.kpvuv<IntPtr>(unmanagedInfoFactory);
            disposed = false;
        }

        /// <summary>
        /// Marshal.SizeOf gives the native size of the struct. fDeleteOld is false because the
        /// block is newly allocated and holds no earlier struct contents to release.
        /// </summary>
        private IntPtr CreateUnmanagedInfo()
        {
            var managedInfo = managedInfoFactory();
            var managedInfo1 = managedInfo;
            unmanagedInfoHandle = new zxicp.wpuok(Marshal.AllocHGlobal(Marshal.SizeOf<zxicp.nkcjz>(managedInfo1)));
            Marshal.StructureToPtr(managedInfo1, unmanagedInfoHandle.DangerousGetHandle(), false);
            return unmanagedInfoHandle.DangerousGetHandle();
        }

        /// <summary>
        /// Same as passing an empty label, so the struct later gets a zero label pointer and
        /// length.
        /// </summary>
        public qbody(HashingAlgorithmId hashingAlgorithm)
            : this(hashingAlgorithm, new byte[0])
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Throws ObjectDisposedException after Dispose, like otujd and the conversions.
        /// </summary>
        public HashingAlgorithmId fqwqi
        {
            get
            {
                ThrowIfDisposed();
                return hashingAlgorithmId;
            }
        }

        public byte[] otujd
        {
            get
            {
                ThrowIfDisposed();
                return labelData;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Idempotent: a second call returns at once. The null-conditional calls cover handles that
        /// were never created.
        /// </summary>
        [SecuritySafeCritical]
        public void Dispose()
        {
            if (disposed)
            {
                return;
            }

            algorithmNameHandle?.Dispose();
            labelHandle?.Dispose();
            unmanagedInfoHandle?.Dispose();
            disposed = true;
        }

        /// <summary>
        /// Returns whatever the wrapped managed factory yields; throws once disposed.
        /// </summary>
        public zxicp.nkcjz epxuz()
        {
            ThrowIfDisposed();
            return managedInfoFactory();
        }

        /// <summary>
        /// A null instance throws ArgumentNullException; otherwise the same as epxuz.
        /// </summary>
        public static implicit operator zxicp.nkcjz(qbody managedInfo)
        {
            if (managedInfo == null)
            {
                throw new ArgumentNullException(az.bp(613));
            }
            return managedInfo.epxuz();
        }

        /// <summary>
        /// Goes through viqdd, so the disposal check and the native copy both happen here.
        /// </summary>
        public static implicit operator IntPtr(qbody managedInfo)
        {
            if (managedInfo == null)
            {
                throw new ArgumentNullException(az.bp(613));
            }
            return managedInfo.viqdd();
        }

        public static implicit operator zxicp.wpuok(qbody managedInfo)
        {
            if (managedInfo == null)
            {
                throw new ArgumentNullException(az.bp(613));
            }
            // Called only for its effect of filling unmanagedInfoHandle. The returned handle is
            // the same object this instance releases in its Dispose.
            managedInfo.viqdd();
            return managedInfo.unmanagedInfoHandle;
        }

        public IntPtr viqdd()
        {
            ThrowIfDisposed();
            return unmanagedInfoFactory();
        }

        /// <summary>
        /// Order matters: the name and label handles must exist before their pointers are read into
        /// the struct.
        /// </summary>
        private zxicp.nkcjz CreateManagedInfo()
        {
            AllocateAlgorithmName();
            AllocateLabel();
            var managedInfo1 = new zxicp.nkcjz();
            managedInfo1.eamzj = algorithmNameHandle.DangerousGetHandle();
            managedInfo1.qafui = labelHandle.DangerousGetHandle();
            // The length comes from the label array. For an empty label, the struct gets a zero
            // pointer and 0.
            managedInfo1.nhprk = otujd.Length;
            return managedInfo1;
        }

        private void ThrowIfDisposed()
        {
            if (disposed)
            {
                throw new ObjectDisposedException(GetType().FullName);
            }
        }

        private void AllocateAlgorithmName()
        {
            // Enum ToString gives a defined member's identifier text, which qaeby.yyxnt turns into
            // the pointer kept in the handle.
            algorithmNameHandle = new zxicp.wpuok(qaeby.yyxnt(fqwqi.ToString()));
        }

        private void AllocateLabel()
        {
            // An empty label allocates nothing. The handle wraps IntPtr.Zero so the field is
            // non-null when CreateManagedInfo reads its pointer.
            if (otujd.Length == 0)
            {
                labelHandle = new zxicp.wpuok(IntPtr.Zero);
                return;
            }
            // The block is exactly the label's byte count. That count travels separately in nhprk.
            labelHandle = new zxicp.wpuok(Marshal.AllocHGlobal(otujd.Length));
            Marshal.Copy(otujd, 0, labelHandle.DangerousGetHandle(), otujd.Length);
        }

        #endregion
    }


    /// <summary>
    /// Same pattern as qbody with only the signature hash algorithm: the struct carries just the
    /// name pointer.
    /// </summary>
    [SecuritySafeCritical]
    internal class ncatj : IDisposable
    {
        #region Fields

        private readonly SignatureHashAlgorithm hashAlgorithm;

        /// <summary>
        /// Each run creates a new name handle and stores it in algorithmNameHandle.
        /// </summary>
        private readonly Func<zxicp.kmkgm> managedInfoFactory;

        /// <summary>
        /// Each run calls managedInfoFactory first, then copies the resulting struct into a new
        /// HGlobal block.
        /// </summary>
        private readonly Func<IntPtr> unmanagedInfoFactory;

        private bool disposed;

        private zxicp.wpuok algorithmNameHandle;

        private zxicp.wpuok unmanagedInfoHandle;

        #endregion

        #region Constructors

        public ncatj(SignatureHashAlgorithm hashingAlgorithm)
        {
            hashAlgorithm = hashingAlgorithm;
            managedInfoFactory = this.CreateManagedInfo;
            managedInfoFactory =
                nonqf.kpvuv<zxicp.kmkgm>(managedInfoFactory);
            unmanagedInfoFactory = this.CreateUnmanagedInfo;
            unmanagedInfoFactory =
                nonqf.kpvuv<IntPtr>(unmanagedInfoFactory);
            disposed = false;
        }

        private IntPtr CreateUnmanagedInfo()
        {
            var managedInfo = managedInfoFactory();
            var managedInfo1 = managedInfo;
            // The block is sized by Marshal.SizeOf and is fresh, so StructureToPtr has no old
            // contents to release.
            unmanagedInfoHandle = new zxicp.wpuok(Marshal.AllocHGlobal(Marshal.SizeOf<zxicp.kmkgm>(managedInfo1)));
            Marshal.StructureToPtr(managedInfo1, unmanagedInfoHandle.DangerousGetHandle(), false);
            return unmanagedInfoHandle.DangerousGetHandle();
        }

        #endregion

        #region Properties

        public SignatureHashAlgorithm fpfnq
        {
            get
            {
                ThrowIfDisposed();
                return hashAlgorithm;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Idempotent. Releases the name handle and the native struct block if they were created.
        /// </summary>
        [SecuritySafeCritical]
        public void Dispose()
        {
            if (disposed)
            {
                return;
            }

            algorithmNameHandle?.Dispose();
            unmanagedInfoHandle?.Dispose();
            disposed = true;
        }

        public zxicp.kmkgm nmujw()
        {
            ThrowIfDisposed();
            return managedInfoFactory();
        }

        public static implicit operator zxicp.kmkgm(ncatj managedInfo)
        {
            if (managedInfo == null)
            {
                throw new ArgumentNullException(az.bp(613));
            }
            return managedInfo.nmujw();
        }

        public static implicit operator IntPtr(ncatj managedInfo)
        {
            if (managedInfo == null)
            {
                throw new ArgumentNullException(az.bp(613));
            }
            return managedInfo.hdgra();
        }

        /// <summary>
        /// Calls hdgra only so unmanagedInfoHandle is filled, then returns that handle, which this
        /// instance still releases on Dispose.
        /// </summary>
        public static implicit operator zxicp.wpuok(ncatj managedInfo)
        {
            if (managedInfo == null)
            {
                throw new ArgumentNullException(az.bp(613));
            }
            managedInfo.hdgra();
            return managedInfo.unmanagedInfoHandle;
        }

        public IntPtr hdgra()
        {
            ThrowIfDisposed();
            return unmanagedInfoFactory();
        }

        /// <summary>
        /// The name handle must be created before its pointer is read into mrpzw.
        /// </summary>
        private zxicp.kmkgm CreateManagedInfo()
        {
            AllocateAlgorithmName();
            var managedInfo1 = new zxicp.kmkgm();
            managedInfo1.mrpzw = algorithmNameHandle.DangerousGetHandle();
            return managedInfo1;
        }

        private void ThrowIfDisposed()
        {
            if (disposed)
            {
                throw new ObjectDisposedException(GetType().FullName);
            }
        }

        private void AllocateAlgorithmName()
        {
            // The enum member's identifier text is what qaeby.yyxnt receives.
            algorithmNameHandle = new zxicp.wpuok(qaeby.yyxnt(fpfnq.ToString()));
        }

        #endregion
    }


    /// <summary>
    /// Same pattern as ncatj, plus a salt length copied as a plain int into the struct with no
    /// native allocation of its own.
    /// </summary>
    [SecuritySafeCritical]
    internal class acvkp : IDisposable
    {
        #region Fields

        private readonly SignatureHashAlgorithm hashAlgorithm;

        /// <summary>
        /// Stored as given with no range check, so any int, including a negative one, reaches the
        /// struct unchanged.
        /// </summary>
        private readonly int saltLength;

        private readonly Func<zxicp.titwg> managedInfoFactory;

        private readonly Func<IntPtr> unmanagedInfoFactory;

        private bool disposed;

        private zxicp.wpuok algorithmNameHandle;

        private zxicp.wpuok unmanagedInfoHandle;

        #endregion

        #region Constructors

        public acvkp(SignatureHashAlgorithm hashingAlgorithm, int saltSize)
        {
            hashAlgorithm = hashingAlgorithm;
            saltLength = saltSize;
            managedInfoFactory = this.CreateManagedInfo;
            managedInfoFactory =
                nonqf.kpvuv<zxicp.titwg>(managedInfoFactory);
            unmanagedInfoFactory = this.CreateUnmanagedInfo;
            unmanagedInfoFactory =
                nonqf.kpvuv<IntPtr>(unmanagedInfoFactory);
            disposed = false;
        }

        private IntPtr CreateUnmanagedInfo()
        {
            var managedInfo = managedInfoFactory();
            var managedInfo1 = managedInfo;
            unmanagedInfoHandle = new zxicp.wpuok(Marshal.AllocHGlobal(Marshal.SizeOf<zxicp.titwg>(managedInfo1)));
            Marshal.StructureToPtr(managedInfo1, unmanagedInfoHandle.DangerousGetHandle(), false);
            return unmanagedInfoHandle.DangerousGetHandle();
        }

        #endregion

        #region Properties

        public SignatureHashAlgorithm ppgip
        {
            get
            {
                ThrowIfDisposed();
                return hashAlgorithm;
            }
        }

        /// <summary>
        /// Unlike the other accessors, this one does not check disposal, so it still returns the
        /// salt length after Dispose.
        /// </summary>
        public int ntvsb
        {
            get
            {
                return saltLength;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Idempotent. Releases the name handle and native struct block if they exist; the salt
        /// needs no cleanup.
        /// </summary>
        [SecuritySafeCritical]
        public void Dispose()
        {
            if (disposed)
            {
                return;
            }

            algorithmNameHandle?.Dispose();
            unmanagedInfoHandle?.Dispose();
            disposed = true;
        }

        public zxicp.titwg unaop()
        {
            ThrowIfDisposed();
            return managedInfoFactory();
        }

        public static implicit operator zxicp.titwg(acvkp managedInfo)
        {
            if (managedInfo == null)
            {
                throw new ArgumentNullException(az.bp(613));
            }
            return managedInfo.unaop();
        }

        public static implicit operator IntPtr(acvkp managedInfo)
        {
            if (managedInfo == null)
            {
                throw new ArgumentNullException(az.bp(613));
            }
            return managedInfo.rbqya();
        }

        /// <summary>
        /// Calls rbqya only so unmanagedInfoHandle is filled, then hands back that handle.
        /// </summary>
        public static implicit operator zxicp.wpuok(acvkp managedInfo)
        {
            if (managedInfo == null)
            {
                throw new ArgumentNullException(az.bp(613));
            }
            managedInfo.rbqya();
            return managedInfo.unmanagedInfoHandle;
        }

        public IntPtr rbqya()
        {
            ThrowIfDisposed();
            return unmanagedInfoFactory();
        }

        /// <summary>
        /// The struct gets the name pointer and the salt length; for example, a salt size of 32 is
        /// written as 32 into ineud.
        /// </summary>
        private zxicp.titwg CreateManagedInfo()
        {
            AllocateAlgorithmName();
            var managedInfo1 = new zxicp.titwg();
            managedInfo1.mxehf = algorithmNameHandle.DangerousGetHandle();
            managedInfo1.ineud = ntvsb;
            return managedInfo1;
        }

        private void ThrowIfDisposed()
        {
            if (disposed)
            {
                throw new ObjectDisposedException(GetType().FullName);
            }
        }

        /// <summary>
        /// The name handle must exist before CreateManagedInfo reads its pointer.
        /// </summary>
        private void AllocateAlgorithmName()
        {
            algorithmNameHandle = new zxicp.wpuok(qaeby.yyxnt(ppgip.ToString()));
        }

        #endregion
    }
}
