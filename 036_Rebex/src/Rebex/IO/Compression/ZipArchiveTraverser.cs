using Rebex.IO;

namespace Rebex.IO.Compression
{
    /// <summary>
    /// Provides file sets traverser configured using <see cref="T:Rebex.IO.Compression.ZipArchiveOptions" />.
    /// </summary>
    internal class ZipArchiveTraverser : FileSetTraverser
    {
        /// <summary>
        /// Assigned only by the options constructor; the filter-only constructor leaves it null, so
        /// PathSeparators and BasePath would throw a NullReferenceException there.
        /// </summary>
        private Rebex.IO.Compression.ZipArchiveOptions options;

        /// <summary>
        /// Initializes a new instance of the <see cref="T:Rebex.IO.Compression.ZipArchiveTraverser" /> class.
        /// </summary>
        /// <param name="filter">The filter of allowed items.</param>
        public ZipArchiveTraverser(FileSet filter) : base(filter)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="T:Rebex.IO.Compression.ZipArchiveTraverser" /> class using the given options.
		/// </summary>
		/// <param name="options">The archive options.</param>
		/// <param name="root">The relative root path of the compressed directory.</param>
		/// <param name="mode">The traversal mode.</param>
		/// <param name="operation">The archive operation.</param>
		/// <param name="stateEvents">Determines whether or not file state events should be generated.</param>
		/// <exception cref="T:Rebex.IO.Compression.ZipException">The operation is not valid.</exception>
		public ZipArchiveTraverser(Rebex.IO.Compression.ZipArchiveOptions options, string root, TraversalMode mode, Rebex.IO.Compression.ArchiveOperation operation, bool stateEvents)
			: base(stateEvents)
		{
			this.options = options;
			// Each archive operation maps to one transfer action, so adding walks as an upload and
			// extracting as a download from the archive's side.
			switch (operation)
			{
			case Rebex.IO.Compression.ArchiveOperation.Add:
				Initialize(root, mode, TransferAction.Uploading);
				break;
			case Rebex.IO.Compression.ArchiveOperation.Extract:
				Initialize(root, mode, TransferAction.Downloading);
				break;
			case Rebex.IO.Compression.ArchiveOperation.Delete:
				Initialize(root, mode, TransferAction.Deleting);
				break;
			case Rebex.IO.Compression.ArchiveOperation.GetItems:
				Initialize(root, mode, TransferAction.Listing);
				break;
			// Any value outside the four known operations is rejected before a traversal starts.
			default:
				throw new Rebex.IO.Compression.ZipException("Invalid operation ID.", Rebex.IO.Compression.ArchiveProblemType.InternalError);
			}
			// This must run after Initialize, which is expected to create the filter that receives
			// the archive's case-sensitivity setting.
			Filter.IsCaseSensitive = options.CaseSensitive;
		}

        /// <summary>
        /// Separators come from the options on every read, not cached.
        /// </summary>
        protected override char[] PathSeparators => options.PathSeparators;

        protected override string BasePath => options.BasePath;
    }
}
