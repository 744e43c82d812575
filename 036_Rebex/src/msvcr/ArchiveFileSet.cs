/*
 * Builds a file set for one ZIP archive operation by mapping the operation to a transfer action,
 * which goes to the base type's ftljq along with the path and traversal mode. It then copies case
 * sensitivity from the archive options.
 */
using Rebex;
using Rebex.Security.Cryptography;
using Rebex.IO.Compression;
using Rebex.IO;

namespace msvcr
{
	internal class ArchiveFileSet : amdgh
	{
		/// <summary>
		/// Assigned only by the second constructor; both overridden properties read from it.
		/// </summary>
		private ZipArchiveOptions options;
		public ArchiveFileSet(FileSet fileSet) : base(fileSet)
		{
		}
		public ArchiveFileSet(ZipArchiveOptions archiveOptions, string path, TraversalMode mode, ArchiveOperation operation, bool flag) : base(flag)
		{
			options = archiveOptions;
			// Any value other than the four listed throws ZipException, so ftljq never receives an
			// unmapped action.
			switch (operation)
			{
				case ArchiveOperation.Add:
					base.ftljq(path, mode, TransferAction.Uploading);
					break;
				case ArchiveOperation.Extract:
					base.ftljq(path, mode, TransferAction.Downloading);
					break;
				case ArchiveOperation.Delete:
					base.ftljq(path, mode, TransferAction.Deleting);
					break;
				case ArchiveOperation.GetItems:
					base.ftljq(path, mode, TransferAction.Listing);
					break;
				default:
					throw new ZipException("Invalid operation ID.", ArchiveProblemType.InternalError);
			}
			// Runs after ftljq, so it applies to the pojum instance the base holds at that point.
			base.pojum.IsCaseSensitive = archiveOptions.nfoxz;
		}
		protected override char[] yiiwx
		{
			get
			{
				return options.cvjwz;
			}
		}
		protected override string izbkw
		{
			get
			{
				return options.yadlx;
			}
		}
	}
}
