/*
 * Decides whether two paths name the same file by opening each through Win32 CreateFile and
 * reading its by-handle information. Open returns the filled structure and disposes the handle
 * before returning. AreHardLinks compares the two halves of the file index and then the volume
 * serial number, and both must match for a true result. A failed open throws from the last Win32
 * error, and a failed read throws IOException.
 */
using Rebex;
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Security.Permissions;
using Microsoft.Win32.SafeHandles;

namespace Rebex.IO
{
    /// <summary>
    /// Groups methods for working with filesystem hard links.
    /// </summary>
    public static class FileSystemHardLinkInfo
    {
        /// <summary>
        /// Sequential layout mirrors the native record field for field, so reordering members would
        /// make GetFileInformationByHandle fill the wrong ones.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 4)]
        struct ByHandleFileInformation
        {
            public uint fileAttributes;
            public FILETIME createdAt;
            public FILETIME accessedAt;
            public FILETIME writtenAt;
            public uint volumeSerial;
            public uint fileSizeHigh;
            public uint fileSizeLow;
            public uint numberOfLinks;
            public uint fileIndexHigh;
            public uint fileIndexLow;
        }

        [DllImport("kernel32.dll", SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        static extern bool GetFileInformationByHandle(SafeFileHandle hFile, ref ByHandleFileInformation lpFileInformation);

        [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        static extern SafeFileHandle CreateFile(
            [MarshalAs(UnmanagedType.LPTStr)] string filename,
            [MarshalAs(UnmanagedType.U4)] FileAccess access,
            [MarshalAs(UnmanagedType.U4)] FileShare share,
            IntPtr securityAttributes,
            [MarshalAs(UnmanagedType.U4)] FileMode creationDisposition,
            [MarshalAs(UnmanagedType.U4)] FileAttributes flagsAndAttributes,
            IntPtr templateFile
        );
        
        private static ByHandleFileInformation Open(string file)
        {
            using ( var handle = CreateFile(file, default, FileShare.None, IntPtr.Zero, FileMode.Open, (FileAttributes)0x2000000, IntPtr.Zero) )
            {
                // An invalid handle becomes an exception from the last Win32 error, so a missing
                // file never yields an empty structure.
                if ( handle.IsInvalid )
                    Marshal.ThrowExceptionForHR(Marshal.GetHRForLastWin32Error());

                ByHandleFileInformation info = default;
                if ( !GetFileInformationByHandle(handle, ref info) )
                    throw new IOException("Failed to get file information for " + file);

                return info;
            }
        }

        /// <summary>
        /// Test whether the files are hard links to the same file.
        /// </summary>
        /// <param name="first">First file to test.</param>
        /// <param name="second">Second file to test.</param>
        public static bool AreHardLinks(string first, string second)
        {
            var fileInfo1 = Open(first);
            // If either path cannot be opened, the exception propagates and no comparison happens.
            var fileInfo2 = Open(second);

            // Both halves must match: high 0, low 5 and high 1, low 5 are different files.
            if ( fileInfo1.fileIndexHigh != fileInfo2.fileIndexHigh ||
                 fileInfo1.fileIndexLow != fileInfo2.fileIndexLow )
                return false;

            // File indexes are unique only within a volume, so equal indexes on different volumes
            // still mean different files.
            return fileInfo1.volumeSerial == fileInfo2.volumeSerial;
        }
    }
}
