/*
 * Packages a signature hash algorithm and a salt length into the native structure myzmk.epgio. Its
 * rlpum field points at the algorithm name converted by vklsk.fqjcj, and its smfzk field carries
 * the salt length. yqumm returns the structure by value, amwbw copies it into unmanaged memory,
 * and the three implicit conversions route through these two. Both builders pass through
 * ogjhp.wjxvl before use. Dispose releases the name and structure handles; after it, every
 * accessor except fbbqd throws ObjectDisposedException.
 */
using Rebex.Security.Certificates;
using System;
using System.Runtime.InteropServices;

namespace idwzl
{
	internal class dkzye : IDisposable
	{
		private readonly SignatureHashAlgorithm hashAlgorithm;

		private readonly int saltLength;

		private readonly Func<myzmk.epgio> structureFactory;

		private readonly Func<IntPtr> pointerFactory;

		private bool isDisposed;

		private myzmk.pksbx algorithmNameHandle;

		private myzmk.pksbx structureHandle;

		public dkzye(SignatureHashAlgorithm algorithm, int salt)
		{
			hashAlgorithm = algorithm;
			saltLength = salt;
			structureFactory = new Func<myzmk.epgio>(createStructure);
			// The factory is replaced by whatever ogjhp.wjxvl returns for it, so yqumm and
			// createPointer call through that wrapper rather than createStructure directly.
			structureFactory = ogjhp.wjxvl<myzmk.epgio>(structureFactory);
			pointerFactory = new Func<IntPtr>(createPointer);
			pointerFactory = ogjhp.wjxvl<IntPtr>(pointerFactory);
			isDisposed = false;
		}

		public SignatureHashAlgorithm bctbd
		{
			get
			{
				ensureNotDisposed();
				return hashAlgorithm;
			}
		}

		public int fbbqd
		{
			get { return saltLength; }
		}

		public void Dispose()
		{
			if (isDisposed) return;
			if (algorithmNameHandle != null)
			{
				algorithmNameHandle.Dispose();
			}
			if (structureHandle != null)
			{
				structureHandle.Dispose();
			}
			isDisposed = true;
		}

		public myzmk.epgio yqumm()
		{
			ensureNotDisposed();
			return structureFactory.Invoke();
		}

		public static implicit operator myzmk.epgio(dkzye managedInfo)
		{
			if (ReferenceEquals(null, managedInfo)) throw new ArgumentNullException("managedInfo");
			return managedInfo.yqumm();
		}

		public static implicit operator IntPtr(dkzye managedInfo)
		{
			if (ReferenceEquals(null, managedInfo)) throw new ArgumentNullException("managedInfo");
			return managedInfo.amwbw();
		}

		public static implicit operator myzmk.pksbx(dkzye managedInfo)
		{
			if (ReferenceEquals(null, managedInfo)) throw new ArgumentNullException("managedInfo");
			// amwbw runs only to fill structureHandle; the pointer it returns is discarded and the
			// handle object itself is handed out.
			managedInfo.amwbw();
			return managedInfo.structureHandle;
		}

		public IntPtr amwbw()
		{
			ensureNotDisposed();
			return pointerFactory.Invoke();
		}

		private myzmk.epgio createStructure()
		{
			marshalAlgorithmName();
			// rlpum holds the raw address kept by algorithmNameHandle, so the structure is only
			// meaningful until Dispose releases that handle.
			var info = new myzmk.epgio { rlpum = algorithmNameHandle.DangerousGetHandle(), smfzk = fbbqd };
			return info;
		}

		private void ensureNotDisposed()
		{
			if (isDisposed) throw new ObjectDisposedException(GetType().FullName);
		}

		private void marshalAlgorithmName()
		{
			// The name is the enum member's ToString text, so renaming a SignatureHashAlgorithm
			// member changes what native code receives.
			algorithmNameHandle = new myzmk.pksbx(vklsk.fqjcj(bctbd.ToString()));
		}

		private IntPtr createPointer()
		{
			myzmk.epgio info = structureFactory.Invoke();
			// The block is exactly Marshal.SizeOf of the structure and is kept in structureHandle,
			// which Dispose disposes.
			structureHandle = new myzmk.pksbx(Marshal.AllocHGlobal(Marshal.SizeOf(info)));
			// Passing false tells StructureToPtr not to free an earlier structure at the
			// destination, since the block was just allocated and holds none.
			Marshal.StructureToPtr(info, structureHandle.DangerousGetHandle(), false);
			return structureHandle.DangerousGetHandle();
		}
	}
}
