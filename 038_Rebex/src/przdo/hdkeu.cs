// Written from its callers (ulbjz.ImportKey, mqewh.DeriveKey): a CNG parameter list (NCryptBufferDesc) in native memory.
using System;
using System.Runtime.InteropServices;

namespace przdo
{
	/// <summary>
	/// Lays out the entries as an array of NCryptBuffer/BCryptBuffer structures (size, type, pointer)
	/// with each entry's bytes beside it; qsvyj gives the descriptor the CNG calls take. The native
	/// memory lives until Dispose.
	/// </summary>
	internal sealed class hdkeu : IDisposable
	{
		private static readonly int EntrySize = 8 + IntPtr.Size;

		private readonly int count;
		private nint buffers;
		private nint[] values;

		/// <summary>
		/// The descriptor of an empty parameter list.
		/// </summary>
		public static ubmwx.myqez dpsin => new ubmwx.myqez(0, IntPtr.Zero);

		public hdkeu(Memory<pxgnu> parameters)
		{
			Span<pxgnu> entries = parameters.Span;
			count = entries.Length;
			values = new nint[count];
			buffers = Marshal.AllocHGlobal(EntrySize * Math.Max(count, 1));
			try
			{
				for (int i = 0; i < count; i++)
				{
					byte[] bytes = entries[i].GetBytes();
					values[i] = Marshal.AllocHGlobal(Math.Max(bytes.Length, 1));
					Marshal.Copy(bytes, 0, values[i], bytes.Length);

					nint entry = buffers + i * EntrySize;
					Marshal.WriteInt32(entry, 0, bytes.Length);
					Marshal.WriteInt32(entry, 4, (int)entries[i].BufferType);
					Marshal.WriteIntPtr(entry, 8, values[i]);
				}
			}
			catch
			{
				Dispose();
				throw;
			}
		}

		public ubmwx.myqez qsvyj()
		{
			if (buffers == IntPtr.Zero)
				throw new ObjectDisposedException(GetType().Name);

			return new ubmwx.myqez(count, buffers);
		}

		public void Dispose()
		{
			if (values != null)
			{
				foreach (nint value in values)
				{
					if (value != IntPtr.Zero)
						Marshal.FreeHGlobal(value);
				}
				values = null;
			}

			if (buffers != IntPtr.Zero)
			{
				Marshal.FreeHGlobal(buffers);
				buffers = IntPtr.Zero;
			}
		}
	}
}
