/*
 * Adapts the kikoz base to zip archive work: one constructor wraps an existing FileSet, and the
 * other builds the set from a path and a traversal mode. The second constructor turns the
 * requested archive operation into a transfer action and takes case sensitivity from the archive
 * options. Both property overrides return values from those options.
 */
namespace chfvc
{
    internal class mpmyq : kikoz
    {
        private Rebex.IO.Compression.ZipArchiveOptions options;

        public mpmyq(Rebex.IO.FileSet fileSet) : base(fileSet)
        {
        }

        public mpmyq(Rebex.IO.Compression.ZipArchiveOptions archiveOptions, string path, Rebex.IO.TraversalMode mode, Rebex.IO.Compression.ArchiveOperation operation) : base((Rebex.IO.FileSet)null)
        {
            options = archiveOptions;
            // Each supported archive operation maps to one transfer action passed to vydeb. Any
            // other value, such as an undefined enum cast, raises an internal-error ZipException
            // before case sensitivity is set.
            switch (operation)
            {
                case Rebex.IO.Compression.ArchiveOperation.Add:
                    vydeb(path, mode, Rebex.IO.TransferAction.Uploading);
                    break;
                case Rebex.IO.Compression.ArchiveOperation.Extract:
                    vydeb(path, mode, Rebex.IO.TransferAction.Downloading);
                    break;
                case Rebex.IO.Compression.ArchiveOperation.Delete:
                    vydeb(path, mode, Rebex.IO.TransferAction.Deleting);
                    break;
                case Rebex.IO.Compression.ArchiveOperation.GetItems:
                    vydeb(path, mode, Rebex.IO.TransferAction.Listing);
                    break;
                default:
                    throw new Rebex.IO.Compression.ZipException("Invalid operation ID.", Rebex.IO.Compression.ArchiveProblemType.InternalError);
            }
            icnae.IsCaseSensitive = archiveOptions.uldtb;
        }

        /// <summary>
        /// Returns the options' character array without copying it, so it reflects the options
        /// object stored by the second constructor.
        /// </summary>
        protected override char[] ppdmh
        {
            get
            {
                return options.tvnos;
            }
        }

        protected override string tddfx
        {
            get
            {
                return options.hvyoe;
            }
        }
    }
}
