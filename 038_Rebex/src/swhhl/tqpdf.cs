using System;
using System.Runtime.InteropServices;
using Microsoft.Win32.SafeHandles;

namespace swhhl
{

	/// <summary>
	/// Provides utility kernel32.dll methods.
	/// </summary>
	internal static class tqpdf
	{

		/// <summary>
		/// Path prefix specifying that the path should be handled literally.
		/// </summary>
		public const string wvlhv = @"\\?\";

		/// <summary>
		/// This constant gets passed via the dwDesiredAccess parameter of the CreateFile
		/// function and indicates that the caller wants read access to the file.
		/// </summary>
		public const uint uxibb = 0x80000000;

		/// <summary>
		/// This constant gets passed via the dwDesiredAccess parameter of the CreateFile
		/// function and indicates that the caller wants write access to the file.
		/// </summary>
		public const uint sukqx = 0x40000000;

		/// <summary>
		/// This constant gets passed via the dwDesiredAccess parameter of the CreateFile
		/// function and indicates that the caller wants execute access to the file.
		/// </summary>
		public const uint kycey = 0x20000000;

		/// <summary>
		/// This constant gets passed via the dwDesiredAccess parameter of the CreateFile
		/// function and indicates that the caller wants all possible access rights to the file.
		/// </summary>
		public const uint egysz = 0x10000000;

		/// <summary>
		/// This constant gets passed via the dwShareMode parameter of the CreateFile
		/// function and indicates that the caller is willing to allow other concurrent
		/// processes to read access the file.
		/// </summary>
		public const uint diywz = 0x00000001;

		/// <summary>
		/// This constant gets passed via the dwShareMode parameter of the CreateFile
		/// function and indicates that the caller is willing to allow other concurrent
		/// processes to write access the file.
		/// </summary>
		public const uint jvpkz = 0x00000002;

		/// <summary>
		/// This constant gets passed via the dwShareMode parameter of the CreateFile
		/// function and indicates that the caller is willing to allow other concurrent
		/// processes to delete or rename the file, or remove the directory.
		/// </summary>
		public const uint dwxtf = 0x00000004;

		/// <summary>
		/// This constant gets passed by GetFileAttributesEx and tells it to retrieve standard information about a file.
		/// </summary>
		public enum qwaut : int
		{
			zorfc = 0,
			cxqjx = 1
		}

		/// <summary>
		/// Two 32-bit halves, low then high, in sequential layout so the struct marshals as a
		/// native FILETIME.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
		public struct axbgr
		{
			public uint eaoix;
			public uint cdmdx;
		}

		/// <summary>
		/// Defines a structure that holds information about a file. Used by the GetFileAttributesEx function.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
		public struct evwca
		{
			public uint ookia;
			public axbgr wlkfq;
			public axbgr bmtwd;
			public axbgr mfblw;
			public uint ssxjc;
			public uint nlpke;
		}

