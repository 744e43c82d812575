/*
 * Prepares a ZIP archive operation by mapping it to a transfer action and passing the archive path
 * and traversal mode to the base class. The two overridden properties read their values from the
 * stored options.
 */
namespace Rebex.IO.Compression
{
	using vpgeh;

	internal class ZipTransferInfo : ouvvk
	{
		/// <summary>
		/// Stays null when the instance is built from a FileSet.
		/// </summary>
		private ZipArchiveOptions archiveOptions;

		public ZipTransferInfo(FileSet fileSet) : base(fileSet)
		{
		}

		public ZipTransferInfo(ZipArchiveOptions options, string archivePath, TraversalMode mode, ArchiveOperation operation, bool isCaseSensitive) : base(isCaseSensitive)
		{
			archiveOptions = options;
			// An operation outside these four cases throws ZipException.
			switch (operation)
			{
			case ArchiveOperation.Add:
				base.bapvm(archivePath, mode, TransferAction.Uploading);
				break;
			case ArchiveOperation.Extract:
				base.bapvm(archivePath, mode, TransferAction.Downloading);
				break;
			case ArchiveOperation.Delete:
				base.bapvm(archivePath, mode, TransferAction.Deleting);
				break;
			case ArchiveOperation.GetItems:
				base.bapvm(archivePath, mode, TransferAction.Listing);
				break;
			default:
				throw new ZipException("Invalid operation ID.", ArchiveProblemType.InternalError);
			}
			// Runs after bapvm and takes the value from the options' cplcb.
			base.slxtq.IsCaseSensitive = options.cplcb;
		}

		protected override char[] jqqal => archiveOptions.gpbib;

		protected override string ayajq => archiveOptions.usueu;
	}
}
