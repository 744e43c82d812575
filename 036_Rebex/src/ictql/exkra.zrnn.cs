/*
 * Builds an archive item filter on the lyhia base, either from an existing FileSet or from ZIP
 * options, a directory and a traversal mode. The options-based constructor turns the archive
 * operation into a transfer action for otxgw, and later reads its case rule and two overridden
 * values from the stored options.
 */
namespace ictql {
    using Rebex.IO.Compression;
    using Rebex.IO;
    using Rebex;

    class ArchiveItemFilter : lyhia {
        private ZipArchiveOptions options;

        public ArchiveItemFilter(FileSet filterFileSet)
            : base(filterFileSet) {
        }

        /// <summary>
        /// Maps each archive operation to one transfer action; for example, Extract becomes
        /// Downloading. Any other value throws a ZipException.
        /// </summary>
        public ArchiveItemFilter(ZipArchiveOptions options, string filterDir, TraversalMode traversalMode, ArchiveOperation operation, bool sortFileSet)
            : base(sortFileSet) {
            this.options = options;

            switch (operation) {
                case ArchiveOperation.Add:
                    this.otxgw(filterDir, traversalMode, TransferAction.Uploading);
                    break;
                case ArchiveOperation.Extract:
                    this.otxgw(filterDir, traversalMode, TransferAction.Downloading);
                    break;
                case ArchiveOperation.Delete:
                    this.otxgw(filterDir, traversalMode, TransferAction.Deleting);
                    break;
                case ArchiveOperation.GetItems:
                    this.otxgw(filterDir, traversalMode, TransferAction.Listing);
                    break;
                default:
                    throw new ZipException("Invalid operation ID.", ArchiveProblemType.InternalError);
            }
            // Case sensitivity is set after otxgw runs, taking its value from the options.
            this.hytki.IsCaseSensitive = options.xmvqr;
        }
        /// <summary>
        /// Both overrides read the options stored by the second constructor.
        /// </summary>
        protected override char[] uaqlo {
            get {
                return options.rhxaw;
            }
        }
        protected override string jxkxn {
            get {
                return options.isxdp;
            }
        }
    }
}
