using Rebex.IO.Compression;

namespace ArchiveCrawlers
{
	/// <summary>
	/// Crawler class for .zip archives.
	/// </summary>
	internal class ZipCrawler : ArchiveCrawler
	{
		/// <summary>
		/// Only the options constructor assigns this. With the FileSet constructor it stays null,
		/// so the separator properties below would throw on access.
		/// </summary>
		private ZipArchiveOptions archiveOptions;

		/// <summary>
		/// Initializes a new instance of the <see cref="ZipCrawler"/> class.
		/// </summary>
		/// <param name="set">The pre-parsed <see cref="Rebex.IO.FileSet"/>.</param>
		public ZipCrawler(Rebex.IO.FileSet set) : base(set)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ZipCrawler" /> class.
		/// </summary>
		/// <param name="options">The options.</param>
		/// <param name="pathOrMask">The path or mask.</param>
		/// <param name="mode">The mode.</param>
		/// <param name="operation">The operation.</param>
		/// <param name="fromOldApi">if set to <c>true</c> [from old API].</param>
		/// <exception cref="ZipException">Invalid operation ID.</exception>
		public ZipCrawler(ZipArchiveOptions options, string pathOrMask, Rebex.IO.TraversalMode mode, ArchiveOperation operation, bool fromOldApi)
			: base(fromOldApi)
		{
			archiveOptions = options;

			// Adding writes files into the archive, so it maps to Uploading. Extracting reads them
			// out, so it maps to Downloading.
			switch (operation)
			{
				case ArchiveOperation.Add:
					InitializeFileSet(pathOrMask, mode, Rebex.IO.TransferAction.Uploading);
					break;
				case ArchiveOperation.Extract:
					InitializeFileSet(pathOrMask, mode, Rebex.IO.TransferAction.Downloading);
					break;
				case ArchiveOperation.Delete:
					InitializeFileSet(pathOrMask, mode, Rebex.IO.TransferAction.Deleting);
					break;
				case ArchiveOperation.GetItems:
					InitializeFileSet(pathOrMask, mode, Rebex.IO.TransferAction.Listing);
					break;
				default:
					// An undefined enum value throws here, before any case-sensitivity setting is
					// applied.
					throw new ZipException("Invalid operation ID.", ArchiveProblemType.InternalError);
			}

			// Runs after the switch, so every operation's file set follows the archive's case
			// rule.
			base.fileSet.IsCaseSensitive = options.CaseSensitivePaths;
		}

		/// <summary>
		/// Gets the characters which are used as directory separators in the archive.
		/// </summary>
		/// <value>The characters which are used as directory separators in the archive.</value>
		protected override char[] DirectorySeparators
		{
			get
			{
				return archiveOptions.DirectorySeparatorChars;
			}
		}

		/// <summary>
		/// Gets the string that is used as directory separator in the archive.
		/// </summary>
		/// <value>The string that is used as directory separator in the archive.</value>
		protected override string DirectorySeparator
		{
			get
			{
				return archiveOptions.DirectorySeparatorString;
			}
		}
	}
}
