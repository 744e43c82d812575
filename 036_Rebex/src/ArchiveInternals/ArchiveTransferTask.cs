/*
 * Turns an archive operation into the transfer action that the base task runs, and takes the path
 * separators, root path and case sensitivity from the ZIP options.
 */
using Rebex.IO;
using Rebex.IO.Compression;

namespace ArchiveInternals
{
	internal class ArchiveTransferTask : ArchiveTaskBase
	{
		private ZipArchiveOptions options;

		public ArchiveTransferTask(FileSet fileSet)
			: base(fileSet)
		{
		}

		/// <summary>
		/// Creates archiving task.
		/// </summary>
		public ArchiveTransferTask(ZipArchiveOptions options, string path, TraversalMode mode, ArchiveOperation operation, bool isAsync)
			: base(isAsync)
		{
			this.options = options;
			// Any operation other than these four throws a ZipException as an internal error.
			switch (operation)
			{
				case ArchiveOperation.Add:
					Initialize(path, mode, TransferAction.Uploading);
					break;
				case ArchiveOperation.Extract:
					Initialize(path, mode, TransferAction.Downloading);
					break;
				case ArchiveOperation.Delete:
					Initialize(path, mode, TransferAction.Deleting);
					break;
				case ArchiveOperation.GetItems:
					Initialize(path, mode, TransferAction.Listing);
					break;
				default:
					throw new ZipException("Invalid operation ID.", ArchiveProblemType.InternalError);
			}
			// Case sensitivity depends only on the options, never on the operation.
			base.Set.IsCaseSensitive = options.CaseSensitivePaths;
		}

		/// <summary>
		/// Both overrides read the stored options each time they are accessed.
		/// </summary>
		protected override char[] PathSeparatorChars => options.PathSeparators;

		protected override string PathPrefix => options.RootPath;
	}
}
