/*
 * Builds a node over Zip archive items, either from a ready FileSet or from one path, a traversal
 * mode and an archive operation. The second constructor maps the operation to the matching
 * TransferAction for base.bwoqt, then copies case sensitivity from the options. Both overridden
 * properties read their values from those stored options.
 */
using Rebex;
using Rebex.IO;
using Rebex.IO.Compression;

namespace jalviza {
    // <exclude/>
    internal class ArchiveItemsNode : lxhou {
        /// <summary>
        /// Set only by the second constructor; it stays null when the FileSet constructor is used.
        /// </summary>
        private ZipArchiveOptions options;

        public ArchiveItemsNode(FileSet fileSet) : base(fileSet) { }
        public ArchiveItemsNode(ZipArchiveOptions archiveOptions, string path, TraversalMode mode, ArchiveOperation operation, bool flag) : base(flag) {
            options = archiveOptions;
            // Any value outside the four listed operations throws a ZipException marked
            // InternalError before any options are applied.
            switch (operation) {
                case ArchiveOperation.Add:
                    base.bwoqt(path, mode, TransferAction.Add);
                    break;
                case ArchiveOperation.Extract:
                    base.bwoqt(path, mode, TransferAction.Extract);
                    break;
                case ArchiveOperation.Delete:
                    base.bwoqt(path, mode, TransferAction.Delete);
                    break;
                // Listing entries is registered as the Listing transfer action.
                case ArchiveOperation.GetItems:
                    base.bwoqt(path, mode, TransferAction.Listing);
                    break;
                default:
                    throw new ZipException("Invalid operation ID.", ArchiveProblemType.InternalError);
            }
            // Runs after the switch, so it is reached only when the operation was valid.
            base.kukus.IsCaseSensitive = archiveOptions.ewqfk;
        }

        /// <summary>
        /// Returns the options' bjaob array itself, not a copy.
        /// </summary>
        protected override char[] eyeuc {
            get {
                return options.bjaob;
            }
        }

        protected override string oqlnc {
            get {
                return options.gmmwe;
            }
        }
    }
}
