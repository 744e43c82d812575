/*
 * Prepares a base file set for a zip archive operation. One constructor wraps an existing FileSet.
 * The other maps the requested ArchiveOperation to a transfer action for tuwbo, copies case
 * sensitivity from the options and keeps them for two overridden properties.
 */
using jcfrv;
using Rebex.IO;
using Rebex.IO.Compression;

namespace jcfrv
{
	internal class rliug : xqzoi
	{
		private Rebex.IO.Compression.ZipArchiveOptions options;

		public rliug(Rebex.IO.FileSet fileSet)
			: base(fileSet)
		{
		}

		public rliug(Rebex.IO.Compression.ZipArchiveOptions archiveOptions, string path, Rebex.IO.TraversalMode mode, Rebex.IO.Compression.ArchiveOperation operation, bool baseOption)
			: base(baseOption)
		{
			options = archiveOptions;
			// Add maps to Uploading, Extract to Downloading, Delete to Deleting and GetItems to
			// Listing. Any other value throws a ZipException marked as an internal error.
			switch (operation)
			{
				case Rebex.IO.Compression.ArchiveOperation.Add:
					this.tuwbo(path, mode, Rebex.IO.TransferAction.Uploading);
					break;
				case Rebex.IO.Compression.ArchiveOperation.Extract:
					this.tuwbo(path, mode, Rebex.IO.TransferAction.Downloading);
					break;
				case Rebex.IO.Compression.ArchiveOperation.Delete:
					this.tuwbo(path, mode, Rebex.IO.TransferAction.Deleting);
					break;
				case Rebex.IO.Compression.ArchiveOperation.GetItems:
					this.tuwbo(path, mode, Rebex.IO.TransferAction.Listing);
					break;
				default:
					throw new Rebex.IO.Compression.ZipException("Invalid operation ID.", Rebex.IO.Compression.ArchiveProblemType.InternalError);
			}
			base.ogrks.IsCaseSensitive = archiveOptions.fdnvy;
		}

		protected override char[] qjlje
		{
			get
			{
				// Returned straight from the options given to the constructor.
				return options.drskr;
			}
		}

		protected override string stbze
		{
			get
			{
				return options.ekqkm;
			}
		}
	}
}
