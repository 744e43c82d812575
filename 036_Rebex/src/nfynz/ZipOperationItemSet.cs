/*
 * Collects the items a ZIP archive operation will act on, using the base item-set logic. It maps
 * the requested archive operation to a transfer action and makes the base class gather items for
 * the given path and traversal mode. It then takes case sensitivity and path separators from the
 * archive options.
 */
using Rebex.IO.Compression;
using Rebex;
using System.Runtime.CompilerServices;
using Rebex.IO;

namespace nfynz
{
    internal class ZipOperationItemSet : OperationItemSetBase
        {
            public ZipOperationItemSet(FileSet fileSet) : base(fileSet)
            {
            }

            /// <summary>
            /// Each archive operation maps to one transfer action: Add to Uploading, Extract to
            /// Downloading, Delete to Deleting, GetItems to Listing. Any other value throws a
            /// ZipException before anything else is set.
            /// </summary>
            public ZipOperationItemSet(ZipArchiveOptions options, string path, TraversalMode mode, ArchiveOperation operation, bool flag) : base(flag)
            {
                this.options = options;
                switch (operation)
                {
                    case ArchiveOperation.Add:
                        base.AddItems(path, mode, TransferAction.Uploading);
                        break;

                    case ArchiveOperation.Extract:
                        base.AddItems(path, mode, TransferAction.Downloading);
                        break;

                    case ArchiveOperation.Delete:
                        base.AddItems(path, mode, TransferAction.Deleting);
                        break;

                    case ArchiveOperation.GetItems:
                        base.AddItems(path, mode, TransferAction.Listing);
                        break;

                    default:
                        throw new ZipException("Invalid operation ID.", ArchiveProblemType.InternalError);
                }

                // This runs after AddItems, so case sensitivity is set on the item set once it has
                // been filled.
                base.ItemSet.IsCaseSensitive = options.IsCaseSensitive;
            }

            /// <summary>
            /// Separator characters come from the options stored by the second constructor.
            /// </summary>
            protected override char[] PathSeparators
            {
                get
                {
                    return this.options.PathSeparators;
                }
            }

            protected override string PathSeparator
            {
                get
                {
                    return this.options.PathSeparator;
                }
            }

            private ZipArchiveOptions options;
        }
}
