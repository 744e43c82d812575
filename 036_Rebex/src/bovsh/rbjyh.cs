using System;
using System.IO;

namespace bovsh
{
	/// <summary>
	/// Written from its callers (ZipArchive and its extractor, for ActionOnExistingFiles.Rename):
	/// the next name to try for a file whose name is taken. The rest of the local file access
	/// these callers use is Rebex.FileSystemHelper (Rebex/KB.cs).
	/// </summary>
	internal static class rbjyh
	{
		/// <summary>
		/// "a.txt" gives "a (1).txt", "a (1).txt" gives "a (2).txt"; callers try each name in turn
		/// until one is free.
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
	}
}