		/// <summary>
		/// Defines a structure that holds information about a file.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
		public struct lecek
		{
			public uint ybvhk;
			public axbgr tguwb;
			public axbgr thnmx;
			public axbgr dwjxb;
			public uint vkrlt;
			public uint wxicr;
			public uint qqwfq;
			public uint ecrce;
			/// <summary>
			/// These fixed sizes match the inline character arrays of the native structure, so the
			/// marshalled layout keeps its size.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
			public string dmcgx;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 14)]
			public string zvvnm;
		}

		/// <summary>
		/// Access rights and possible values for the 'dwFlagsAndAttributes' parameter of CreateFile.
		/// </summary>
		public const uint zukvp = 0x00000000;
		public const uint clbui = 0x00010000;
		public const uint nvncc = 0x00020000;
		public const uint xqlah = 0x00030000;
		public const uint wxhmz = 0x00040000;
		public const uint uuyuk = 0x00080000;
		public const uint uhjnn = 0x00100000;
		public const uint iojyp = 0x001F0000;
		public const uint jjsrl = 0x04000000;
		public const uint cceos = 0x02000000;
		public const uint tbgic = 0x01000000;
		public const uint zuysn = 0x00004000;
		public const uint ddfbl = 0x80000000;
		public const uint ekcqg = 0x40000000;
		public const uint xrfoz = 0x20000000;
		public const uint lxdpc = 0x10000000;
		public const uint ewelz = 0x08000000;
		public const uint jqltj = 0x00100000;
		public const uint ttiio = 0x00080000;

		public const uint lkfxn = 0x00000001;
		public const uint clsxr = 0x00000002;
		public const uint hulkg = 0x00000004;
		public const uint ifaoy = 0x00000010;
		public const uint zmbgw = 0x00000020;
		public const uint hfcli = 0x00000040;
		public const uint hbulm = 0x00000080;
		public const uint ufmgk = 0x00000100;
		public const uint kbocr = 0x00000200;
		public const uint zncbv = 0x00000400;
		public const uint javeu = 0x00000800;
		public const uint qzcug = 0x00001000;
		public const uint ilfmj = 0x00002000;
		public const uint mntxc = 0x00200000;

		public const int icauq = 1;
		public const int gevbl = 2;
		public const int vpeyc = 3;
		public const int oibbz = 4;
		public const int hmxqf = 5;

		/// <summary>
		/// A handle value of -1 is what CreateFile and FindFirstFile return on failure.
		/// </summary>
		public static readonly IntPtr znicg = new IntPtr(-1);

		private static readonly DateTime fileTimeEpoch = new DateTime(1601, 1, 1, 0, 0, 0, DateTimeKind.Utc);

		#region Methods

		/// <summary>
		/// SetLastError is enabled so Marshal.GetLastWin32Error can report the reason for a failure
		/// after the call.
		/// </summary>
		[DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
		public static extern SafeFileHandle CreateFile(
				string lpFileName,
				uint dwDesiredAccess,
				uint dwShareMode,
				nint lpSecurityAttributes,
				uint dwCreationDisposition,
				uint dwFlagsAndAttributes,
				nint hTemplateFile);

		[DllImport("kernel32.dll", SetLastError = true)]
		public static extern bool SetFileTime(
				SafeFileHandle hFile,
				axbgr[] lpCreationTime,
				axbgr[] lpLastAccessTime,
				axbgr[] lpLastWriteTime);

		[DllImport("kernel32.dll", SetLastError = true)]
		public static extern bool SetEndOfFile(SafeFileHandle hFile);

		[DllImport("kernel32.dll", SetLastError = true)]
		public static extern bool SetFilePointerEx(
				SafeFileHandle hFile,
				long liDistanceToMove,
				out long lpNewFilePointer,
				lbelc dwMoveMethod);

		[DllImport("kernel32.dll", SetLastError = true)]
		public static extern bool ReadFile(
				SafeFileHandle hFile,
				nint lpBuffer,
				uint nNumberOfBytesToRead,
				out uint lpNumberOfBytesRead,
				nint lpOverlapped);

		[DllImport("kernel32.dll", SetLastError = true)]
		public static extern bool WriteFile(
				SafeFileHandle hFile,
				nint lpBuffer,
				uint nNumberOfBytesToWrite,
				out uint lpNumberOfBytesWritten,
				nint lpOverlapped);

		[DllImport("kernel32.dll", SetLastError = true)]
		public static extern bool FlushFileBuffers(SafeFileHandle hFile);

		[DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
		public static extern nint FindFirstFile(string pFileName, ref lecek pFindFileData);

		[DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
		public static extern bool FindNextFile(nint hFindFile, ref lecek lpFindFileData);

		[DllImport("kernel32.dll", SetLastError = true)]
		public static extern bool FindClose(nint hFindFile);

		// Gets extended attributes of a file or directory
		[DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
		public static extern bool GetFileAttributesEx(
			string lpFileName,
			qwaut fInfoLevelId,
			out evwca lpFileInformation);

		[DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
		public static extern bool DeleteFile(string lpFileName);

		[DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
		public static extern bool RemoveDirectory(string lpPathName);

		[DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
		public static extern bool CreateDirectory(string lpPathName, nint lpSecurityAttributes);

		[DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
		public static extern bool MoveFileWithProgress(string lpExistingFileName, string lpNewFileName, nint lpProgressRoutine, nint lpData, int dwFlags);

		[DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
		public static extern bool CopyFileEx(string lpExistingFileName, string lpNewFileName, nint lpProgressRoutine, nint lpData, nint pbCancel, int dwCopyFlags);

		public static axbgr vcstp(DateTime dateTime)
		{
			DateTime utcTime = dateTime.ToUniversalTime();
			// FILETIME counts 100-nanosecond intervals since 1601-01-01 UTC, the same unit as
			// DateTime ticks, so a plain subtraction converts it.
			long hFT = utcTime.Ticks - fileTimeEpoch.Ticks;
			// Times before 1601 are clamped to zero, since FILETIME cannot represent them.
			if (hFT < 0L) hFT = 0L;
			// The 64-bit value is split into a high and a low 32-bit half; for example,
			// 0x0000000100000005 gives a high part of 1 and a low part of 5.
			return new axbgr() { cdmdx = (uint)(hFT >> 32), eaoix = (uint)(hFT & 0xFFFFFFFF) };
		}

		public static DateTime edvnd(axbgr hFT)
		{
			long utcTicks = (long)hFT.cdmdx;
			// The high half is shifted back into the upper 32 bits and the low half is added,
			// which undoes the split in vcstp.
			utcTicks = (utcTicks << 32) + hFT.eaoix;
			return fileTimeEpoch.AddTicks(utcTicks);
		}

		/// <summary>
		/// Checks whether a file handle is invalid.
		/// </summary>
		public static bool ijuvp(IntPtr handle)
		{
			long num = handle.ToInt64();
			// Both zero and -1 count as invalid, because Win32 calls report failure with either
			// value depending on the API.
			if (num == 0L || num == -1L) {
				return true;
			}
			return false;
		}

		#endregion
	}

}
