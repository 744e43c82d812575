/*
 * Adapts the shared item-set logic to ZIP archives by turning each archive operation into a
 * transfer action and taking case sensitivity, separators and base path from the archive options.
 */
using System.Security;
using Rebex.IO;
using Rebex.IO.Compression;

namespace ZipInternals
{
	internal class ZipItemSet : ItemSetBase
	{
		private ZipArchiveOptions options;

		public ZipItemSet(FileSet fileSet) : base(fileSet)
		{
		}

		/// <summary>
		/// Only Add, Extract, Delete and GetItems are accepted; any other operation throws a
		/// ZipException before case sensitivity is applied.
		/// </summary>
		public ZipItemSet(ZipArchiveOptions options, string path, TraversalMode mode, ArchiveOperation operation, bool flag) : base(flag)
		{
			this.options = options;
			switch (operation)
			{
				case ArchiveOperation.Add:
					base.Initialize(path, mode, TransferAction.Uploading);
					break;
				case ArchiveOperation.Extract:
					base.Initialize(path, mode, TransferAction.Downloading);
					break;
				case ArchiveOperation.Delete:
					base.Initialize(path, mode, TransferAction.Deleting);
					break;
				case ArchiveOperation.GetItems:
					base.Initialize(path, mode, TransferAction.Listing);
					break;
				default:
					throw new ZipException("Invalid operation ID.", ArchiveProblemType.InternalError);
			}
			base.ItemSet.IsCaseSensitive = options.CaseSensitive;
		}

		/// <summary>
		/// Both overrides read the options stored by the second constructor.
		/// </summary>
		protected override char[] SeparatorChars
		{
			get { return options.SeparatorChars; }
		}

		protected override string BasePath
		{
			get { return options.BasePath; }
		}
	}
}
