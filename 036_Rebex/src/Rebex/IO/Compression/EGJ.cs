/*
 * Builds the file set used for ZIP archive transfers. The options constructor registers localPath
 * with EV under the transfer action that matches the archive operation, then copies the
 * case-sensitivity option onto KV. The overridden separator and root-path properties read from the
 * stored options.
 */
namespace Rebex.IO.Compression
{
	internal class EGJ : Rebex.IO.I
	{
		private ZipArchiveOptions options;

		public EGJ(Rebex.IO.FileSet fileSet)
			: base(fileSet)
		{
		}

		public EGJ(ZipArchiveOptions options, string localPath, TraversalMode fileTraversalMode, ArchiveOperation operation, bool ownsFileSetAllocator)
			: base(ownsFileSetAllocator)
		{
			this.options = options;

			// Add, Extract, Delete and GetItems map to Upload, Download, Delete and Get. Any other
			// value throws before KV.IsCaseSensitive is set.
			switch (operation)
			{
				case ArchiveOperation.Add:
					this.EV(localPath, fileTraversalMode, Rebex.IO.TransferAction.Upload);
					break;
				case ArchiveOperation.Extract:
					this.EV(localPath, fileTraversalMode, Rebex.IO.TransferAction.Download);
					break;
				case ArchiveOperation.Delete:
					this.EV(localPath, fileTraversalMode, Rebex.IO.TransferAction.Delete);
					break;
				case ArchiveOperation.GetItems:
					this.EV(localPath, fileTraversalMode, Rebex.IO.TransferAction.Get);
					break;
				default:
					throw new ZipException("Invalid operation ID.", ArchiveProblemType.InternalError);
			}

			this.KV.IsCaseSensitive = options.CaseSensitive;
		}

		protected override char[] I
		{
			get { return(this.options.DirectorySeparators); }
		}

		protected override string U
		{
			get { return(this.options.RootPath); }
		}
	}
}
