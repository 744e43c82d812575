/*
 * Builds the set of archive paths an archive operation works on, turning the operation into the
 * matching transfer action for its one path pattern and taking separators, root path and case
 * sensitivity from the archive options.
 */
using Rebex;
using Rebex.IO.Compression;
using Rebex.IO;
namespace Rebex.IO.Compression
{
	internal class ArchiveItemSet : ItemSetBase
	{
		private ZipArchiveOptions options;

		public ArchiveItemSet(FileSet fileSet)
			: base(fileSet)
		{
		}

		public ArchiveItemSet(ZipArchiveOptions options, string path, TraversalMode mode, ArchiveOperation operation)
			: base((FileSet)null)
		{
			this.options = options;
			// An unknown operation value throws an internal-error ZipException, so no pattern is
			// added.
			switch (operation)
			{
				case ArchiveOperation.Add:
					base.AddPattern(path, mode, TransferAction.Uploading);
					break;
				case ArchiveOperation.Extract:
					base.AddPattern(path, mode, TransferAction.Downloading);
					break;
				case ArchiveOperation.Delete:
					base.AddPattern(path, mode, TransferAction.Deleting);
					break;
				case ArchiveOperation.GetItems:
					base.AddPattern(path, mode, TransferAction.Listing);
					break;
				default:
					throw new ZipException("Invalid operation ID.", ArchiveProblemType.InternalError);
			}
			// Reading this property requires options to be non-null.
			base.InnerSet.IsCaseSensitive = options.CaseSensitivePaths;
		}

		/// <summary>
		/// Separators and root path are read from the options on each access rather than cached.
		/// </summary>
		protected override char[] SeparatorChars
		{
			get
			{
				return options.SeparatorChars;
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
