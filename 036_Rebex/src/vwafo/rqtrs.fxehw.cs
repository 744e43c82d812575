/*
 * Walks a file set for zip archive work. The second constructor turns the archive operation into a
 * transfer action and passes it, with the base directory and traversal mode, to the base class,
 * then copies case sensitivity from the options. The two overridden properties return values read
 * from the stored options.
 */
namespace vwafo
{
    using Rebex.IO;
    using Rebex.IO.Compression;
    using System.Runtime.CompilerServices;

    internal class ZipFileSetWalker : rqtrs
    {
        private Rebex.IO.Compression.ZipArchiveOptions options;

        /// <summary>
        /// This constructor leaves options unset, yet both overridden properties read from it.
        /// </summary>
        public ZipFileSetWalker(FileSet fileSet) : base(fileSet)
        {
        }

        public ZipFileSetWalker(Rebex.IO.Compression.ZipArchiveOptions options, string baseDirectory, Rebex.IO.TraversalMode traversalMode, Rebex.IO.Compression.ArchiveOperation operation, bool process) : base(process)
        {
            this.options = options;
            // Add maps to Uploading, Extract to Downloading, Delete to Deleting and GetItems to
            // Listing; any other value throws an internal-error ZipException before anything else
            // is set.
            switch (operation)
            {
                case Rebex.IO.Compression.ArchiveOperation.Add:
                    base.wkvbq(baseDirectory, traversalMode, Rebex.IO.TransferAction.Uploading);
                    break;

                case Rebex.IO.Compression.ArchiveOperation.Extract:
                    base.wkvbq(baseDirectory, traversalMode, Rebex.IO.TransferAction.Downloading);
                    break;

                case Rebex.IO.Compression.ArchiveOperation.Delete:
                    base.wkvbq(baseDirectory, traversalMode, Rebex.IO.TransferAction.Deleting);
                    break;

                case Rebex.IO.Compression.ArchiveOperation.GetItems:
                    base.wkvbq(baseDirectory, traversalMode, Rebex.IO.TransferAction.Listing);
                    break;

                default:
                    throw new Rebex.IO.Compression.ZipException("Invalid operation ID.", Rebex.IO.Compression.ArchiveProblemType.InternalError);
            }
            // Runs only once the switch has accepted the operation.
            base.zrntc.IsCaseSensitive = options.agrwp;
        }
        protected override char[] kchbk =>
            this.options.fkryv;

        protected override string uqbvv =>
            this.options.pveca;
    }
}
