/*
 * Packages a signature hash algorithm into the native structure myzmk.iisdm, whose zfjvv field
 * points at the algorithm name that vklsk.fqjcj produces from the enum's ToString text. johoi
 * returns the structure by value, while eaxuv copies it into a block from Marshal.AllocHGlobal and
 * returns that address. The three implicit conversions route through these two, and both builders
 * pass through ogjhp.wjxvl. Dispose releases the name and structure handles, after which every
 * member except Dispose throws ObjectDisposedException.
 */
using Rebex.Security.Certificates;
using System;
using System.Runtime.InteropServices;

namespace idwzl
{
	internal class wlrla : IDisposable
	{
		private readonly SignatureHashAlgorithm hashAlgorithm;

		private readonly Func<myzmk.iisdm> structureFactory;

		private readonly Func<IntPtr> pointerFactory;

		private bool isDisposed;

		private myzmk.pksbx algorithmNameHandle;

		private myzmk.pksbx structureHandle;

		public wlrla(SignatureHashAlgorithm algorithm)
		{
			hashAlgorithm = algorithm;
			structureFactory = new Func<myzmk.iisdm>(createStructure);
			// From here on the factory is the one ogjhp.wjxvl returns, so johoi and createPointer
			// call through it.
			structureFactory = ogjhp.wjxvl<myzmk.iisdm>(structureFactory);
			pointerFactory = new Func<IntPtr>(createPointer);
			pointerFactory = ogjhp.wjxvl<IntPtr>(pointerFactory);
			isDisposed = false;
		}

		public SignatureHashAlgorithm cknhn
		{
			get
			{
				ensureNotDisposed();
				return hashAlgorithm;
			}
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

		public myzmk.iisdm johoi()
		{
			ensureNotDisposed();
			return structureFactory.Invoke();
		}

		public static implicit operator myzmk.iisdm(wlrla managedInfo)
		{
			if (ReferenceEquals(null, managedInfo)) throw new ArgumentNullException("managedInfo");
			return managedInfo.johoi();
		}

		public static implicit operator IntPtr(wlrla managedInfo)
		{
			if (ReferenceEquals(null, managedInfo)) throw new ArgumentNullException("managedInfo");
			return managedInfo.eaxuv();
		}

		public static implicit operator myzmk.pksbx(wlrla managedInfo)
		{
			if (ReferenceEquals(null, managedInfo)) throw new ArgumentNullException("managedInfo");
			// eaxuv runs only to fill structureHandle, which is returned in place of the raw
			// pointer.
			managedInfo.eaxuv();
			return managedInfo.structureHandle;
		}

		public IntPtr eaxuv()
		{
			ensureNotDisposed();
			return pointerFactory.Invoke();
		}

		private myzmk.iisdm createStructure()
		{
			marshalAlgorithmName();
			// zfjvv holds an address kept by algorithmNameHandle, valid only until Dispose.
			var info = new myzmk.iisdm { zfjvv = algorithmNameHandle.DangerousGetHandle() };
			return info;
		}

		private void ensureNotDisposed()
		{
			if (isDisposed) throw new ObjectDisposedException(GetType().FullName);
		}

		private void marshalAlgorithmName()
		{
			// Renaming a SignatureHashAlgorithm member changes the string native code receives.
			algorithmNameHandle = new myzmk.pksbx(vklsk.fqjcj(cknhn.ToString()));
		}

		private IntPtr createPointer()
		{
			myzmk.iisdm info = structureFactory.Invoke();
			structureHandle = new myzmk.pksbx(Marshal.AllocHGlobal(Marshal.SizeOf(info)));
			Marshal.StructureToPtr(info, structureHandle.DangerousGetHandle(), false);
			return structureHandle.DangerousGetHandle();
		}
	}
}
