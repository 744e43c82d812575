/*
 * Reads a symbolic link's target through libc readlink, so it needs a platform whose C library
 * exports that function. The path is sent as UTF-8 ending in a NUL byte. A pinned 32768-byte
 * buffer receives the reply, which is decoded back from UTF-8.
 */
namespace xaaom
{
    internal static class SymbolicLinkHelper
    {
        [global::System.Runtime.InteropServices.DllImport("libc", SetLastError = true)]
        private static extern global::System.IntPtr readlink(global::System.IntPtr path, global::System.IntPtr buf, global::System.IntPtr bufsize);

        public static string ReadLink(string path)
        {
            // readlink adds no terminator, so only the byte count it returns marks where the
            // target text ends.
            int i = 4096 * 8;
            byte[] array = new byte[i];
            global::System.Runtime.InteropServices.GCHandle gchandle = global::System.Runtime.InteropServices.GCHandle.Alloc(array, global::System.Runtime.InteropServices.GCHandleType.Pinned);
            global::System.Runtime.InteropServices.GCHandle gchandle2 = global::System.Runtime.InteropServices.GCHandle.Alloc(global::Rebex.EncodingTools.UTF8.GetBytes(path + '\0'), global::System.Runtime.InteropServices.GCHandleType.Pinned);
            string @string;
            try
            {
                global::System.IntPtr intPtr = SymbolicLinkHelper.readlink(gchandle2.AddrOfPinnedObject(), gchandle.AddrOfPinnedObject(), new global::System.IntPtr(i));
                int length = intPtr.ToInt32();
                // A negative result means failure. SetLastError lets GetLastWin32Error read the
                // errno value that goes into the exception message.
                if (length < 0 || length > i)
                {
                    int lastWin32Error = global::System.Runtime.InteropServices.Marshal.GetLastWin32Error();
                    throw new global::System.IO.IOException("Unable to determine symlink path (error code " + lastWin32Error.ToString() + ").");
                }
                @string = global::Rebex.EncodingTools.UTF8.GetString(array, 0, length);
            }
            finally
            {
                // Freeing both handles in finally unpins the buffers even when readlink fails and
                // the method throws.
                gchandle.Free();
                gchandle2.Free();
            }
            return @string;
        }
    }
}
