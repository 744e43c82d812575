/*
 * Builds a file set for a single archive operation by registering the given path pattern under the
 * transfer action that matches the operation. Path separators, base path and case sensitivity are
 * all taken from the archive options.
 */
using Rebex.IO.Compression;

namespace ZipInternals
{
    internal class ArchiveFileSet : ArchiveFileSetBase
    {
        /// <summary>
        /// Assigned only by the options-taking constructor; both overridden properties read from
        /// it.
        /// </summary>
        private ZipArchiveOptions options;

        public ArchiveFileSet(Rebex.IO.FileSet fileSet)
            : base(fileSet)
        {
        }

        public ArchiveFileSet(ZipArchiveOptions options, string path, Rebex.IO.TraversalMode mode, ArchiveOperation operation, bool flag)
            : base(flag)
        {
            this.options = options;
            // For example, Extract registers the pattern as Downloading, and any value outside the
            // four cases throws an internal-error ZipException before case sensitivity is set.
            switch (operation)
            {
                case ArchiveOperation.Add:
                    AddPattern(path, mode, Rebex.IO.TransferAction.Uploading);
                    break;
                case ArchiveOperation.Extract:
                    AddPattern(path, mode, Rebex.IO.TransferAction.Downloading);
                    break;
                case ArchiveOperation.Delete:
                    AddPattern(path, mode, Rebex.IO.TransferAction.Deleting);
                    break;
                case ArchiveOperation.GetItems:
                    AddPattern(path, mode, Rebex.IO.TransferAction.Listing);
                    break;
                default:
                    throw new ZipException("Invalid operation ID.", ArchiveProblemType.InternalError);
            }
            Set.IsCaseSensitive = options.IsCaseSensitive;
        }

        protected override char[] PathSeparators => options.PathSeparators;

        protected override string BasePath => options.BasePath;
    }
}
