/*
 * Builds the state for one ZIP archive operation by mapping an ArchiveOperation to a
 * TransferAction and passing it to base.dlyae with the path or mask and traversal mode. It then
 * takes case sensitivity from the options. The ngvnq and gldwe overrides read from the same stored
 * options object.
 */
using Rebex.IO;
using Rebex.IO.Compression;

namespace kdbmv
{
    internal class ArchiveOperationState : wtwab
    {
        Rebex.IO.Compression.ZipArchiveOptions options;

        public ArchiveOperationState(FileSet set)
            : base(set)
        {
        }

        public ArchiveOperationState(Rebex.IO.Compression.ZipArchiveOptions options,
            string pathOrMask, TraversalMode mode, ArchiveOperation operation, bool fromOldApi)
            : base(fromOldApi)
        {
            this.options = options;

            // Add maps to TransferAction.Add, Extract to Download, Delete to Delete and GetItems
            // to List. Any other value throws a ZipException with InternalError before options are
            // read.
            switch (operation)
            {
                case ArchiveOperation.Add:
                    base.dlyae(pathOrMask, mode, TransferAction.Add);
                    break;
                case ArchiveOperation.Extract:
                    base.dlyae(pathOrMask, mode, TransferAction.Download);
                    break;
                case ArchiveOperation.Delete:
                    base.dlyae(pathOrMask, mode, TransferAction.Delete);
                    break;
                case ArchiveOperation.GetItems:
                    base.dlyae(pathOrMask, mode, TransferAction.List);
                    break;
                default:
                    throw new ZipException("Invalid operation ID.", ArchiveProblemType.InternalError);
            }
            // This is set only after dlyae has run for the chosen action. Its value comes from
            // options.totjr.
            base.kcafw.IsCaseSensitive = options.totjr;
        }

        protected override char[] ngvnq
        {
            get { return options.vmhuw; }
        }

        protected override string gldwe
        {
            get { return options.jfgaj; }
        }
    }
}
