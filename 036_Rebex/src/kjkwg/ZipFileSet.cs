/*
 * Turns an archive operation and path into a filter and transfer action kept by the base type, and
 * takes its directory separators from the zip options. Only the second constructor stores those
 * options, which the separator properties and the case-sensitivity setting both read.
 */
using Rebex.IO.Compression;
using Rebex.IO;

namespace kjkwg
{
    internal class ZipFileSet : nxuel
    {
        private ZipArchiveOptions options;

        /// <summary>
        /// Initializes a new instance of the <see cref="ZipFileSet"/> class from an existing file set.
        /// </summary>
        public ZipFileSet(FileSet fileSet)
            : base(fileSet)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ZipFileSet"/> class.
        /// </summary>
        public ZipFileSet(ZipArchiveOptions options, string path, TraversalMode mode, ArchiveOperation action, bool isRestOfItems)
            : base(isRestOfItems)
        {
            this.options = options;
            // Each of the four operations maps to exactly one transfer action; for example,
            // Extract becomes Download and GetItems becomes GetList.
            switch (action)
            {
                case ArchiveOperation.Add:
                    SetFiltersAndActionInternal(path, mode, TransferAction.Upload);
                    break;
                case ArchiveOperation.Extract:
                    SetFiltersAndActionInternal(path, mode, TransferAction.Download);
                    break;
                case ArchiveOperation.Delete:
                    SetFiltersAndActionInternal(path, mode, TransferAction.Delete);
                    break;
                case ArchiveOperation.GetItems:
                    SetFiltersAndActionInternal(path, mode, TransferAction.GetList);
                    break;
                // Any other operation value throws ZipException with an internal-error problem
                // type.
                default:
                    throw new ZipException("Invalid operation ID.", ArchiveProblemType.InternalError);
            }
            // Name comparisons follow the options' case-sensitivity flag.
            fileComparer.IsCaseSensitive = options.CaseSensitive;
        }

        protected override char[] DirectorySeparators { get { return options.directorySeparatorChars; } }
        protected override string DirectorySeparator { get { return options.directorySeparator; } }
    }
}
