/*
 * Bridges anonymous pipe handles to .NET streams. A pipe handle is turned into an owning
 * SafeFileHandle and read through a FileStream until end of stream, either into a caller's stream
 * or into a byte array. Pipes are created through the Win32 CreatePipe call, and their buffer
 * sizes are read through GetNamedPipeInfo.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using Microsoft.Win32.SafeHandles;

namespace mhtpo;

public static class PipeHelper
{
	public static async Task CopyToStreamAsync(SafePipeHandle pipe, Stream destination, bool ownsHandle)
	{
		using SafeFileHandle fileHandle = ToFileHandle(pipe, ownsHandle);
		await using FileStream stream = new FileStream(fileHandle, FileAccess.Read);
		await stream.CopyToAsync(destination).ConfigureAwait(false);
	}

	public static SafeFileHandle ToFileHandle(SafePipeHandle pipe, bool ownsHandle)
	{
		// The raw handle is passed through qpree.mblpv.mczea, and the returned handle is wrapped
		// in a SafeFileHandle that owns it. Disposing the result closes that handle, while the
		// original pipe is closed here only when ownsHandle is true.
		nint handle = qpree.mblpv.mczea(pipe.DangerousGetHandle(), false);
		SafeFileHandle safeFileHandle = new SafeFileHandle(handle, true);
		if (ownsHandle)
		{
			pipe.Close();
		}
		return safeFileHandle;
	}

	public static async Task<byte[]> ReadAllBytesAsync(this SafePipeHandle pipe, bool reserved)
	{
		await using MemoryStream buffer = new MemoryStream();
		// Passes true, so the pipe is closed after conversion; the call completes only when the
		// writer side ends the stream.
		await CopyToStreamAsync(pipe, buffer, true).ConfigureAwait(false);
		return buffer.ToArray();
	}

	public static void CreatePipe(out SafePipeHandle readPipe, out SafePipeHandle writePipe, int bufferSize = 0)
	{
		// The attributes carry their own size, a null pointer and a zero flag, in the layout
		// CreatePipe expects; a bufferSize of 0 leaves the size to the system.
		qpree.saitj attributes = new qpree.saitj
		{
			doxvu = 0,
			tzxru = IntPtr.Zero,
			yuqnz = Marshal.SizeOf<qpree.saitj>()
		};
		rujqn.elwdi(qpree.mblpv.CreatePipe(out readPipe, out writePipe, ref attributes, bufferSize));
	}

	public static void GetPipeInfo(SafePipeHandle pipe, out int outBufferSize, out int inBufferSize)
	{
		// Pipe flags and maximum instance count are discarded; only the two buffer sizes are
		// returned.
		rujqn.elwdi(qpree.mblpv.GetNamedPipeInfo(pipe, out uint _, out outBufferSize, out inBufferSize, out int _));
	}
}
