/*
 * Adapts ZIP archive operations to a transfer-style item set. One constructor wraps an existing
 * FileSet; the other stores the archive options, converts the requested operation into a transfer
 * action for the inherited mtojv, and sets case sensitivity from the options.
 */
namespace sgekf
{
    internal class serqm : dyght
    {
        private Rebex.IO.Compression.ZipArchiveOptions options;

        public serqm(Rebex.IO.FileSet fileSet)
            : base(fileSet)
        {
        }

        public serqm(Rebex.IO.Compression.ZipArchiveOptions archiveOptions, string path, Rebex.IO.TraversalMode mode, Rebex.IO.Compression.ArchiveOperation operation, bool flag)
            : base(flag)
        {
            this.options = archiveOptions;

            // Each of the four supported operations maps to one transfer action, e.g. Extract
            // becomes Downloading; any other value throws before case sensitivity is set.
            switch (operation)
            {
                case Rebex.IO.Compression.ArchiveOperation.Add:
                    mtojv(path, mode, Rebex.IO.TransferAction.Uploading);
                    break;
                case Rebex.IO.Compression.ArchiveOperation.Extract:
                    mtojv(path, mode, Rebex.IO.TransferAction.Downloading);
                    break;
                case Rebex.IO.Compression.ArchiveOperation.Delete:
                    mtojv(path, mode, Rebex.IO.TransferAction.Deleting);
                    break;
                case Rebex.IO.Compression.ArchiveOperation.GetItems:
                    mtojv(path, mode, Rebex.IO.TransferAction.Listing);
                    break;

                default:
                    throw new Rebex.IO.Compression.ZipException("Invalid operation ID.", Rebex.IO.Compression.ArchiveProblemType.InternalError);
            }

            // This runs after mtojv, so case sensitivity comes from archiveOptions.zlzul.
            base.dyboc.IsCaseSensitive = archiveOptions.zlzul;
        }

        /// <summary>
        /// Both overrides read the stored options on every access.
        /// </summary>
        protected override char[] gtkoo => options.vjavs;


        protected override string xksbs => options.fgilu;

    }
}
