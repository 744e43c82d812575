// Written from its callers (CertificateChain, vvfjp, ltojo and others): opening files for reading and writing.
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
	}
}
