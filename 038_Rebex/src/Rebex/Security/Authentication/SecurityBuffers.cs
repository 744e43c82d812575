/*
 * Builds, in one unmanaged block, a descriptor header (version, count, pointer) followed by count
 * entries of length, type and pointer, laid out the same way as SecBufferDesc. SetBuffer fills
 * entries, GetBuffer copies their contents back to managed arrays, and Dispose frees the memory.
 * Blocks copied from byte arrays are owned and freed here, while blocks passed in directly stay
 * with the caller. Null is one shared empty instance whose Dispose does nothing.
 */
using System;
using Rebex.Utils.Interop;

namespace Rebex.Security.Authentication
{
	internal sealed class SecurityBuffers : IDisposable
	{
		private static readonly SecurityBuffers _emptyInstance = new SecurityBuffers();
		private UnmanagedBlock? _headers;
		private UnmanagedBlock?[] _data;
		private int _headerSize;

		private SecurityBuffers()
		{
			_headers = null;
			_data = new UnmanagedBlock?[0];
			IsEmpty = true;
		}

		/// <summary>
		/// Gets a <see cref="SecurityBuffers"/> instance with no buffers (<see cref="IsEmpty"/> returns <b>true</b>).
		/// </summary>
		public static SecurityBuffers Null => _emptyInstance;

		public bool IsEmpty { get; private set; }

		public SecurityBuffers(int count)
		{
			if (count < 1)
				throw new ArgumentOutOfRangeException(nameof(count));

			// Two Int32 fields plus one pointer, so 16 bytes on 64-bit; the descriptor and every
			// entry use this same size, and with count 2 the block is 48 bytes.
			_headerSize = 8 + IntPtr.Size;
			_headers = new UnmanagedBlock(_headerSize + count * _headerSize);
			_headers.WriteInt32(0, 0);
			_headers.WriteInt32(4, count);
			// The descriptor points to the first entry, which sits right after it, so the whole
			// structure is one contiguous block.
			_headers.WriteIntPtr(8, new IntPtr(_headers.ToIntPtr().ToInt64() + _headerSize));

			_data = new UnmanagedBlock?[count];

			// initialize buffers
			for (int i = 0; i < count; i++)
			{
				// Entry i starts at (i + 1) * headerSize, e.g. i = 1 on 64-bit gives offset 32.
				int pos = _headerSize + _headerSize * i;
				_headers.WriteInt32(pos, 0);
				_headers.WriteInt32(pos + 4, 0);
				_headers.WriteIntPtr(pos + 8, IntPtr.Zero);
			}

			IsEmpty = false;
		}

		public IntPtr ToIntPtr()
		{
			if (_headers == null)
				return IntPtr.Zero;

			return _headers.ToIntPtr();
		}

		public void SetBuffer(int index, int type, byte[]? data)
		{
			if (index < 0 || index >= _data.Length)
				throw new ArgumentOutOfRangeException(nameof(index));

			int length;
			IntPtr ptr;
			if (data != null)
			{
				length = data.Length;
				// The copy is kept in _data so it stays alive while native code uses it and is
				// freed on Dispose.
				var block = UnmanagedBlock.FromArray(data);
				_data[index] = block;
				ptr = block.ToIntPtr();
			}
			else
			{
				length = 0;
				_data[index] = null;
				ptr = IntPtr.Zero;
			}

			int pos = _headerSize + _headerSize * index;
			_headers!.WriteInt32(pos, length);
			_headers.WriteInt32(pos + 4, type);
			_headers.WriteIntPtr(pos + 8, ptr);
		}

		public void SetBuffer(int index, int type, UnmanagedBlock data)
		{
			if (index < 0 || index >= _data.Length)
				throw new ArgumentOutOfRangeException(nameof(index));

			// The caller's block is not recorded, so Dispose leaves it alone and the caller must
			// free it.
			_data[index] = null;
			int pos = _headerSize + _headerSize * index;
			_headers!.WriteInt32(pos, data.Length);
			_headers.WriteInt32(pos + 4, type);
			_headers.WriteIntPtr(pos + 8, data.ToIntPtr());
		}

		[System.Security.SecuritySafeCritical]
		public byte[]? GetBuffer(int index)
		{
			if (index < 0 || index >= _data.Length)
				throw new ArgumentOutOfRangeException(nameof(index));

			int pos = _headerSize + _headerSize * index;
			// Length is read back from the entry, so any size written there by native code is
			// honoured.
			int length = _headers!.ReadInt32(pos);
			IntPtr ptr = _headers.ReadIntPtr(pos + 8);

			// An entry with no pointer gives null, not an empty array.
			if (ptr == IntPtr.Zero)
				return null;

			var array = new byte[length];
			System.Runtime.InteropServices.Marshal.Copy(ptr, array, 0, length);
			// Keeps the blocks reachable until the copy has finished.
			GC.KeepAlive(_data);
			GC.KeepAlive(_headers);
			return array;
		}

		[System.Security.SecuritySafeCritical]
		public static UnmanagedBlock? GetBindings(byte[]? applicationData)
		{
			if (applicationData == null)
				return null;

			// fake struct SECPKG_SSPI_ASC_FIELD
			const int headerSize = 32;
			// Eight Int32 header fields: six zero, then data length and data offset 32; 10 bytes
			// of data give a 42-byte block.
			UnmanagedBlock bindings = new UnmanagedBlock(headerSize + applicationData.Length);
			for (int i = 0; i < 6; i++)
				bindings.WriteInt32(i * 4, 0);

			bindings.WriteInt32(6 * 4, applicationData.Length);
			bindings.WriteInt32(7 * 4, headerSize);

			bindings.CopyFrom(applicationData, 0, applicationData.Length, headerSize);
			return bindings;
		}

		public void Dispose()
		{
			if (IsEmpty)
				return;

			var headers = _headers;
			if (headers != null)
			{
				// Only the caller whose exchange succeeds frees the headers, so concurrent Dispose
				// calls free them once.
				var headersDisposer = System.Threading.Interlocked.CompareExchange(ref _headers, null, headers);
				if (headersDisposer != null)
				{
					headers.Dispose();
				}
			}

			var data = _data;
			if (data != null)
			{
				var dataDisposer = System.Threading.Interlocked.CompareExchange(ref _data, null, data);
				if (dataDisposer != null)
				{
					for (int i = 0; i < data.Length; i++)
					{
						if (data[i] is UnmanagedBlock block)
							block.Dispose();
					}
				}
			}
		}
	}
}
