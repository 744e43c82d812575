/*
 * Maps a ZIP archive operation to a transfer action and passes it, with the path and traversal
 * mode, to the base method nxzsg. It then applies the options' case-sensitivity flag to uuzai.
 * Both overridden properties read from the stored options.
 */
using Rebex;
using Rebex.IO;
using Rebex.IO.Compression;

namespace norleno
{
	/// <exclude/>
	internal class ArchiveOperationFileSet : uxrfs
	{
		private ZipArchiveOptions options;

		/// <exclude/>
		public ArchiveOperationFileSet(FileSet fileSet) : base(fileSet)
		{
		}

		/// <exclude/>
		public ArchiveOperationFileSet(ZipArchiveOptions archiveOptions, string path, TraversalMode mode, ArchiveOperation operation, bool flag) : base(flag)
		{
			options = archiveOptions;
			checked
			{
				// Each operation maps to exactly one transfer action. Any other value throws
				// ZipException, so uuzai.IsCaseSensitive is never set.
				switch (operation)
				{
					case ArchiveOperation.Add:
						nxzsg(path, mode, TransferAction.Uploading);
						break;
					case ArchiveOperation.Extract:
						nxzsg(path, mode, TransferAction.Downloading);
						break;
					case ArchiveOperation.Delete:
						nxzsg(path, mode, TransferAction.Deleting);
						break;
					case ArchiveOperation.GetItems:
						nxzsg(path, mode, TransferAction.Listing);
						break;
					default:
						throw new ZipException("Invalid operation ID.", ArchiveProblemType.InternalError);
				}
				uuzai.IsCaseSensitive = archiveOptions.ozsyz;
			}
		}

		/// <summary>
		/// Both overrides read the options stored by the second constructor.
		/// </summary>
		protected override char[] vnbjs
		{
			get
			{
				return options.vnzjz;
			}
		}

		protected override string ozjsb
		{
			get
			{
				return options.cqump;
			}
		}
	}
}
