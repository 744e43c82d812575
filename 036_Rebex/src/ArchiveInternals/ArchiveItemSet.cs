/*
 * Collects the items a zip archive operation acts on by turning the operation into a transfer
 * action and adding items for a path and traversal mode, with path separators, root path and case
 * sensitivity taken from the archive options.
 */
using Rebex.IO;
using Rebex.IO.Compression;

namespace ArchiveInternals
{
	internal class ArchiveItemSet : ItemSetBase
	{
		private ZipArchiveOptions options;

		public ArchiveItemSet(FileSet fileSet)
			: base(fileSet)
		{
		}

		public ArchiveItemSet(ZipArchiveOptions options, string path, TraversalMode mode, ArchiveOperation operation, bool strict)
			: base(strict)
		{
			this.options = options;
			// Each archive operation selects one transfer action for the items added from the
			// path.
			switch (operation)
			{
			case ArchiveOperation.Add:
				AddItems(path, mode, TransferAction.Uploading);
				break;
			case ArchiveOperation.Extract:
				AddItems(path, mode, TransferAction.Downloading);
				break;
			case ArchiveOperation.Delete:
				AddItems(path, mode, TransferAction.Deleting);
				break;
			case ArchiveOperation.GetItems:
				AddItems(path, mode, TransferAction.Listing);
				break;
			default:
				// Any other operation value is rejected as an internal error.
				throw new ZipException("Invalid operation ID.", ArchiveProblemType.InternalError);
			}
			Matcher.IsCaseSensitive = options.CaseSensitivePaths;
		}

		protected override char[] PathSeparators
		{
			get
			{
				return options.PathSeparators;
			}
		}

		protected override string RootPath
		{
			get
			{
				return options.RootPath;
			}
		}
	}
}
