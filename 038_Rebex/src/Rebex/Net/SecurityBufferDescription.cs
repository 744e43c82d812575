using System;
using System.Runtime.InteropServices;

namespace Rebex.Net
{
	/// <summary>
	/// A buffer description used in security functions.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	internal struct SecurityBufferDescription
	{
		/// <summary>
		/// The field order matches the native SSPI buffer descriptor; keep it.
		/// </summary>
		private int version;
		private int numberOfBuffers;
		private IntPtr buffers;

		/// <summary>
		/// Initializes a new instance of the <see cref="SecurityBufferDescription"/> structure.
		/// </summary>
		/// <param name="buffers">The buffers.</param>
		/// <param name="bufferCount">The number of buffers.</param>
		public SecurityBufferDescription(IntPtr buffers, int bufferCount)
		{
			// Version 0 is the descriptor version SSPI expects. The buffers pointer must address
			// bufferCount native buffer entries that outlive the call.
			version = 0;
			numberOfBuffers = bufferCount;
			this.buffers = buffers;
		}
	}
}
