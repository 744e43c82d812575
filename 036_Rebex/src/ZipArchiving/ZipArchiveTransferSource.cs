/*
 * Builds the transfer source for an archive operation: the path or mask and the traversal mode are
 * set up for the transfer action that matches the operation. Matching follows the archive's
 * case-sensitivity setting. The directory separators and root path for archive-side paths come
 * from the same archive options.
 */
using Codes;
using Rebex;
using Rebex.IO;
using Rebex.IO.Compression;

namespace ZipArchiving
{
	internal class ZipArchiveTransferSource : TransferSourceBase
	{
		private ZipArchiveOptions archiveOptions;

		public ZipArchiveTransferSource(FileSet set) : base(set)
		{
		}

		public ZipArchiveTransferSource(ZipArchiveOptions options, string pathOrMask, TraversalMode mode, ArchiveOperation operation, bool fromOldApi) : base(fromOldApi)
		{
			this.archiveOptions = options;
			// Uses the same operation-to-action mapping as the provider's ToTransferAction;
			// unknown operations throw.
			switch (operation)
			{
				case ArchiveOperation.Add:
				{
					this.Initialize(pathOrMask, mode, TransferAction.Put);
					break;
				}
				case ArchiveOperation.Extract:
				{
					this.Initialize(pathOrMask, mode, TransferAction.Get);
					break;
				}
				case ArchiveOperation.Delete:
				{
					this.Initialize(pathOrMask, mode, TransferAction.Delete);
					break;
				}
				case ArchiveOperation.GetItems:
				{
					this.Initialize(pathOrMask, mode, TransferAction.List);
					break;
				}
				default:
				{
					throw new ZipException("Invalid operation ID.", ArchiveProblemType.InternalError);
				}
			}
			this.SourceSet.IsCaseSensitive = options.CaseSensitive;
		}

		protected override char[] RemoteDirectorySeparators
		{
			get
			{
				return this.archiveOptions.DirectorySeparators;
			}
		}

		protected override string RemoteRootPath
		{
			get
			{
				return this.archiveOptions.RootPath;
			}
		}
	}
}
