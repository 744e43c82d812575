/*
 * Builds a transfer file set for one archive operation: the constructor turns the operation into a
 * transfer action for the given path, and path separators and case sensitivity come from the
 * supplied zip archive options.
 */
using Rebex;
using Rebex.IO;
using Rebex.IO.Compression;

namespace Rebex.IO.Compression
{
	internal class ArchiveFileSet : TransferFileSet
	{
		private ZipArchiveOptions options;

		public ArchiveFileSet(FileSet fileset) : base(fileset)
		{
		}

		public ArchiveFileSet(ZipArchiveOptions options, string path, TraversalMode recursive, ArchiveOperation operation, bool unicode)
			: base(unicode)
		{
			this.options = options;


			// Each archive operation maps to one transfer action, e.g. Extract adds the path as
			// Downloading; any other value throws an internal-error ZipException.
			switch (operation)
			{
				case ArchiveOperation.Add:
					AddPath(path, recursive, TransferAction.Uploading);
					break;

				case ArchiveOperation.Extract:
					AddPath(path, recursive, TransferAction.Downloading);
					break;

				case ArchiveOperation.Delete:
					AddPath(path, recursive, TransferAction.Deleting);
					break;

				case ArchiveOperation.GetItems:
					AddPath(path, recursive, TransferAction.Listing);
					break;

				default:
					throw new ZipException("Invalid operation ID.", ArchiveProblemType.InternalError);
			}
			// Path matching follows the archive's case-sensitivity option.
			this.PathFilter.IsCaseSensitive = options.CaseSensitivePaths;
		}

		protected override char[] PathSeparators
		{
			get { return this.options.PathSeparators; }
		}

		protected override string DirectorySeparator
		{
			get { return this.options.DirectorySeparator; }
		}
	}
}
