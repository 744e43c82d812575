using A;
namespace Rebex.IO.Compression
{
	internal class UMB : DJB
	{
		private ZipArchiveOptions options;

		public UMB(FileSet fileSet)
			: base(fileSet)
		{
		}

		public UMB(ZipArchiveOptions options, string path, TraversalMode traversalMode, ArchiveOperation operation, bool flag)
			: base(flag)
		{
			this.options = options;
			// Uses the same mapping as VMB.ToTransferAction, so sources and operations agree; any
			// other operation value is rejected as an internal error.
			switch (operation)
			{
			case ArchiveOperation.Add:
				this.O(path, traversalMode, TransferAction.Upload);
				break;
			case ArchiveOperation.Extract:
				this.O(path, traversalMode, TransferAction.Download);
				break;
			case ArchiveOperation.Delete:
				this.O(path, traversalMode, TransferAction.Delete);
				break;
			case ArchiveOperation.GetItems:
				this.O(path, traversalMode, TransferAction.ListDirectory);
				break;
			default:
				throw new ZipException(IOB.B(21810), ArchiveProblemType.InternalError);
			}
			// Runs only after O has registered the path.
			this.M.IsCaseSensitive = options.CaseSensitive;
		}

		protected override char[] I
		{
			get
			{
				return this.options.DirectorySeparators;
			}
		}

		protected override string J
		{
			get
			{
				return this.options.RootPath;
			}
		}
	}
}
