/*
 * Adapts a file set for ZIP archive operations. The second constructor maps each ArchiveOperation
 * to the matching TransferAction before calling N. Case sensitivity, directory separators and the
 * root path all come from the ZipArchiveOptions it is given.
 */
using Rebex.IO;

namespace Rebex.IO.Compression
{
	/// <summary>
	/// <see cref="Rebex.IO.FileSet"/> implementation to use with <see cref="ZipArchive"/> class.
	/// </summary>
	internal class IYR : VC
	{
		private ZipArchiveOptions m_options;

		public IYR(FileSet set)
			: base(set)
		{
		}

		public IYR(ZipArchiveOptions options, string rootPath, TraversalMode traversalMode, ArchiveOperation operation, bool useDirectorySeparatorWhenWriting)
			: base(useDirectorySeparatorWhenWriting)
		{
			// Only this constructor sets m_options, which T and D read.
			m_options = options;
			switch (operation)
			{
			case ArchiveOperation.Add:
				N(rootPath, traversalMode, Rebex.IO.TransferAction.Uploading);
				break;
			case ArchiveOperation.Extract:
				N(rootPath, traversalMode, Rebex.IO.TransferAction.Downloading);
				break;
			case ArchiveOperation.Delete:
				N(rootPath, traversalMode, Rebex.IO.TransferAction.Deleting);
				break;
			case ArchiveOperation.GetItems:
				N(rootPath, traversalMode, Rebex.IO.TransferAction.Listing);
				break;
			// Any operation outside the four handled values is rejected as an internal error.
			default:
				throw new ZipException("Invalid operation ID.", ArchiveProblemType.InternalError);
			}
			L.IsCaseSensitive = options.CaseSensitive;
		}

		protected override char[] T => m_options.DirectorySeparators;

		protected override string D => m_options.RootPath;
	}
}
