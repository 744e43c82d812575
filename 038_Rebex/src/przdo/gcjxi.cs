// Written from its callers (CertificateChain, vvfjp, ltojo, vdyep, nihiu and others): opening files, full paths.
using System.IO;

namespace przdo
{
	internal static class gcjxi
	{
		/// <summary>
		/// Opens an existing file for reading; others may read it meanwhile.
		/// </summary>
		public static FileStream oaaqf(string path)
		{
			return new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read);
		}

		/// <summary>
		/// Creates a file for writing, or empties the one there.
		/// </summary>
		public static FileStream xuxwz(string path)
		{
			return new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.None);
		}

		/// <summary>
		/// Opens a file with the given mode, access and sharing (the licence file reader, qdtbd).
		/// </summary>
		public static FileStream zuajw(string path, FileMode mode, FileAccess access, FileShare share)
		{
			return new FileStream(path, mode, access, share);
		}

		/// <summary>
		/// The full path of a path (a drive-relative "C:" resolved too): nihiu, ossnn, wcuae.
		/// </summary>
		public static string bqvvm(string path)
		{
			return System.IO.Path.GetFullPath(path);
		}
	}
}
