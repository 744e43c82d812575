/*
 * Holds a list of lakxz buffers and, on first request, turns them into one unmanaged descriptor
 * whose pointer addresses a contiguous HGlobal array of their native structures. raxzh builds and
 * caches that descriptor, so repeated calls reuse the same memory. Dispose frees each buffer and
 * the array, but only if a conversion has happened.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Security;

namespace irekm
{
    [SecuritySafeCritical]
    internal sealed class gnyzf : IDisposable
    {
        private static jlfjh.swwsl emptyDescriptor;
        private bool converted;
        private jlfjh.swwsl descriptor;
        private readonly List<lakxz> bufferList;
        private jlfjh.lgkxp bufferArrayHandle;
        private bool disposed;

        static gnyzf()
        {
            emptyDescriptor = new jlfjh.swwsl
            {
                cfcxc = 0,
                eptfj = IntPtr.Zero
            };
        }

        public gnyzf(IEnumerable<lakxz> buffers)
        {
            if (buffers == null)
            {
                throw new ArgumentNullException(bd.bt(8078));
            }

            // The sequence is copied here, so later changes to the caller's collection do not
            // alter what gets marshalled.
            bufferList = new List<lakxz>(buffers);
            disposed = false;
        }

        public gnyzf() : this(new lakxz[0])
        {
        }

        public static jlfjh.swwsl kvmik
        {
            get { return emptyDescriptor; }
        }

        /// <summary>
        /// Converts a <see cref="gnyzf" /> object to the
        /// equivalent unmanaged buffer descriptor.
        /// </summary>
        public jlfjh.swwsl raxzh()
        {
            if (disposed)
            {
                throw new ObjectDisposedException(typeof(lakxz).FullName);
            }

            if (converted)
            {
                return descriptor;
            }

            descriptor.vgqvf = 0;

            // An empty list allocates nothing and returns the shared descriptor with a zero count
            // and a null pointer.
            if (bufferList.Count == 0)
            {
                converted = true;
                return emptyDescriptor;
            }

            descriptor.cfcxc = bufferList.Count;

            int width = Marshal.SizeOf<jlfjh.jgmjq>();
            // One block holds every entry back to back. For example, if width were 16, three
            // buffers would take 48 bytes, written at offsets 0, 16 and 32.
            bufferArrayHandle = new jlfjh.lgkxp(Marshal.AllocHGlobal(width * bufferList.Count));
            IntPtr nextBufferPtr = bufferArrayHandle.DangerousGetHandle();
            descriptor.eptfj = nextBufferPtr;

            IntPtr writePtr = nextBufferPtr;
            foreach (lakxz buffer in bufferList)
            {
                // Each buffer's ocmgf allocates that buffer's own native memory, which this array
                // then points to. Passing false skips freeing old contents, because the block is
                // freshly allocated.
                Marshal.StructureToPtr(buffer.ocmgf(), writePtr, false);
                writePtr = new IntPtr(writePtr.ToInt64() + width);
            }

            converted = true;
            return descriptor;
        }
        [System.Security.SecuritySafeCritical]
        public void Dispose()
        {
            if (disposed)
            {
                return;
            }

            if (converted)
            {
                foreach (lakxz buffer in bufferList)
                {
                    buffer.Dispose();
                }

                if (bufferArrayHandle != null)
                {
                    bufferArrayHandle.Dispose();
                }
            }

            disposed = true;
        }
    }
}
