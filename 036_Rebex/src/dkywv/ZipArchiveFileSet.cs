/*
 * Wraps a file set for ZIP archive work. The options constructor turns the requested archive
 * operation into a transfer action, adds one path with it, and sets path-matching case sensitivity
 * from the options. The separator and base-directory overrides read from those same options.
 */
using Rebex.IO;
using Rebex.IO.Compression;
namespace dkywv
{
	internal class ZipArchiveFileSet : ArchiveFileSetBase
	{
		/// <summary>
		/// Set only by the options constructor. It supplies the separators, root directory and case
		/// sensitivity.
		/// </summary>
		private Rebex.IO.Compression.ZipArchiveOptions options;

		public ZipArchiveFileSet(Rebex.IO.FileSet fileset)
			: base(fileset)
		{
		}

		public ZipArchiveFileSet(Rebex.IO.Compression.ZipArchiveOptions options, string path, Rebex.IO.TraversalMode traversalMode, Rebex.IO.Compression.ArchiveOperation operation)
			: base(null)
		{
			this.options = options;
			switch (operation)
			{
			case Rebex.IO.Compression.ArchiveOperation.Add:
				AddPath(path, traversalMode, TransferAction.Uploading);
				break;
			case Rebex.IO.Compression.ArchiveOperation.Extract:
				AddPath(path, traversalMode, TransferAction.Downloading);
				break;
			case Rebex.IO.Compression.ArchiveOperation.Delete:
				AddPath(path, traversalMode, TransferAction.Deleting);
				break;
			case Rebex.IO.Compression.ArchiveOperation.GetItems:
				AddPath(path, traversalMode, TransferAction.Listing);
				break;
			default:
				// No path is added for an operation other than the four handled above.
				throw new Rebex.IO.Compression.ZipException("Invalid operation ID.", Rebex.IO.Compression.ArchiveProblemType.InternalError);
			}
			PathMatcher.IsCaseSensitive = options.CaseSensitivePaths;
		}

		protected override char[] DirectorySeparators
		{
			get
			{
				// The separators come from the archive options, not from the file system.
				return options.PathSeparators;
			}
		}

		protected override string BaseDirectory
		{
			get
			{
				return options.RootDirectory;
			}
		}
	}
}
