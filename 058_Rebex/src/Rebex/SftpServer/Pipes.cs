/*
 * Wraps Win32 anonymous pipes: it creates a non-inheritable pipe pair, queries buffer sizes, and
 * drains the read end into a stream or byte array. Reading goes through a cloned handle inside a
 * FileStream, so the caller's SafePipeHandle is closed only when ownsHandle asks for it.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using Microsoft.Win32.SafeHandles;

namespace Rebex.SftpServer;

public static class Pipes
{
	/// <summary>
	/// InheritHandle 0 keeps both ends out of child processes, and a zero descriptor takes default
	/// security. bufferSize is a size hint in bytes; the default is 512 KiB.
	/// </summary>
	public static void CreatePipe(out SafePipeHandle readHandle, out SafePipeHandle writeHandle, int bufferSize = 524288)
	{
		NativeMethods.SecurityAttributes securityAttributes = default(NativeMethods.SecurityAttributes);
		securityAttributes.SecurityDescriptor = IntPtr.Zero;
		securityAttributes.InheritHandle = 0;
		securityAttributes.Length = Marshal.SizeOf<NativeMethods.SecurityAttributes>();
		NativeMethods.SecurityAttributes lpPipeAttributes = securityAttributes;
		Win32Error.Check(NativeMethods.Kernel32.CreatePipe(out readHandle, out writeHandle, ref lpPipeAttributes, bufferSize));
	}

	public static void GetPipeBufferSizes(SafePipeHandle pipe, out int outBufferSize, out int inBufferSize)
	{
		// The two discarded outputs are the pipe flags and the maximum instance count.
		Win32Error.Check(NativeMethods.Kernel32.GetNamedPipeInfo(pipe, out var _, out outBufferSize, out inBufferSize, out var _));
	}

	public static async Task CopyPipeToAsync(SafePipeHandle pipe, Stream destination, bool ownsHandle)
	{
		using SafeFileHandle pipeSafeFileHandle = ToFileHandle(pipe, ownsHandle);
		await using FileStream pipeStream = new FileStream(pipeSafeFileHandle, FileAccess.Read);
		// Finishes only at end of file, that is after every write handle is closed; a writer left
		// open keeps this awaiting.
		await pipeStream.CopyToAsync(destination).ConfigureAwait(continueOnCapturedContext: false);
	}

	/// <summary>
	/// The clone is independent of the original handle; with ownsHandle the original is closed, and
	/// the returned handle closes the clone when disposed.
	/// </summary>
	public static SafeFileHandle ToFileHandle(SafePipeHandle pipe, bool ownsHandle)
	{
		var handle = NativeMethods.Kernel32.CloneHandle(pipe.DangerousGetHandle(), false);
		SafeFileHandle safeFileHandle = new SafeFileHandle(handle, true);
		if (ownsHandle)
		{
			pipe.Close();
		}

		return safeFileHandle;
	}

	public static async Task<byte[]> ReadAllBytesAsync(this SafePipeHandle pipe, bool ownsHandle)
	{
		await using MemoryStream outputBuilder = new MemoryStream();
		await CopyPipeToAsync(pipe, outputBuilder, ownsHandle).ConfigureAwait(continueOnCapturedContext: false);
		return outputBuilder.ToArray();
	}
}
