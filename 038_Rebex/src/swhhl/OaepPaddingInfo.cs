/*
 * Builds the native OAEP padding structure for CNG RSA encryption from a hash algorithm name and
 * an optional label. CreateInfo stores the name through nazwq.qqcxt, copies the label into
 * unmanaged memory and fills the structure. CreatePointer runs the info delegate and copies the
 * result into its own unmanaged block. Both delegates pass through xexed.jhwwn before being
 * stored, and GetInfo, GetPointer and the implicit conversions all go through them. Dispose
 * disposes each of the three blocks that exists.
 */
using System;
using System.Runtime.InteropServices;
using Rebex.Security.Cryptography;

namespace swhhl
{
	[System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, UnmanagedCode = true)]
	internal sealed class OaepPaddingInfo : IDisposable
	{
		private readonly HashingAlgorithmId hashAlgorithm;
		private readonly byte[] label;
		private readonly mrdfz<nmtsi.ejlcd> infoFactory;
		private readonly mrdfz<IntPtr> pointerFactory;
		private bool disposed;
		private nmtsi.ucgyq algorithmName;
		private nmtsi.ucgyq labelMemory;
		private nmtsi.ucgyq infoMemory;

		public OaepPaddingInfo(HashingAlgorithmId hashAlgorithm, byte[] label)
		{
			this.hashAlgorithm = hashAlgorithm;
			// A null label becomes empty, so Label is never null and its length can be read
			// without a check.
			this.label = label ?? new byte[0];
			infoFactory = new mrdfz<nmtsi.ejlcd>(CreateInfo);
			infoFactory = xexed.jhwwn<nmtsi.ejlcd>(infoFactory);
			pointerFactory = new mrdfz<IntPtr>(CreatePointer);
			pointerFactory = xexed.jhwwn<IntPtr>(pointerFactory);
			disposed = false;
		}

		private IntPtr CreatePointer()
		{
			// The structure is built first, so its name and label pointers already refer to
			// allocated memory when it is copied.
			nmtsi.ejlcd info = infoFactory.Invoke();
			infoMemory = new nmtsi.ucgyq(Marshal.AllocHGlobal(Marshal.SizeOf(info)));
			Marshal.StructureToPtr(info, infoMemory.DangerousGetHandle(), false);
			return infoMemory.DangerousGetHandle();
		}

		public OaepPaddingInfo(HashingAlgorithmId hashAlgorithm) : this(hashAlgorithm, new byte[0])
		{
		}

		public HashingAlgorithmId HashAlgorithm
		{
			get
			{
				EnsureNotDisposed();
				return hashAlgorithm;
			}
		}

		public byte[] Label
		{
			get
			{
				EnsureNotDisposed();
				return label;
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
			if (labelMemory != null)
			{
				labelMemory.Dispose();
			}
			if (infoMemory != null)
			{
				infoMemory.Dispose();
			}
			disposed = true;
		}

		public nmtsi.ejlcd GetInfo()
		{
			EnsureNotDisposed();
			return infoFactory.Invoke();
		}

		public static implicit operator nmtsi.ejlcd(OaepPaddingInfo managedInfo)
		{
			if (managedInfo == null)
			{
				throw new ArgumentNullException("managedInfo");
			}
			return managedInfo.GetInfo();
		}

		public static implicit operator IntPtr(OaepPaddingInfo managedInfo)
		{
			if (managedInfo == null)
			{
				throw new ArgumentNullException("managedInfo");
			}
			return managedInfo.GetPointer();
		}

		public static implicit operator nmtsi.ucgyq(OaepPaddingInfo managedInfo)
		{
			if (managedInfo == null)
			{
				throw new ArgumentNullException("managedInfo");
			}
			// GetPointer runs only so that infoMemory gets allocated. The returned wrapper stays
			// owned by this instance and is disposed by its Dispose.
			managedInfo.GetPointer();
			return managedInfo.infoMemory;
		}

		public IntPtr GetPointer()
		{
			EnsureNotDisposed();
			return pointerFactory.Invoke();
		}

		private nmtsi.ejlcd CreateInfo()
		{
			AllocateAlgorithmName();
			AllocateLabel();
			return new nmtsi.ejlcd { zvuna = algorithmName.DangerousGetHandle(), efipu = labelMemory.DangerousGetHandle(), jzmdk = Label.Length };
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
			// ToString gives the enum member name, which becomes the native algorithm string.
			algorithmName = new nmtsi.ucgyq(nazwq.qqcxt(HashAlgorithm.ToString()));
		}

		private void AllocateLabel()
		{
			// An empty label is passed as a null pointer with length 0 rather than as a zero-byte
			// allocation.
			if (Label.Length == 0)
			{
				labelMemory = new nmtsi.ucgyq(IntPtr.Zero);
				return;
			}
			labelMemory = new nmtsi.ucgyq(Marshal.AllocHGlobal(Label.Length));
			Marshal.Copy(Label, 0, labelMemory.DangerousGetHandle(), Label.Length);
		}
	}
}
