using Rebex;
using Rebex.IO;
using Rebex.IO.Compression;

namespace Rebex.IO.Compression.Internal
{
	/// <summary>
	/// File set operator for transferring FileSets within ZIP archives.
	/// </summary>
	class ZipFileSetOperator : FileSetOperator
	{
		/// <summary>
		/// Constructs the <see cref="ZipFileSetOperator"/> class.
		/// </summary>
		/// <param name="operands">Operands.</param>
		public ZipFileSetOperator(FileSet operands)
			: base(operands)
		{
		}

		/// <summary>
		/// Stays null when the FileSet constructor is used, so PathSeparators and ArchivePath then
		/// throw on access.
		/// </summary>
		private ZipArchiveOptions options = null;
		/// <summary>
		/// Constructs the <see cref="ZipFileSetOperator"/> class.
		/// </summary>
		/// <param name="archiveOptions">Options.</param>
		/// <param name="toplevelFolder">Top-level folder for items selection.</param>
		/// <param name="traversal">Traversal mode.</param>
		/// <param name="operation">Operation.</param>
		/// <param name="enforceGuarantees">Whether FileSet guarantees are enforced.</param>
		public ZipFileSetOperator(ZipArchiveOptions archiveOptions,
			string toplevelFolder,
			TraversalMode traversal,
			ArchiveOperation operation,
			bool enforceGuarantees)
			: base(enforceGuarantees)
		{
			this.options = archiveOptions;

			// Each archive operation maps to one transfer action, so Add selects items as an
			// upload and Extract as a download.
			switch (operation)
			{
				case ArchiveOperation.Add:
					this.SelectItems(toplevelFolder, traversal, TransferAction.Uploading);
					break;
				case ArchiveOperation.Extract:
					this.SelectItems(toplevelFolder, traversal, TransferAction.Downloading);
					break;
				case ArchiveOperation.Delete:
					this.SelectItems(toplevelFolder, traversal, TransferAction.Deleting);
					break;
				case ArchiveOperation.GetItems:
					this.SelectItems(toplevelFolder, traversal, TransferAction.Listing);
					break;
				default:
					// Any operation outside the four listed values fails here, before options are
					// used for case sensitivity.
					throw new ZipException("Invalid operation ID.", ArchiveProblemType.InternalError);
			}

			// Applied after selection, so the selection is built first and only then takes the
			// archive's case sensitivity; this line needs options non-null or it throws.
			this.Selection.IsCaseSensitive = this.options.CaseSensitive;
		}

		#region Compression-Specific Operations Upon FileSetFile
		/// <summary>
		/// Gets the characters that identify path delimiters.
		/// </summary>
		protected override char[] PathSeparators
		{
			get
			{
				// Read on every access, so later changes to the options are seen.
				return this.options.PathSeparators;
			}
		}

		/// <summary>
		/// Gets the location of the source archive.
		/// </summary>
		protected override string ArchivePath
		{
			get
			{
				return this.options.ArchivePath;
			}
		} 
		#endregion
	}
}
