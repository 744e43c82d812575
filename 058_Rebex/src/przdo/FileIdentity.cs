using System;
using System.IO;
using System.Runtime.InteropServices;
using Microsoft.Win32.SafeHandles;
using pmgae;
using static pmgae.fqkwl;

namespace przdo;

/// <summary>
/// Utility class for comparing file identities on file-system.
/// </summary>
static class FileIdentity
{
    /// <summary>
    /// FILE_FLAG_BACKUP_SEMANTICS, allows opening directories as well.
    /// </summary>
    const FileAttributes FileFlagBackupSemantics = (FileAttributes)0x02000000;

    /// <summary>
    /// Opened with zero access rights and no sharing, which is enough to read identity data; a file
    /// held open elsewhere may still fail to open.
    /// </summary>
    static kuogu GetFileInformation(string filePath)
    {
        using SafeFileHandle handle = CreateFile(filePath,
            0,
            FileShare.None,
            IntPtr.Zero,
            FileMode.Open,
            FileFlagBackupSemantics,
            IntPtr.Zero);

        // An invalid handle becomes an exception, so a missing path throws rather than compare as
        // different.
        if (handle.IsInvalid) Marshal.ThrowExceptionForHR(Marshal.GetHRForLastWin32Error());

        kuogu fileInfoByHandle = new kuogu();
        if (!GetFileInformationByHandle(handle, ref fileInfoByHandle)) throw new IOException($"{nameof(GetFileInformationByHandle)}" + filePath);

        return fileInfoByHandle;
    }

    /// <summary>
    /// Checks whether input arguments reference the same file on file-system (cross-hardlinks)
    /// </summary>
    public static bool IsSameFile(string? fileFirst, string? fileSecond)
    {
        //Short-path nullable comparision
        if (fileFirst is null && fileSecond is null)
            return true;

        // Exactly one null never equals a real path.
        if (fileFirst is null) return false;
        if (fileSecond is null) return false;
        var fileInfoFirst = GetFileInformation(fileFirst);
        var fileInfoSecond = GetFileInformation(fileSecond);
        // Two paths are the same file when all three identity fields match; comparing paths as
        // text would miss hard links and different spellings of one path.
        return fileInfoFirst.wmgrq == fileInfoSecond.wmgrq && fileInfoFirst.yemtd == fileInfoSecond.yemtd && fileInfoFirst.gbkeu == fileInfoSecond.gbkeu;
    }
}
