/*
 * Holds a typed value for a native buffer descriptor and copies it into unmanaged memory the first
 * time the descriptor is requested. GetDescriptor fills in the type, allocates memory in a form
 * chosen by the buffer type, and caches the result. Later calls and implicit conversions then
 * reuse the same memory. Dispose frees that memory only if a descriptor was prepared. Equality and
 * hashing are by reference.
 */
using System;
using System.Runtime.InteropServices;

namespace swhhl
{
	[System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, UnmanagedCode = true)]
	internal sealed class NativeBuffer : IDisposable, IEquatable<NativeBuffer>
	{
		/// <summary>
		/// Filled once by GetDescriptor and returned unchanged while prepared is true.
		/// </summary>
		private nmtsi.iyrwq descriptor;
		private bool prepared;
		private bool disposed;
		private nmtsi.ucgyq memory;
		private int length;
		private readonly nmtsi.ayftl bufferType;
		private readonly object value;

		public NativeBuffer(nmtsi.ayftl bufferType, object value)
		{
			this.bufferType = bufferType;
			this.value = value;
			prepared = false;
			memory = null;
			length = 0;
			disposed = false;
		}

		public nmtsi.ayftl BufferType
		{
			get
			{
				EnsureNotDisposed();
				return bufferType;
			}
		}

		public object Value
		{
			get
			{
				EnsureNotDisposed();
				return value;
			}
		}

		public bool Equals(NativeBuffer other)
		{
			if (other == null)
			{
				return false;
			}
			return ReferenceEquals(this, other);
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			return ReferenceEquals(this, obj);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		internal nmtsi.iyrwq GetDescriptor()
		{
			EnsureNotDisposed();
			if (prepared)
			{
				return descriptor;
			}

			// String types go through SetString, byte types through SetBytes, and kgauq as the
			// four bytes of an int. heewd and any unlisted code throw with nothing allocated and
			// prepared still false.
			descriptor.vooah = BufferType;
			nmtsi.ayftl type = BufferType;
			switch (type)
			{
				case nmtsi.ayftl.bywdw:
					SetString(Value.ToString());
					break;
				case nmtsi.ayftl.dnhjg:
				case nmtsi.ayftl.urhsh:
				case nmtsi.ayftl.gsxlh:
				case nmtsi.ayftl.poyin:
				case nmtsi.ayftl.uqyls:
					SetBytes(Value as byte[]);
					break;
				case nmtsi.ayftl.kgauq:
					SetInt32((int)Value);
					break;
				case nmtsi.ayftl.heewd:
					throw new ArgumentOutOfRangeException();
				default:
				{
					int code = (int)type;
					if (code == 41 || code == 42)
					{
						SetBytes(Value as byte[]);
						break;
					}
					if (code == 45 || code == 46)
					{
						SetString(Value.ToString());
						break;
					}
					throw new ArgumentOutOfRangeException();
				}
			}

			descriptor.hugld = memory.DangerousGetHandle();
			descriptor.wwezn = length;
			prepared = true;
			return descriptor;
		}

		private void EnsureNotDisposed()
		{
			if (disposed)
			{
				throw new ObjectDisposedException(typeof(NativeBuffer).FullName);
			}
		}

		private void SetInt32(int number)
		{
			// BitConverter uses host byte order, so 1 becomes 01 00 00 00 on little-endian
			// machines.
			SetBytes(BitConverter.GetBytes(number));
		}

		private void SetBytes(byte[] data)
		{
			memory = new nmtsi.ucgyq(Marshal.AllocHGlobal(data.Length));
			Marshal.Copy(data, 0, memory.DangerousGetHandle(), data.Length);
			length = data.Length;
		}

		private void SetString(string text)
		{
			memory = new nmtsi.ucgyq(nazwq.qqcxt(text));
			// Adds two bytes to the UTF-16 size of the text, the width of one null character. For
			// example, "SHA256" gives 12 + 2 = 14.
			length = System.Text.Encoding.Unicode.GetByteCount(text) + 2;
		}

		public static implicit operator nmtsi.iyrwq(NativeBuffer managedBuffer)
		{
			// Converting allocates the native memory on first use, just as GetDescriptor does.
			return managedBuffer.GetDescriptor();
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
				memory.Dispose();
			}
			disposed = true;
		}
	}
}
