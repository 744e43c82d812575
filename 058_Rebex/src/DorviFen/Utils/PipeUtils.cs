/*
 * Creates anonymous Win32 pipes and reads their contents into memory. CreateAnonymousPipe returns
 * the read and write ends. ToFileHandle turns the read end into a duplicated file handle that a
 * FileStream can own. CopyPipeToStreamAsync streams from that handle into any destination.
 * ReadAllBytesAsync builds on it to collect everything into a byte array.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using System.Runtime.InteropServices;
using Microsoft.Win32.SafeHandles;

namespace DorviFen.Utils;

public static class PipeUtils
{
    public static void CreateAnonymousPipe(out SafePipeHandle readHandle, out SafePipeHandle writeHandle, int bufferSize = 524288)
    {
        // A zero bInheritHandle keeps both ends from being inherited by child processes, and a
        // zero security descriptor means default security. The default buffer size is 512 KiB
        // (524288 bytes).
        var securityAttributes = new NativeMethods.SecurityAttributes
        {
            bInheritHandle = 0,
            nLength = Marshal.SizeOf<NativeMethods.SecurityAttributes>(),
            lpSecurityDescriptor = IntPtr.Zero,
        };
        Win32Error.ThrowIfFailed(NativeMethods.Kernel32.CreatePipe(out readHandle, out writeHandle, ref securityAttributes, bufferSize));
    }

    public static void GetPipeBufferSizes(SafePipeHandle pipe, out int outBufferSize, out int inBufferSize)
    {
        Win32Error.ThrowIfFailed(NativeMethods.Kernel32.GetNamedPipeInfo(pipe, out uint _, out outBufferSize, out inBufferSize, out int _));
    }

    public static async Task CopyPipeToStreamAsync(SafePipeHandle pipe, Stream destination, bool ownsHandle)
    {
        using var fileHandle = ToFileHandle(pipe, ownsHandle);
        await using var pipeStream = new FileStream(fileHandle, FileAccess.Read);
        // The copy finishes when a read returns no data, which for a pipe happens after the write
        // side has been closed.
        await pipeStream.CopyToAsync(destination).ConfigureAwait(false);
    }

    public static SafeFileHandle ToFileHandle(SafePipeHandle pipe, bool ownsHandle)
    {
        // The FileStream works on a duplicate, so disposing it does not close the original pipe
        // handle. When ownsHandle is true, the original is closed here, leaving the duplicate as
        // the only handle.
        nint handle = NativeMethods.Kernel32.DuplicateHandle(pipe.DangerousGetHandle(), false);
        var fileHandle = new SafeFileHandle(handle, true);
        if (ownsHandle)
            pipe.Close();
        return fileHandle;
    }

    public static async Task<byte[]> ReadAllBytesAsync(this SafePipeHandle pipe, bool ownsHandle)
    {
        await using var buffer = new MemoryStream();
        await CopyPipeToStreamAsync(pipe, buffer, ownsHandle).ConfigureAwait(false);
        return buffer.ToArray();
    }
}
