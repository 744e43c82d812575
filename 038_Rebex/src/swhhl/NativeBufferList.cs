/*
 * Packs the descriptors of several NativeBuffer objects into one contiguous unmanaged array and
 * wraps it in a list descriptor. The array is built on the first GetDescriptor call and cached.
 * Once it is built, Dispose disposes every contained buffer as well as the array.
 */
using System;
using System.Runtime.InteropServices;

namespace swhhl
{
	[System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, UnmanagedCode = true)]
	internal sealed class NativeBufferList : IDisposable
	{
		/// <summary>
		/// Shared descriptor with zero count and null pointer, returned for lists with no buffers.
		/// </summary>
		private static nmtsi.dvjse emptyDescriptor = new nmtsi.dvjse { olwtg = 0, nsntm = IntPtr.Zero };
		private bool prepared;
		private nmtsi.dvjse descriptor;
		[tzqds]
		private urpyx<NativeBuffer> buffers;
		private nmtsi.ucgyq bufferArray;
		private bool disposed;

		public NativeBufferList(urpyx<NativeBuffer> buffers)
		{
			if (buffers.yoipz)
			{
				throw new ArgumentNullException("buffers");
			}
			this.buffers = buffers;
			disposed = false;
		}

		public NativeBufferList() : this(urpyx<NativeBuffer>.esccl)
		{
		}

		public static nmtsi.dvjse Empty
		{
			get { return emptyDescriptor; }
		}

		public nmtsi.dvjse GetDescriptor()
		{
			if (disposed)
			{
				throw new ObjectDisposedException(typeof(NativeBufferList).FullName);
			}
			if (prepared)
			{
				return descriptor;
			}

			descriptor.qwidr = 0u;
			int count = buffers.blios.blcmy;
			// An empty list allocates nothing, so bufferArray stays null and Dispose skips it.
			// Later calls return the field, which also holds zero count and a null pointer.
			if (count == 0)
			{
				prepared = true;
				return emptyDescriptor;
			}

			descriptor.olwtg = count;
			int entrySize = Marshal.SizeOf(typeof(nmtsi.iyrwq));
			bufferArray = new nmtsi.ucgyq(Marshal.AllocHGlobal(entrySize * count));
			IntPtr start = bufferArray.DangerousGetHandle();
			descriptor.nsntm = start;
			IntPtr position = start;
			using (urpyx<NativeBuffer>.kcbhf enumerator = buffers.blios.paazz())
			{
				while (enumerator.MoveNext())
				{
					// Each buffer's own GetDescriptor allocates its memory first. fDeleteOld is
					// false because the slot is new. With three buffers and a 16-byte entry, the
					// slots start at offsets 0, 16 and 32.
					Marshal.StructureToPtr(enumerator.Current.GetDescriptor(), position, false);
					position = new IntPtr(position.ToInt64() + entrySize);
				}
			}

			prepared = true;
			return descriptor;
		}

		[System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, UnmanagedCode = true)]
		public void Dispose()
		{
			if (disposed)
			{
				return;
			}

			if (prepared)
			{
				using (urpyx<NativeBuffer>.kcbhf enumerator = buffers.blios.paazz())
				{
					while (enumerator.MoveNext())
					{
						enumerator.Current.Dispose();
					}
				}

				if (bufferArray != null)
				{
					bufferArray.Dispose();
				}
			}

			disposed = true;
		}
	}
}
