namespace Rebex.IO.Compression
{
	using System.Collections.Generic;

	using Rebex.IO;

	/// <summary>
	/// File identification class designed for ZIP archive.
	/// </summary>
	internal class ZipArchiveFileSet : L
	{
		/*                */
		/* private fields */
		/*                */

		private ZipArchiveOptions options;

		/*              */
		/* constructors */
		/*              */
		/// <summary>
		/// File identification constructor.
		/// </summary>
		/// <param name="fileSet">File identification.</param>
		public ZipArchiveFileSet(FileSet fileSet) : base(fileSet) { }

		/// <summary>
		/// File identification constructor.
		/// </summary>
		/// <param name="options">An instance of ZipArchiveOptions class.</param>
		/// <param name="pattern">File pattern.</param>
		/// <param name="traversalMode">Traversal mode.</param>
		/// <param name="operation">Requested operation.</param>
		/// <param name="mergePattern">Specifies whether relative pathnames of files specified by multiple file patterns should be saved to the archive.
		/// If set to <c>true</c>, the same relative pathname may occur multiple times in result of extract operation, overwriting may occur.</param>
		public ZipArchiveFileSet(ZipArchiveOptions options, string pattern, TraversalMode traversalMode, ArchiveOperation operation, bool mergePattern) : base(mergePattern) {
			this.options = options;

			// Each archive operation maps onto the transfer action used for pattern matching.
			switch (operation) {
				case ArchiveOperation.Add:
					this.CH(pattern, traversalMode, TransferAction.Upload);
					break;
				case ArchiveOperation.Extract:
					this.CH(pattern, traversalMode, TransferAction.Download);
					break;
				case ArchiveOperation.Delete:
					this.CH(pattern, traversalMode, TransferAction.Delete);
					break;
				case ArchiveOperation.GetItems:
					this.CH(pattern, traversalMode, TransferAction.List);
					break;
				default:
					throw new ZipException("Invalid operation ID.", ArchiveProblemType.InternalError);
			}

			// Case sensitivity comes from the archive options.
			this.PH.IsCaseSensitive = options.CaseSensitive;
		}

		/*                        */
		/* protected identificator*/
		/*                        */

		protected override char[] I {
			get {
				// The separators and root are read from the options on every access, so later
				// option changes take effect.
				return options.DirectorySeparators;
			}
		}

		/// <summary>
		/// Return a root of the overal path.
		/// </summary>
		protected override string Q {
			get {
				return options.RootPath;
			}
		}
	}
}
