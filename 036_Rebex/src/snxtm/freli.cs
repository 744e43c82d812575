/*
 * Adapts an archive operation to a transfer filter. The options constructor maps each
 * ArchiveOperation to a TransferAction and passes it to metgb with the local path and scan mode.
 * It then copies the case-sensitivity setting from the options onto eraif. The two overridden
 * properties return values read from the stored options.
 */
using Rebex;
using Rebex.IO;
using Rebex.IO.Compression;
using Rebex.IO.FileSystem;

namespace snxtm
{
	//
	// implementation of filter
	//

	internal class freli : oitgu
	{
		//
		// filter constructor
		//

		public freli(FileSet fileSet)
			: base(fileSet)
		{
		}

		//
		// filter constructor
		//

		public freli(ZipArchiveOptions options, string localPath, TraversalMode scanMode, ArchiveOperation operation, bool aborting)
			: base(aborting)
		{
			// save options
			this.options = options;

			// translate operation to internal action
			switch (operation)
			{
				// Adding to the archive is handled as an upload, and extracting below as a
				// download.
				case ArchiveOperation.Add:
					this.metgb(localPath, scanMode, TransferAction.Uploading);
					break;

				case ArchiveOperation.Extract:
					this.metgb(localPath, scanMode, TransferAction.Downloading);
					break;

				case ArchiveOperation.Delete:
					this.metgb(localPath, scanMode, TransferAction.Deleting);
					break;

				case ArchiveOperation.GetItems:
					this.metgb(localPath, scanMode, TransferAction.Listing);
					break;

				// Any other operation value throws a ZipException marked InternalError, so eraif's
				// case sensitivity is never set.
				default:
					throw new ZipException("Invalid operation ID.", ArchiveProblemType.InternalError);
			}

			// set filesystem case sensitivity
			this.eraif.IsCaseSensitive = options.svlso;
		}

		//
		// overridable properties
		//

		protected override char[] nmjoh
		{
			get { return this.options.ieubd; }
		}

		protected override string acjdm
		{
			get { return this.options.xulpf; }
		}

		//
		// .ctor params:
		//

		private ZipArchiveOptions options;
	}
}
