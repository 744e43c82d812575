/*
 * Prepares a traversal for one ZIP archive operation by turning the requested ArchiveOperation
 * into a TransferAction and passing it, with the start directory and traversal mode, to the base
 * setup. Case sensitivity and the two overridden values come from the stored options.
 */
using Rebex;
using Rebex.IO.Compression;
using Rebex.IO;
namespace oflwg {
    internal class ArchiveFileSetTraversal : mkvmd {
        private ZipArchiveOptions options;
        public ArchiveFileSetTraversal(FileSet fileSet) : base(fileSet) {
        }
        public ArchiveFileSetTraversal(ZipArchiveOptions options, string startDirectory, TraversalMode traversal, ArchiveOperation operation, bool copyMode) : base(copyMode) {
            this.options = options;
            switch (operation) {
            case ArchiveOperation.Add:
                hofxb(startDirectory, traversal, TransferAction.Uploading);
                break;
            case ArchiveOperation.Extract:
                hofxb(startDirectory, traversal, TransferAction.Downloading);
                break;
            case ArchiveOperation.Delete:
                hofxb(startDirectory, traversal, TransferAction.Deleting);
                break;
            case ArchiveOperation.GetItems:
                hofxb(startDirectory, traversal, TransferAction.Listing);
                break;
            // Any value other than Add, Extract, Delete or GetItems, for example an out-of-range
            // cast, is reported as an internal archive problem.
            default:
                throw new ZipException("Invalid operation ID.", ArchiveProblemType.InternalError);
            }
            // Applied after the operation-specific setup has run.
            this.frbdu.IsCaseSensitive = options.cxefn;
        }
        protected override char[] zbhly {
            get {
                return options.fdhim;
            }
        }
        protected override string ajshd {
            get {
                return options.odgvj;
            }
        }
    }
}
