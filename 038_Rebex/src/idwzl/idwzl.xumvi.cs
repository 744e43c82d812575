/*
 * Lays out a list of jduwr buffers as one contiguous unmanaged array of myzmk.nsoag structures and
 * describes it with a myzmk.vaewb holding the count and the array address. hxzpd builds this once
 * and returns the cached descriptor afterwards; an empty list yields the shared empty descriptor
 * without allocating. Once marshaling has happened, Dispose also disposes every contained buffer,
 * so this object owns them from then on.
 */
using System;
using System.Runtime.InteropServices;

namespace idwzl
{
	internal sealed class xumvi : IDisposable
	{
		private static myzmk.vaewb emptyDescriptor = new myzmk.vaewb { blvtb = 0, osxyo = IntPtr.Zero };

		private bool isMarshaled;

		private myzmk.vaewb descriptor;

		[oasrs]
		private supgy<jduwr> buffers;

		private myzmk.pksbx bufferArrayHandle;

		private bool isDisposed;

		public xumvi(supgy<jduwr> buffers)
		{
			if (buffers.ffiau) throw new ArgumentNullException("buffers");
			this.buffers = buffers;
			isDisposed = false;
		}

		public xumvi()
			: this(supgy<jduwr>.jyiin)
		{
		}

		public static myzmk.vaewb nyzki
		{
			get { return emptyDescriptor; }
		}

		public myzmk.vaewb hxzpd()
		{
			if (isDisposed) throw new ObjectDisposedException(typeof(jduwr).FullName);
			if (isMarshaled) return descriptor;
			descriptor.istoy = 0;
			int bufferCount = buffers.snrgm.ncwsp;
			if (bufferCount == 0)
			{
				isMarshaled = true;
				return emptyDescriptor;
			}
			descriptor.blvtb = bufferCount;

			int bufferSize = Marshal.SizeOf(typeof(myzmk.nsoag));
			// Three buffers of structure size S take 3S bytes, written at offsets 0, S and 2S.
			bufferArrayHandle = new myzmk.pksbx(Marshal.AllocHGlobal(bufferSize * bufferCount));
			IntPtr arrayStart = bufferArrayHandle.DangerousGetHandle();
			descriptor.osxyo = arrayStart;
			IntPtr position = arrayStart;
			supgy<jduwr>.pxuxx enumerator = buffers.snrgm.wxdve();
			try
			{
				while (enumerator.MoveNext())
				{
					jduwr buffer = enumerator.Current;
					// ztsrx copies each buffer's value into its own unmanaged block; the array
					// entry stores only that block's address and length.
					myzmk.nsoag nativeBuffer = buffer.ztsrx();
					Marshal.StructureToPtr(nativeBuffer, position, false);
					position = new IntPtr(position.ToInt64() + bufferSize);
				}
			}
			finally
			{
				enumerator.Dispose();
			}
			isMarshaled = true;
			return descriptor;
		}

		public void Dispose()
		{
			if (isDisposed) return;
			// Unmarshaled buffers are left to their caller; once marshaled, the array entries
			// point into buffer memory, so the buffers and the array are released together.
			if (isMarshaled)
			{
				supgy<jduwr>.pxuxx enumerator = buffers.snrgm.wxdve();
				try
				{
					while (enumerator.MoveNext())
					{
						jduwr buffer = enumerator.Current;
						buffer.Dispose();
					}
				}
				finally
				{
					enumerator.Dispose();
				}
				if (bufferArrayHandle != null)
				{
					bufferArrayHandle.Dispose();
				}
			}
			isDisposed = true;
		}
	}
}
