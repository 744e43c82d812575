/*
 * Builds a file set for ZIP archive paths: it registers one pattern whose transfer action follows
 * the requested archive operation, and takes path separators and case sensitivity from the archive
 * options.
 */
namespace ArchiveInternals
{
	using Rebex;
	using Rebex.IO;
	using Rebex.Text;
	using Rebex.IO.Compression;

	internal class ArchiveFileSet : FileSetBase
	{
		public ArchiveFileSet(FileSet fileSet)
			: base(fileSet)
		{
		}

		public ArchiveFileSet(ZipArchiveOptions options, string path, TraversalMode mode, ArchiveOperation operation, bool option)
			: base(option)
		{
			this.options = options;
			// Each archive operation maps to one transfer action for the pattern; any other value
			// throws a ZipException marked as an internal error.
			switch (operation)
			{
				case ArchiveOperation.Add:
					this.AddPattern(path, mode, TransferAction.Uploading);
					break;
				case ArchiveOperation.Extract:
					this.AddPattern(path, mode, TransferAction.Downloading);
					break;
				case ArchiveOperation.Delete:
					this.AddPattern(path, mode, TransferAction.Deleting);
					break;
				case ArchiveOperation.GetItems:
					this.AddPattern(path, mode, TransferAction.Listing);
					break;
				default:
					throw new ZipException("Invalid operation ID.", ArchiveProblemType.InternalError);
			}
			this.Matcher.IsCaseSensitive = options.CaseSensitivePaths;
		}
		ZipArchiveOptions options;
		/// <summary>
		/// Both separator properties read the stored options instead of base class values.
		/// </summary>
		protected override char[] DirectorySeparators
		{
			get
			{
				return options.DirectorySeparatorChars;
			}
		}

		protected override string DirectorySeparator
		{
			get
			{
				return options.DirectorySeparatorString;
			}
		}
	}
}
