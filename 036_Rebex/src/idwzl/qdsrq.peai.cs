using ZipArchiveOptions = bovsh.qqxew;
using FileSet = przdo.PathPatternSet;
using Rebex.IO;
using Rebex.IO.Compression;

namespace idwzl
{
    /// <summary>
    /// A class that represents a custom FileSet. It needs to be initialized 
    /// with TransferAction value manually after the instance is created.
    /// </summary>
    internal class rjwlq : fiqaw
    {
        /// <summary>
        /// Stores the archive options.
        /// </summary>
        private ZipArchiveOptions archiveOptions;

        /// <summary>
        /// Creates the filter with given action type.
        /// </summary>
        /// <param name="fileSet">A fileset to operate on.</param>
        public rjwlq(FileSet fileSet)
            : base(fileSet)
        {
        }

        /// <summary>
        /// Creates the filter with given parameters.
        /// </summary>
        /// <param name="options">An archive options object that is used to 
        /// initialize the file set.</param>
        /// <param name="paths">A path to be set as included in the set.</param>
        /// <param name="mode">A traversal mode.</param>
        /// <param name="operation">An archive operation to perform.</param>
        public rjwlq(ZipArchiveOptions options, string paths,
            TraversalMode mode, ArchiveOperation operation)
            : base(null)
        {
            // Options are kept because the delimiter properties below read them after
            // construction.
            archiveOptions = options;

            // Each archive operation maps to the matching transfer action; unknown values are an
            // internal error.
            switch (operation)
            {
                case ArchiveOperation.Add:
                    uogmc(paths, mode, TransferAction.Uploading);
                    break;
                case ArchiveOperation.Extract:
                    uogmc(paths, mode, TransferAction.Downloading);
                    break;
                case ArchiveOperation.Delete:
                    uogmc(paths, mode, TransferAction.Deleting);
                    break;
                case ArchiveOperation.GetItems:
                    uogmc(paths, mode, TransferAction.Listing);
                    break;
                default:
                    throw new ZipException("Invalid operation ID.", ArchiveProblemType.InternalError);
            }
            // Pattern matching follows the archive's case-sensitivity setting.
            qjyfw.CaseSensitive = options.rkais;
        }

        /// <summary>
        /// Gets the list of path delimiters.
        /// </summary>
        protected override char[] izhpm { get { return archiveOptions.SeparatorChars; } }

        /// <summary>
        /// Gets the single default delimiter.
        /// </summary>
        protected override string ugjlk { get { return archiveOptions.DirectorySeparator; } }
    }
}
