/*
 * Builds the native PKCS #1 padding structure for CNG RSA signatures, which holds only a pointer
 * to the hash algorithm name. CreateInfo stores that name through nazwq.qqcxt and fills the
 * structure. CreatePointer runs the info delegate and copies the structure into a second,
 * unmanaged block. Both delegates pass through xexed.jhwwn before being stored, and GetInfo,
 * GetPointer and the implicit conversions all go through them. Dispose disposes whichever of the
 * two blocks exists.
 */
using System;
using System.Runtime.InteropServices;
using Rebex.Security.Certificates;

namespace swhhl
{
	[System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, UnmanagedCode = true)]
	internal class Pkcs1PaddingInfo : IDisposable
	{
		private readonly SignatureHashAlgorithm hashAlgorithm;
		private readonly mrdfz<nmtsi.pebdi> infoFactory;
		private readonly mrdfz<IntPtr> pointerFactory;
		private bool disposed;
		private nmtsi.ucgyq algorithmName;
		private nmtsi.ucgyq infoMemory;

		public Pkcs1PaddingInfo(SignatureHashAlgorithm hashAlgorithm)
		{
			this.hashAlgorithm = hashAlgorithm;
			infoFactory = new mrdfz<nmtsi.pebdi>(CreateInfo);
			infoFactory = xexed.jhwwn<nmtsi.pebdi>(infoFactory);
			pointerFactory = new mrdfz<IntPtr>(CreatePointer);
			pointerFactory = xexed.jhwwn<IntPtr>(pointerFactory);
			disposed = false;
		}

		public SignatureHashAlgorithm HashAlgorithm
		{
			get
			{
				EnsureNotDisposed();
				return hashAlgorithm;
			}
		}

		[System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, UnmanagedCode = true)]
		public void Dispose()
		{
			if (disposed)
			{
				return;
			}
			if (algorithmName != null)
			{
				algorithmName.Dispose();
			}
			if (infoMemory != null)
			{
				infoMemory.Dispose();
			}
			disposed = true;
		}

		public nmtsi.pebdi GetInfo()
		{
			EnsureNotDisposed();
			return infoFactory.Invoke();
		}

		public static implicit operator nmtsi.pebdi(Pkcs1PaddingInfo managedInfo)
		{
			if (managedInfo == null)
			{
				throw new ArgumentNullException("managedInfo");
			}
			return managedInfo.GetInfo();
		}

		public static implicit operator IntPtr(Pkcs1PaddingInfo managedInfo)
		{
			if (managedInfo == null)
			{
				throw new ArgumentNullException("managedInfo");
			}
			return managedInfo.GetPointer();
		}

		public static implicit operator nmtsi.ucgyq(Pkcs1PaddingInfo managedInfo)
		{
			if (managedInfo == null)
			{
				throw new ArgumentNullException("managedInfo");
			}
			// Called only so that infoMemory is allocated. The returned wrapper remains owned by
			// this instance.
			managedInfo.GetPointer();
			return managedInfo.infoMemory;
		}

		public IntPtr GetPointer()
		{
			EnsureNotDisposed();
			return pointerFactory.Invoke();
		}

		private nmtsi.pebdi CreateInfo()
		{
			AllocateAlgorithmName();
			// The name pointer refers to algorithmName, so the structure is usable only until
			// Dispose releases it.
			return new nmtsi.pebdi { ylork = algorithmName.DangerousGetHandle() };
		}

		private void EnsureNotDisposed()
		{
			if (disposed)
			{
				throw new ObjectDisposedException(GetType().FullName);
			}
		}

		private void AllocateAlgorithmName()
		{
			// ToString gives the enum member name, so SignatureHashAlgorithm.SHA256 becomes the
			// native string "SHA256".
			algorithmName = new nmtsi.ucgyq(nazwq.qqcxt(HashAlgorithm.ToString()));
		}

		private IntPtr CreatePointer()
		{
			nmtsi.pebdi info = infoFactory.Invoke();
			// Sized by Marshal.SizeOf of the structure. fDeleteOld is false because the block is
			// new.
			infoMemory = new nmtsi.ucgyq(Marshal.AllocHGlobal(Marshal.SizeOf(info)));
			Marshal.StructureToPtr(info, infoMemory.DangerousGetHandle(), false);
			return infoMemory.DangerousGetHandle();
		}
	}
}
