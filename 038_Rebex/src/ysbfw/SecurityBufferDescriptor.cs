/*
 * Native-layout header: a version, always zero here, the record count and a pointer to the first
 * record.
 */
using System;
namespace ysbfw
{
	internal struct SecurityBufferDescriptor
	{
		private int version;
		private int count;
		private IntPtr buffers;
		public SecurityBufferDescriptor(IntPtr buffer, int count)
		{
			this.version = 0;
			this.count = count;
			this.buffers = buffer;
		}
	}
}
