/*
 * Builds the set of archive paths a ZIP operation works on, taking directory separators, path
 * prefix and case sensitivity from the ZIP options.
 */
namespace Rebex.IO.Compression.Internal {
    using Rebex.IO;
    using Rebex.IO.Compression;
    
    internal class ZipItemSet : ArchiveItemSet {
    
        /// <summary>
        /// Assigned only by the options constructor; the separator and prefix overrides read it.
        /// </summary>
        Rebex.IO.Compression.ZipArchiveOptions options;

        public ZipItemSet(
            FileSet files) : base(files) { }

        public ZipItemSet(
            ZipArchiveOptions options,
            string path,
            TraversalMode mode,
            ArchiveOperation operation,
            bool caseSensitive) : base(caseSensitive)
        {
            this.options = options;
            // Each archive operation maps to one transfer action, so Extract includes the path as
            // Downloading; any other value throws an internal-error ZipException.
            switch (operation) {
                case ArchiveOperation.Add:
                    this.IncludePath(path, mode, TransferAction.Uploading);
                    break;
                case ArchiveOperation.Extract:
                    this.IncludePath(path, mode, TransferAction.Downloading);
                    break;
                case ArchiveOperation.Delete:
                    this.IncludePath(path, mode, TransferAction.Deleting);
                    break;
                case ArchiveOperation.GetItems:
                    this.IncludePath(path, mode, TransferAction.Listing);
                    break;
                default:
                    throw new ZipException("Invalid operation ID.", ArchiveProblemType.InternalError);
            }
            // Runs after the path is included, so the inner set's case sensitivity ends up
            // following options.CaseSensitivePaths rather than the caseSensitive argument.
            this.InnerSet.IsCaseSensitive = options.CaseSensitivePaths;
        }

        protected override char[] PathSeparators {

            get { return options.DirectorySeparators; }
        }

        protected override string PathPrefix {

            get { return options.PathPrefix; }
        }
    }
}
