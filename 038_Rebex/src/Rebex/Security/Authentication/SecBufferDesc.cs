/*
 * Describes a buffer array: version zero, a buffer count and a pointer to the buffers.
 */
using System;

namespace Rebex.Security.Authentication
{
	internal struct SecBufferDesc
	{
		private int _version;
		private int _count;
		private IntPtr _buffers;

		public SecBufferDesc(IntPtr buffer, int count)
		{
			_version = 0;
			_count = count;
			_buffers = buffer;
		}
	}
}
