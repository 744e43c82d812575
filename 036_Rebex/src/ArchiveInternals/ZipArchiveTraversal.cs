/*
 * Sets up a traversal over a ZIP archive. One constructor turns the requested archive operation
 * into a transfer action, registers the source path with it, and copies the case-sensitivity
 * setting to the selector; the path separators and root path come from the stored options.
 */
using Rebex.IO;
using Rebex.IO.Compression;

namespace ArchiveInternals
{
	internal class ZipArchiveTraversal : ArchiveTraversal
	{
		public ZipArchiveTraversal(FileSet fileSet) : base(fileSet)
		{
		}

		public ZipArchiveTraversal(ZipArchiveOptions options, string sourcePath, TraversalMode traversalMode, ArchiveOperation operation, bool useScanEvent) : base(useScanEvent)
		{
			this.options = options;
			// Only these four operations are handled; any other value throws an internal-error
			// ZipException.
			switch (operation)
			{
				case ArchiveOperation.Add:
					base.AddSource(sourcePath, traversalMode, TransferAction.Add);
					break;
				case ArchiveOperation.Extract:
					base.AddSource(sourcePath, traversalMode, TransferAction.Extract);
					break;
				case ArchiveOperation.Delete:
					base.AddSource(sourcePath, traversalMode, TransferAction.Delete);
					break;
				case ArchiveOperation.GetItems:
					base.AddSource(sourcePath, traversalMode, TransferAction.GetList);
					break;
				default:
					throw new ZipException("Invalid operation ID.", ArchiveProblemType.InternalError);
			}
			base.Selector.IsCaseSensitive = options.IsCaseSensitive;
		}

		protected override char[] PathSeparators
		{
			get
			{
				return this.options.PathSeparators;
			}
		}

		protected override string RootPath
		{
			get
			{
				return this.options.RootPath;
			}
		}

		/// <summary>
		/// Only the options-based constructor assigns this field.
		/// </summary>
		private ZipArchiveOptions options;
	}
}
