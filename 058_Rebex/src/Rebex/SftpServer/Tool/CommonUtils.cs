/*
 * Decides whether two paths name the same file on Windows. It opens each path, reads its handle
 * information, and compares the volume serial number and the 64-bit file index. Two nulls count as
 * the same file, and a single null does not.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using Rebex.SftpServer.Tool.Native;

namespace Rebex.SftpServer.Tool;
public static class CommonUtils
{
	/// <summary>
	/// This is the Win32 backup-semantics flag, which CreateFile needs before it can open a
	/// directory as well as a file.
	/// </summary>
	private const FileAttributes FileFlagBackupSemantics = (FileAttributes)0x02000000;

	public static bool AreInSameFile(string? path1, string? path2)
	{
		if (path1 == null && path2 == null)
			return true;

		if (path1 == null || path2 == null)
			return false;

		var info1 = GetFileInformation(path1);
		var info2 = GetFileInformation(path2);

		// The volume serial number and the file index together identify a file, so two hard links
		// to one file compare equal.
		return info1.dwVolumeSerialNumber == info2.dwVolumeSerialNumber &&
				info1.nFileIndexHigh == info2.nFileIndexHigh &&
				info1.nFileIndexLow == info2.nFileIndexLow;
	}

	static BY_HANDLE_FILE_INFORMATION GetFileInformation(string path)
	{
		// Desired access 0 requests no read or write rights, only enough to query metadata; the
		// handle is disposed when the method returns.
		using var handle = NativeApi.CreateFile(path, 0, FileShare.None, IntPtr.Zero, FileMode.Open, FileFlagBackupSemantics, IntPtr.Zero);

		// On an invalid handle, the last Win32 error is turned into an HRESULT and thrown as the
		// matching exception.
		if (handle.IsInvalid)
#pragma warning disable CA1416
			Marshal.ThrowExceptionForHR(Marshal.GetHRForLastWin32Error());

		var info = new BY_HANDLE_FILE_INFORMATION();
		var status = NativeApi.GetFileInformationByHandle(handle, ref info);

		if (!status)
			throw new IOException($"GetFileInformationByHandle has failed on path {path}");
		return info;
	}
}
