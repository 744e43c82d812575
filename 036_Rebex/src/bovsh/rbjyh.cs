using System;
using System.IO;

namespace bovsh
{
	/// <summary>
	/// Written from its callers (ZipArchive, its extractor and gxmkg's archive helpers, which call it
	/// grhia): local file-system access for the archive: full paths, opening and creating files,
	/// checking for files and directories and finding a free name for a renamed file.
	/// </summary>
	internal static class rbjyh
	{
		public static string rqpyb(string path)
		{
			return Path.GetFullPath(path);
		}

		public static FileStream ydecf(string path, FileMode mode, FileAccess access, FileShare share)
		{
			return new FileStream(path, mode, access, share);
		}

		/// <summary>
		/// Opens a file; a failure is handed to the factory, which makes the caller's exception from
		/// a message and the original error.
		/// </summary>
		public static FileStream inqdh(string path, FileMode mode, FileAccess access, FileShare share, Func<string, Exception, Exception> createException)
		{
			try
			{
				return ydecf(path, mode, access, share);
			}
			catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
			{
				throw createException(string.Format("Could not open file ('{0}'): {1}", path, ex.Message), ex);
			}
		}

		/// <summary>
		/// Creates (or truncates) a file for writing.
		/// </summary>
		public static FileStream fnjvx(string path, Func<string, Exception, Exception> createException)
		{
			return inqdh(path, FileMode.Create, FileAccess.Write, FileShare.Read, createException);
		}

		public static bool biqdc(string path)
		{
			return Directory.Exists(path);
		}

		public static bool bccza(string path)
		{
			return File.Exists(path);
		}

		public static void jmqoy(string path)
		{
			Directory.CreateDirectory(path);
		}

		/// <summary>
		/// The full path of the file behind a stream, or null when the stream is no file.
		/// </summary>
		public static string uwvhr(Stream stream)
		{
			var file = stream as FileStream;
			return file == null ? null : rqpyb(file.Name);
		}

		/// <summary>
		/// The next name for a renamed file: "a.txt" gives "a (1).txt", "a (1).txt" gives "a (2).txt".
		/// Callers try each name in turn until one is free.
		/// </summary>
		public static string yzdub(string fileName)
		{
			string extension = Path.GetExtension(fileName);
			string name = fileName.Substring(0, fileName.Length - extension.Length);
			int number = 1;
			int open = name.LastIndexOf(" (", StringComparison.Ordinal);
			if (open >= 0 && name.EndsWith(")", StringComparison.Ordinal)
				&& int.TryParse(name.Substring(open + 2, name.Length - open - 3), out int current) && current > 0)
			{
				number = current + 1;
				name = name.Substring(0, open);
			}
			return string.Format("{0} ({1}){2}", name, number, extension);
		}

		/// <summary>
		/// The error for an archive path whose encoded length exceeds the ZIP format's limit.
		/// </summary>
		public static PathTooLongException xsizv(string format, object arg)
		{
			return new PathTooLongException(string.Format(format, arg));
		}
	}
}
