namespace Rebex
{
	using Rebex.IO;
	using Rebex.IO.Compression;

	/// <summary>
	/// Traverses a compressed tree.
	/// </summary>
	internal class ZipArchiveTraverser : FileSetTraverser
	{
		ZipArchiveOptions m_options;

		/// <summary>
		/// Initializes a new instance of the <see cref="ZipArchiveTraverser"/> class.
		/// </summary>
		/// <param name="fileSet">File set.</param>
		public ZipArchiveTraverser(FileSet fileSet)
			: base(fileSet)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ZipArchiveTraverser"/> class for the given directory,
		/// traversal mode and operation.
		/// </summary>
		/// <param name="options">Archive options.</param>
		/// <param name="basedir">Starting directory which is going to be traversed.</param>
		/// <param name="mode">How many directories under the specified starting directory shall be traversed.</param>
		/// <param name="operation">Operation to perform with traversing itself, i.e. to <em>properly</em> setup the
		/// iterator.</param>
		public ZipArchiveTraverser(ZipArchiveOptions options, string basedir, TraversalMode mode, ArchiveOperation operation)
			: base(null)
		{
			m_options = options;

			// Each archive operation maps onto the transfer action of the common traverser; an
			// unknown one is an internal error.
			switch (operation)
			{
				case ArchiveOperation.Add:
					SetFields(basedir, mode, TransferAction.Uploading);
					break;
				case ArchiveOperation.Extract:
					SetFields(basedir, mode, TransferAction.Downloading);
					break;
				case ArchiveOperation.Delete:
					SetFields(basedir, mode, TransferAction.Deleting);
					break;
				case ArchiveOperation.GetItems:
					SetFields(basedir, mode, TransferAction.Listing);
					break;
				default:
					throw new ZipException("Invalid operation ID.", ArchiveProblemType.InternalError);
			}

			// The case-sensitivity of name matching comes from the archive options.
			m_traverser.IsCaseSensitive = options.CaseSensitiveComparisons;
		}

		/// <summary>
		/// Gets separation characters used for the local file system.
		/// </summary>
		protected override char[] DirSeparatorCharactersLocal => m_options.LocalDirectorySeparatorChars;

		/// <summary>
		/// Gets separation string used for the compressed tree.
		/// </summary>
		protected override string DirSeparatorStringRemote => m_options.ArchiveDirectorySeparator;
	}
}
