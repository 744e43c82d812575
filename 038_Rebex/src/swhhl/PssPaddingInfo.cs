/*
 * Builds the native PSS padding structure for CNG RSA signatures: a pointer to the hash algorithm
 * name plus the salt length given at construction. CreateInfo stores the name through nazwq.qqcxt
 * and fills both fields. CreatePointer runs the info delegate and copies the structure into its
 * own unmanaged block. Both delegates pass through xexed.jhwwn before being stored, and GetInfo,
 * GetPointer and the implicit conversions all use them. Dispose disposes whichever of the two
 * blocks exists.
 */
using System;
using System.Runtime.InteropServices;
using Rebex.Security.Certificates;

namespace swhhl
{
	[System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, UnmanagedCode = true)]
	internal class PssPaddingInfo : IDisposable
	{
		private readonly SignatureHashAlgorithm hashAlgorithm;
		private readonly int saltLength;
		private readonly mrdfz<nmtsi.fllnf> infoFactory;
		private readonly mrdfz<IntPtr> pointerFactory;
		private bool disposed;
		private nmtsi.ucgyq algorithmName;
		private nmtsi.ucgyq infoMemory;

		public PssPaddingInfo(SignatureHashAlgorithm hashAlgorithm, int saltLength)
		{
			this.hashAlgorithm = hashAlgorithm;
			// Stored exactly as passed; no range check happens here.
			this.saltLength = saltLength;
			infoFactory = new mrdfz<nmtsi.fllnf>(CreateInfo);
			infoFactory = xexed.jhwwn<nmtsi.fllnf>(infoFactory);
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

		public int SaltLength
		{
			get { return saltLength; }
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

		public nmtsi.fllnf GetInfo()
		{
			EnsureNotDisposed();
			return infoFactory.Invoke();
		}

		public static implicit operator nmtsi.fllnf(PssPaddingInfo managedInfo)
		{
			if (managedInfo == null)
			{
				throw new ArgumentNullException("managedInfo");
			}
			return managedInfo.GetInfo();
		}

		public static implicit operator IntPtr(PssPaddingInfo managedInfo)
		{
			if (managedInfo == null)
			{
				throw new ArgumentNullException("managedInfo");
			}
			return managedInfo.GetPointer();
		}

		public static implicit operator nmtsi.ucgyq(PssPaddingInfo managedInfo)
		{
			if (managedInfo == null)
			{
				throw new ArgumentNullException("managedInfo");
			}
			// Called only so that infoMemory is allocated. The returned wrapper stays owned by
			// this instance and is disposed with it.
			managedInfo.GetPointer();
			return managedInfo.infoMemory;
		}

		public IntPtr GetPointer()
		{
			EnsureNotDisposed();
			return pointerFactory.Invoke();
		}

		private nmtsi.fllnf CreateInfo()
		{
			AllocateAlgorithmName();
			// The name pointer refers to algorithmName, so the structure is usable only until
			// Dispose releases it.
			return new nmtsi.fllnf { pgafu = algorithmName.DangerousGetHandle(), pyneb = SaltLength };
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
			// ToString gives the enum member name, so SignatureHashAlgorithm.SHA384 becomes
			// "SHA384".
			algorithmName = new nmtsi.ucgyq(nazwq.qqcxt(HashAlgorithm.ToString()));
		}

		private IntPtr CreatePointer()
		{
			nmtsi.fllnf info = infoFactory.Invoke();
			// Sized by Marshal.SizeOf of the structure. fDeleteOld is false because the block is
			// new.
			infoMemory = new nmtsi.ucgyq(Marshal.AllocHGlobal(Marshal.SizeOf(info)));
			Marshal.StructureToPtr(info, infoMemory.DangerousGetHandle(), false);
			return infoMemory.DangerousGetHandle();
		}
	}
}
