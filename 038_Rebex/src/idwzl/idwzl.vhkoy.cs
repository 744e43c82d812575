/*
 * Packages a hashing algorithm id and an optional label into the native structure myzmk.fnuaf. The
 * structure holds a pointer to the algorithm name from vklsk.fqjcj, a pointer to an unmanaged copy
 * of the label, and the label length. rbaxc returns the structure by value, iarjl copies it into
 * unmanaged memory held in structureHandle, and the three implicit conversions route through these
 * two. Both builders pass through ogjhp.wjxvl. Dispose releases the name, label and structure
 * handles, and every accessor then throws ObjectDisposedException.
 */
using Rebex.Security.Cryptography;
using System;
using System.Runtime.InteropServices;

namespace idwzl
{
	internal sealed class vhkoy : IDisposable
	{
		private readonly HashingAlgorithmId algorithmId;

		private readonly byte[] label;

		private readonly Func<myzmk.fnuaf> structureFactory;

		private readonly Func<IntPtr> pointerFactory;

		private bool isDisposed;

		private myzmk.pksbx algorithmNameHandle;

		private myzmk.pksbx labelHandle;

		private myzmk.pksbx structureHandle;

		public vhkoy(HashingAlgorithmId algorithm, byte[] labelData)
		{
			algorithmId = algorithm;
			// A null label is stored as an empty array, so marshalLabel and the length field never
			// see null.
			label = labelData ?? new byte[0];
			structureFactory = new Func<myzmk.fnuaf>(createStructure);
			structureFactory = ogjhp.wjxvl<myzmk.fnuaf>(structureFactory);
			pointerFactory = new Func<IntPtr>(createPointer);
			pointerFactory = ogjhp.wjxvl<IntPtr>(pointerFactory);
			isDisposed = false;
		}

		private IntPtr createPointer()
		{
			// The structure comes from the wrapped factory, so the name and label memory it points
			// to is held by this object's handles.
			myzmk.fnuaf info = structureFactory.Invoke();
			structureHandle = new myzmk.pksbx(Marshal.AllocHGlobal(Marshal.SizeOf(info)));
			Marshal.StructureToPtr(info, structureHandle.DangerousGetHandle(), false);
			return structureHandle.DangerousGetHandle();
		}

		public vhkoy(HashingAlgorithmId algorithm)
			: this(algorithm, new byte[0])
		{
		}

		public HashingAlgorithmId whmkd
		{
			get
			{
				ensureNotDisposed();
				return algorithmId;
			}
		}

		public byte[] ydrpi
		{
			get
			{
				ensureNotDisposed();
				// Returns the stored array itself, so changes a caller makes after construction
				// would show up in a later createStructure call.
				return label;
			}
		}

		public void Dispose()
		{
			if (isDisposed) return;
			if (algorithmNameHandle != null)
			{
				algorithmNameHandle.Dispose();
			}
			if (labelHandle != null)
			{
				labelHandle.Dispose();
			}
			if (structureHandle != null)
			{
				structureHandle.Dispose();
			}
			isDisposed = true;
		}

		public myzmk.fnuaf rbaxc()
		{
			ensureNotDisposed();
			return structureFactory.Invoke();
		}

		public static implicit operator myzmk.fnuaf(vhkoy managedInfo)
		{
			if (ReferenceEquals(null, managedInfo)) throw new ArgumentNullException("managedInfo");
			return managedInfo.rbaxc();
		}

		public static implicit operator IntPtr(vhkoy managedInfo)
		{
			if (ReferenceEquals(null, managedInfo)) throw new ArgumentNullException("managedInfo");
			return managedInfo.iarjl();
		}

		public static implicit operator myzmk.pksbx(vhkoy managedInfo)
		{
			if (ReferenceEquals(null, managedInfo)) throw new ArgumentNullException("managedInfo");
			// iarjl runs only to fill structureHandle; its returned pointer is discarded in favour
			// of the handle object.
			managedInfo.iarjl();
			return managedInfo.structureHandle;
		}

		public IntPtr iarjl()
		{
			ensureNotDisposed();
			return pointerFactory.Invoke();
		}

		private myzmk.fnuaf createStructure()
		{
			marshalAlgorithmName();
			marshalLabel();
			// eczib is the label length in bytes; with an empty label it is 0 and nydvs is
			// IntPtr.Zero.
			var info = new myzmk.fnuaf { ysjmj = algorithmNameHandle.DangerousGetHandle(), nydvs = labelHandle.DangerousGetHandle(), eczib = ydrpi.Length };
			return info;
		}

		private void ensureNotDisposed()
		{
			if (isDisposed) throw new ObjectDisposedException(GetType().FullName);
		}

		private void marshalAlgorithmName()
		{
			// The native name is the HashingAlgorithmId member's ToString text, so renaming a
			// member changes what native code receives.
			algorithmNameHandle = new myzmk.pksbx(vklsk.fqjcj(whmkd.ToString()));
		}

		private void marshalLabel()
		{
			// An empty label gets a handle around IntPtr.Zero instead of a zero-byte allocation,
			// so no unmanaged block exists for it.
			if (ydrpi.Length == 0)
			{
				labelHandle = new myzmk.pksbx(IntPtr.Zero);
				return;
			}
			labelHandle = new myzmk.pksbx(Marshal.AllocHGlobal(ydrpi.Length));
			Marshal.Copy(ydrpi, 0, labelHandle.DangerousGetHandle(), ydrpi.Length);
		}
	}
}
