/*
 * Reads the target of a symbolic link by calling libc readlink through P/Invoke. The path is
 * passed as null-terminated UTF-8, and both byte arrays are pinned so native code gets fixed
 * addresses; the handles are freed in finally.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace Rebex.Utils
{
    static class UnixHelper
    {
        [DllImport("libc", SetLastError = true)]
        static extern IntPtr readlink(IntPtr path, IntPtr buf, IntPtr bufsize);

        /// <summary>
        /// Resolves a symbolic link and returns the target path.
        /// </summary>
        /// <param name="path"></param>
        public static string ResolveSymbolicLink(string path)
        {
            // readlink writes at most this many bytes, adds no terminator, and returns the byte
            // count.
            int bufferSize = 32768;
            byte[] buf = new byte[bufferSize];
            GCHandle bufferHandle = GCHandle.Alloc(buf, GCHandleType.Pinned);

            GCHandle pathHandle = GCHandle.Alloc(EncodingTools.UTF8.GetBytes(path + "\0"), GCHandleType.Pinned);

            try
            {
                IntPtr lenOrError = readlink(pathHandle.AddrOfPinnedObject(), bufferHandle.AddrOfPinnedObject(), new IntPtr(bufferSize));

                int resultLength = lenOrError.ToInt32();

                // A negative result signals failure; SetLastError lets GetLastWin32Error retrieve
                // errno.
                if (resultLength < 0 || resultLength > bufferSize)
                {
                    int lastError = Marshal.GetLastWin32Error();
                    throw new IOException("Unable to determine symlink path (error code " + lastError + ").");
                }


                // Only the returned byte count is decoded, because the rest of the buffer stays
                // zero.
                return EncodingTools.UTF8.GetString(buf, 0, resultLength);
            }
            finally
            {
                bufferHandle.Free();
                pathHandle.Free();
            }
        }
    }
}
