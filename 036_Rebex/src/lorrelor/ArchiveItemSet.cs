/*
 * Wraps a set of items for one ZIP archive operation. The second constructor turns the operation
 * into a transfer action for the base class, then copies a case-sensitivity flag from the options.
 * Two overridden properties read their values from those options.
 */
using Rebex.IO;
using Rebex.IO.Compression;

namespace lorrelor
{
    internal class ArchiveItemSet : ymeqn
    {
        private Rebex.IO.Compression.ZipArchiveOptions options;

        public ArchiveItemSet(FileSet fileSet)
              : base(fileSet)
        {
        }

        /// <summary>
        /// Add maps to Uploading, Extract to Downloading, Delete to Deleting and GetItems to
        /// Listing; any other value throws ZipException with InternalError.
        /// </summary>
        public ArchiveItemSet(ZipArchiveOptions archiveOptions, string path, TraversalMode mode, ArchiveOperation operation, bool flag)
              : base(flag)
        {
            options = archiveOptions;
            switch (operation)
            {
                case ArchiveOperation.Add:
                    base.cflkv(path, mode, TransferAction.Uploading);
                    break;
                case ArchiveOperation.Extract:
                    base.cflkv(path, mode, TransferAction.Downloading);
                    break;
                case ArchiveOperation.Delete:
                    base.cflkv(path, mode, TransferAction.Deleting);
                    break;
                case ArchiveOperation.GetItems:
                    base.cflkv(path, mode, TransferAction.Listing);
                    break;
                default:
                    throw new ZipException("Invalid operation ID.", ArchiveProblemType.InternalError);
            }
            // This is set only after base.cflkv has run, from archiveOptions.nvitr.
            base.tmzjx.IsCaseSensitive = archiveOptions.nvitr;
        }

        /// <summary>
        /// Only the second constructor assigns options, and these overrides read from it.
        /// </summary>
        protected override char[] kjpgc => options.azqga;
        protected override string cuxvm => options.eoqhg;
    }
}
