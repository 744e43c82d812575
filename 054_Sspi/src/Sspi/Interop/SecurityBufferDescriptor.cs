/*
 * Mirrors the SSPI buffer descriptor: a version, a buffer count and a pointer to that many
 * contiguous buffer entries.
 */
using System;

namespace Sspi.Interop
{
    internal struct SecurityBufferDescriptor
    {
        private int _version;
        private int _count;
        private IntPtr _buffers;

        public SecurityBufferDescriptor(IntPtr buffer, int count)
        {
            _version = 0;

            _count = count;
            _buffers = buffer;
        }
    }
}
