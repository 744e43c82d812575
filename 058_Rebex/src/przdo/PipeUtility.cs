/*
 * Creates anonymous pipe pairs, reads a pipe's buffer sizes, and drains a pipe's read end into a
 * stream or a byte array. Draining converts the pipe handle with ToFileHandle, wraps it in a
 * FileStream and copies until a read returns no data.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using Microsoft.Win32.SafeHandles;
using przdo;

namespace przdo
{
    public static class PipeUtility
    {
        /// <summary>
        /// The default 0x80000 is 524288 bytes. The attributes struct receives its own size from
        /// Marshal.SizeOf and a zero pointer.
        /// </summary>
        public static void CreateAnonymousPipe(out SafePipeHandle readHandle, out SafePipeHandle writeHandle, int bufferSize = 0x80000)
        {
            pmgae.fvhia attributes = default;
            attributes.rehjx = 0;
            attributes.xbyzm = Marshal.SizeOf<pmgae.fvhia>();
            attributes.zzvas = IntPtr.Zero;
            dejtv.fpfdv(pmgae.fqkwl.CreatePipe(out readHandle, out writeHandle, ref attributes, bufferSize));
        }

        public static void GetBufferSizes(SafePipeHandle pipe, out int outBufferSize, out int inBufferSize)
        {
            dejtv.fpfdv(pmgae.fqkwl.GetNamedPipeInfo(pipe, out _, out outBufferSize, out inBufferSize, out _));
        }
        public static async Task CopyToStreamAsync(SafePipeHandle pipe, Stream destination, bool ownsHandle)
        {
            using var fileHandle = ToFileHandle(pipe, ownsHandle);
            await using var fileStream = new FileStream(fileHandle, FileAccess.Read);

            await fileStream.CopyToAsync(destination).ConfigureAwait(false);
        }

        /// <summary>
        /// unlio gets the raw handle before the pipe may be closed, so the handle is still open at
        /// that call. The returned SafeFileHandle owns unlio's result and releases it when
        /// disposed.
        /// </summary>
        public static SafeFileHandle ToFileHandle(SafePipeHandle pipe, bool ownsHandle)
        {
            var duplicate = pmgae.fqkwl.unlio(pipe.DangerousGetHandle(), false);
            var result = new SafeFileHandle(duplicate, true);
            if (ownsHandle)
            {
                pipe.Close();
            }

            return result;
        }

        /// <summary>
        /// Keeps the whole output in memory, and ToArray copies it once more.
        /// </summary>
        public static async Task<byte[]> ReadAllBytesAsync(this SafePipeHandle pipe, bool ownsHandle)
        {
            await using var buffer = new MemoryStream();

            await CopyToStreamAsync(pipe, buffer, true).ConfigureAwait(false);

            return buffer.ToArray();
        }
    }
}
