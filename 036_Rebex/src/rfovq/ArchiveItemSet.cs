/*
 * Fits a base item set to zip archives. One constructor wraps an existing file set. The other
 * stores the archive options, registers the path with the transfer action that matches the archive
 * operation, and copies a case-sensitivity setting from the options onto bhckr. The two property
 * overrides read their values from the stored options.
 */
namespace rfovq
{
    internal class ArchiveItemSet : fxpux
    {
        /// <summary>
        /// Assigned only by the archive constructor, and read by both property overrides.
        /// </summary>
        private Rebex.IO.Compression.ZipArchiveOptions options;

        public ArchiveItemSet(Rebex.IO.FileSet fileSet)
            : base(fileSet)
        {
        }

        public ArchiveItemSet(Rebex.IO.Compression.ZipArchiveOptions archiveOptions, string path, Rebex.IO.TraversalMode mode, Rebex.IO.Compression.ArchiveOperation operation, bool flag)
            : base(flag)
        {
            options = archiveOptions;
            // Each archive operation maps to exactly one transfer action: Add to Uploading, Extract
            // to Downloading, Delete to Deleting, GetItems to Listing.
            switch (operation)
            {
            case Rebex.IO.Compression.ArchiveOperation.Add:
                base.yahui(path, mode, Rebex.IO.TransferAction.Uploading);
                break;
            case Rebex.IO.Compression.ArchiveOperation.Extract:
                base.yahui(path, mode, Rebex.IO.TransferAction.Downloading);
                break;
            case Rebex.IO.Compression.ArchiveOperation.Delete:
                base.yahui(path, mode, Rebex.IO.TransferAction.Deleting);
                break;
            case Rebex.IO.Compression.ArchiveOperation.GetItems:
                base.yahui(path, mode, Rebex.IO.TransferAction.Listing);
                break;
            default:
                // Any unmatched operation value throws here, before the case-sensitivity setting
                // is copied.
                throw new Rebex.IO.Compression.ZipException("Invalid operation ID.", Rebex.IO.Compression.ArchiveProblemType.InternalError);
            }
            // Runs after yahui has registered the path, taking fyvtv from the same options object.
            base.bhckr.IsCaseSensitive = archiveOptions.fyvtv;
        }

        /// <summary>
        /// Returns the options' character array directly, with no copy.
        /// </summary>
        protected override char[] njzno
        {
            get
            {
                return options.ysswj;
            }
        }

        protected override string zxfmt
        {
            get
            {
                return options.byzth;
            }
        }
    }
}
