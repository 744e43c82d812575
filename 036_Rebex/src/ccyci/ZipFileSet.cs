namespace ccyci
{
    using System;
    using Rebex.IO.Compression;
    using Rebex.IO;

    /// <summary>
    ///  Describes the set of paths a ZIP archive operation works on.
    /// </summary>
    internal class ZipFileSet : ArchiveFileSet
    {
        /// <summary>
        /// Null when built from a FileSet, so the delimiter and wildcard getters must not be used
        /// on such an instance.
        /// </summary>
        private ZipArchiveOptions _options;

        /// <summary>
        /// Initializes a new instance of the <see cref="ZipFileSet"/> class using specified file set.
        /// </summary>
        public ZipFileSet(FileSet fileSet) : base(fileSet)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ZipFileSet"/> class using specified paths.
        /// </summary>
        public ZipFileSet(ZipArchiveOptions options, String path, TraversalMode traversal, ArchiveOperation operation, Boolean traceOperations) : base(traceOperations)
        {
            // Set before AddPath runs, since the base class may read PathDelimiters and
            // WildcardChars while adding the path, and both getters dereference _options.
            _options = options;

            switch (operation)
            {
                case ArchiveOperation.Add: AddPath(path, traversal, TransferAction.Add); break;
                case ArchiveOperation.Extract: AddPath(path, traversal, TransferAction.Get); break;
                case ArchiveOperation.Delete: AddPath(path, traversal, TransferAction.Delete); break;
                case ArchiveOperation.GetItems: AddPath(path, traversal, TransferAction.GetList); break;
                // An unknown operation is an internal error rather than bad caller input.
                default: throw new ZipException("Invalid operation ID.", ArchiveProblemType.InternalError);
            }

            // Applied after the path is added, so matching takes the archive's case rule.
            PathMatcher.IsCaseSensitive = options.CaseSensitive;
        }

        protected override char[] PathDelimiters
        {
            get { return _options.PathDelimiters; }
        }

        protected override String WildcardChars
        {
            get { return _options.WildcardChars; }
        }
    }
}
