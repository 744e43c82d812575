using Rebex.IO;

namespace Rebex.Net
{
	/// <summary>
	/// File set iterator for FTP (which uses Unix-like path semantics).
	/// </summary>
	internal class FtpFileSystemIterator : TransferTraversingFileSystemIterator
	{
		/// <summary>
		/// Creates an iterator for the given masks.
		/// </summary>
		/// <param name="masks">The file masks.</param>
		/// <param name="traversalMode">Recursive or one-directory.</param>
		/// <param name="transfer">The transfer action this iterator is used for.</param>
		/// <param name="ignoreCase">Passed to the base iterator.</param>
		public FtpFileSystemIterator(string masks, TraversalMode traversalMode, TransferAction transfer, bool ignoreCase)
			: base(ignoreCase)
		{
			GenerateArrays(masks, traversalMode, transfer);
			// Mask matching is case-insensitive for this constructor, whatever the ignoreCase
			// argument is.
			Matcher.IsCaseSensitive = false;
		}

		public FtpFileSystemIterator(FileSet fileSet)
			: base(fileSet)
		{
		}

		// See IPathSeparatorProvider interface.
		protected override char[] Separators => new[] {'/', '\\'};

		protected override string RootName => "/";
	}
}
