/*
 * Helpers for anonymous pipes, built on native calls in chyom.lnrxv whose results are passed to
 * xulko.dmnxb. wsavs creates a read/write pipe pair, with a default buffer size of 0x00080000,
 * which is 524288 bytes. galfr wraps the read end in a SafeFileHandle. iapji copies it into a
 * stream until end of data, and biajf collects that data into a byte array.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using Microsoft.Win32.SafeHandles;

namespace selmeza
{
    public static class ysaql
    {
        public static void wsavs(out SafePipeHandle readPipe, out SafePipeHandle writePipe, int bufferSize = 0x00080000)
        {
            chyom.tugsx attributes = new chyom.tugsx
            {
                fuifo = 0,
                besmh = Marshal.SizeOf<chyom.tugsx>(),
                eqwnd = IntPtr.Zero,
            };
            xulko.dmnxb(chyom.lnrxv.CreatePipe(out readPipe, out writePipe, ref attributes, bufferSize));
        }
        public static void fjsrk(SafePipeHandle pipe, out int outBufferSize, out int inBufferSize)
        {
            xulko.dmnxb(chyom.lnrxv.GetNamedPipeInfo(pipe, out uint flags, out outBufferSize, out inBufferSize, out int maxInstances));
        }
        public static async Task iapji(SafePipeHandle pipe, Stream destination, bool ownsHandle)
        {
            using var handle = galfr(pipe, ownsHandle);
            await using var stream = new FileStream(handle, FileAccess.Read);

            // The copy finishes only when the stream reports end of data, so the write end must be
            // closed for this task to complete.
            await stream.CopyToAsync(destination).ConfigureAwait(false);
        }
        /// <summary>
        /// When ownsHandle is true, the returned SafeFileHandle takes ownership and pipe is closed
        /// here, so the caller must not use pipe afterwards.
        /// </summary>
        public static SafeFileHandle galfr(SafePipeHandle pipe, bool ownsHandle)
        {
            var rawHandle = chyom.lnrxv.zjukf(pipe.DangerousGetHandle(), false);
            var fileHandle = new SafeFileHandle(rawHandle, ownsHandle);
            if (ownsHandle)
            {
                pipe.Close();
            }
            return fileHandle;
        }
        public static async Task<byte[]> biajf(this SafePipeHandle pipe, bool ownsHandle)
        {
            // The whole pipe output is buffered in memory, and ToArray returns it as one array.
            using var buffer = new MemoryStream();

            await iapji(pipe, buffer, ownsHandle).ConfigureAwait(false);

            return buffer.ToArray();
        }
    }
}
