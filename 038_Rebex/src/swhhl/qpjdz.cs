/*
 * Reads the target of a symbolic link through the C library's readlink call and returns it decoded
 * as UTF-8.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace swhhl
{
	internal static class qpjdz
	{
		[DllImport("libc", EntryPoint = "readlink", SetLastError = true)]
		private static extern IntPtr readlink(IntPtr path, IntPtr buf, IntPtr bufsize);

		public static string dgnus(string path)
		{
			const int MaxPath = 32768;

			var buffer = new byte[MaxPath];
			// Both arrays are pinned so their addresses stay fixed during the native call; the
			// handles are freed in finally.
			var bufferHandle = GCHandle.Alloc(buffer, GCHandleType.Pinned);

			// readlink expects a C string, so the path is encoded with a terminating NUL.
			var pathBuffer = Rebex.EncodingTools.UTF8.GetBytes(path + '\0');
			var pathBufferHandle = GCHandle.Alloc(pathBuffer, GCHandleType.Pinned);

			try
			{
				IntPtr res = readlink(pathBufferHandle.AddrOfPinnedObject(), bufferHandle.AddrOfPinnedObject(), new IntPtr(MaxPath));
				int length = res.ToInt32();
				// readlink returns a byte count with no terminating NUL, or -1 with errno set.
				// SetLastError makes errno readable through GetLastWin32Error, and only the
				// returned number of bytes is decoded.
				if (length < 0 || length > MaxPath)
				{
					int errorCode = Marshal.GetLastWin32Error();
					throw new IOException("Unable to determine symlink path (error code " + errorCode + ").");
				}

				return Rebex.EncodingTools.UTF8.GetString(buffer, 0, length);
			}
			finally
			{
				bufferHandle.Free();
				pathBufferHandle.Free();
			}
		}
	}
}
