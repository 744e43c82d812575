/*
 * Builds a file set for ZIP archive operations on top of ArchiveFileSetBase. The options-based
 * constructor turns the requested archive operation into a transfer action, registers the path
 * pattern with that action, and sets path matching case sensitivity from the options. Directory
 * separators and base path are read from the same stored options.
 */
namespace ZipFileSets
{
	internal class ZipFileSet : ArchiveFileSetBase
	{
		private Rebex.IO.Compression.ZipArchiveOptions options;

		public ZipFileSet(Rebex.IO.FileSet fileset)
			: base(fileset)
		{ 
		}

		/// <summary>
		/// Registers exactly one pattern, for path with traversalMode; any operation outside the
		/// four handled values throws a ZipException.
		/// </summary>
		public ZipFileSet(Rebex.IO.Compression.ZipArchiveOptions options, string path, Rebex.IO.TraversalMode traversalMode, Rebex.IO.Compression.ArchiveOperation operation)
			: base(null)
		{
			this.options = options;

			// translate operation
			switch (operation)
			{
				case Rebex.IO.Compression.ArchiveOperation.Add:
					AddPattern(path, traversalMode, Rebex.IO.TransferAction.Uploading);
					break;

				case Rebex.IO.Compression.ArchiveOperation.Extract:
					AddPattern(path, traversalMode, Rebex.IO.TransferAction.Downloading);
					break;

				case Rebex.IO.Compression.ArchiveOperation.Delete:
					AddPattern(path, traversalMode, Rebex.IO.TransferAction.Deleting);
					break;

				case Rebex.IO.Compression.ArchiveOperation.GetItems:
					AddPattern(path, traversalMode, Rebex.IO.TransferAction.Listing);
					break;

				default:
					throw new Rebex.IO.Compression.ZipException("Invalid operation ID.", Rebex.IO.Compression.ArchiveProblemType.InternalError);
			}

			Matcher.IsCaseSensitive = options.CaseSensitivePaths;
		}

		/// <summary>
		/// Both overrides read from the options field, which only this second constructor assigns.
		/// </summary>
		protected override char[] DirectorySeparatorChars
		{
			get { return options.DirectorySeparatorChars; }
		}

		protected override string BasePath
		{
			get { return options.BasePath; }
		}
	}
}
