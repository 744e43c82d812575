/*
 * Holds one typed value (a byte array, a string or a 32-bit integer, chosen by a myzmk.tgiaf tag).
 * On first request it copies the value into unmanaged memory and describes it as a myzmk.nsoag
 * holding the tag, the address and the byte length. The first ztsrx call does the work and sets
 * isMarshaled; later calls return the same structure. Dispose frees the memory only if marshaling
 * happened. Equality is by reference only, which matches the inherited hash code.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace idwzl
{
	internal sealed class jduwr : IDisposable, IEquatable<jduwr>
	{
		private readonly myzmk.tgiaf bufferType;

		private readonly object bufferValue;

		private myzmk.nsoag nativeBuffer;

		private bool isMarshaled;

		private bool isDisposed;

		private myzmk.pksbx memoryHandle;

		private int memoryLength;

		public jduwr(myzmk.tgiaf type, object value)
		{
			bufferType = type;
			bufferValue = value;
			isMarshaled = false;
			memoryHandle = null;
			memoryLength = 0;
			isDisposed = false;
		}

		public myzmk.tgiaf xcgxq
		{
			get
			{
				ensureNotDisposed();
				return bufferType;
			}
		}

		public object iotvx
		{
			get
			{
				ensureNotDisposed();
				return bufferValue;
			}
		}

		public bool Equals(jduwr other)
		{
			if (ReferenceEquals(null, other)) return false;
			return ReferenceEquals(this, other);
		}

		public override bool Equals(object obj)
		{
			if (ReferenceEquals(null, obj)) return false;
			return ReferenceEquals(this, obj);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		internal myzmk.nsoag ztsrx()
		{
			ensureNotDisposed();
			// Repeated calls return the cached structure instead of allocating again, so one value
			// never owns two native blocks.
			if (isMarshaled) return nativeBuffer;
			nativeBuffer.ifcss = xcgxq;
			switch (xcgxq)
			{
			case myzmk.tgiaf.cepku:
			case myzmk.tgiaf.ifmkl:
			case myzmk.tgiaf.jbtoi:
			case myzmk.tgiaf.zlhec:
			case myzmk.tgiaf.yfxca:
			case myzmk.tgiaf.yxizk:
			case myzmk.tgiaf.vcdme:
				// These tags require a byte[] value; any other type makes the cast yield null, and
				// marshalBytes then throws on data.Length.
				var byteData = iotvx as byte[];
				marshalBytes(byteData);
				break;
			case myzmk.tgiaf.fcfhm:
			case myzmk.tgiaf.flcfo:
			case myzmk.tgiaf.latwb:
				marshalString(iotvx.ToString());
				break;
			case myzmk.tgiaf.ufjgd:
				// The unboxing cast requires a boxed int; BitConverter produces its four bytes in
				// the machine's byte order.
				marshalInt32((int)iotvx);
				break;
			default:
				// Unlisted tags are rejected before any memory is allocated.
				throw new ArgumentOutOfRangeException();
			}
			nativeBuffer.csufi = memoryHandle.DangerousGetHandle();
			nativeBuffer.unrfj = memoryLength;
			isMarshaled = true;
			return nativeBuffer;
		}

		private void ensureNotDisposed()
		{
			if (isDisposed) throw new ObjectDisposedException(typeof(jduwr).FullName);
		}

		private void marshalInt32(int value)
		{
			marshalBytes(BitConverter.GetBytes(value));
		}

		private void marshalBytes(byte[] data)
		{
			memoryHandle = new myzmk.pksbx(Marshal.AllocHGlobal(data.Length));
			Marshal.Copy(data, 0, memoryHandle.DangerousGetHandle(), data.Length);
			memoryLength = data.Length;
		}

		private void marshalString(string text)
		{
			memoryHandle = new myzmk.pksbx(vklsk.fqjcj(text));
			// The length counts the UTF-16 bytes plus two for one terminating character: "abc"
			// gives 6 + 2 = 8.
			memoryLength = Encoding.Unicode.GetByteCount(text) + 2;
		}

		public static implicit operator myzmk.nsoag(jduwr managedBuffer)
		{
			return managedBuffer.ztsrx();
		}

		public void Dispose()
		{
			if (isDisposed) return;
			if (isMarshaled)
			{
				memoryHandle.Dispose();
			}
			isDisposed = true;
		}
	}
}
