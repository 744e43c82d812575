/*
 * Builds the path set for a ZIP archive operation: the constructor turns the operation into the
 * transfer action used to include the path, and the archive options supply the separators and case
 * sensitivity.
 */
using Rebex.IO;

using Rebex;
using Rebex.IO.Compression;

namespace dfxzw
{
	internal class ArchiveFileSet : FileSetBuilder
	{
		ZipArchiveOptions _options;

		public ArchiveFileSet(FileSet fileSet) : base(fileSet)
		{
		}

		public ArchiveFileSet(ZipArchiveOptions options, string path, TraversalMode traversalMode, ArchiveOperation operation) : base(null)
		{
			_options = options;
			switch (operation)
			{
				case ArchiveOperation.Add:
					this.Include(path, traversalMode, TransferAction.Uploading);
					break;
				case ArchiveOperation.Extract:
					this.Include(path, traversalMode, TransferAction.Downloading);
					break;
				case ArchiveOperation.Delete:
					this.Include(path, traversalMode, TransferAction.Deleting);
					break;
				case ArchiveOperation.GetItems:
					this.Include(path, traversalMode, TransferAction.Listing);
					break;
				default:
					// Any other operation value is rejected as an internal error, before case
					// sensitivity is copied from the options.
					throw new ZipException("Invalid operation ID.", ArchiveProblemType.InternalError);
			}
			Matcher.IsCaseSensitive = options.IsCaseSensitive;
		}

		/// <summary>
		/// Both separator overrides read the stored options, so the options passed to the second
		/// constructor decide how paths are split.
		/// </summary>
		protected override char[] DirectorySeparators => _options.DirectorySeparators;

		protected override string VirtualDirectorySeparator => _options.VirtualDirectorySeparator;
	}
}
