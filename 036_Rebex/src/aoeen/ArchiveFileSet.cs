/*
 * Builds a file set for a ZIP archive operation: the ArchiveOperation chosen picks which
 * TransferAction the path and traversal mode are registered under. The options then supply case
 * sensitivity and the values the base class reads through its overrides.
 */
using Rebex;
using Rebex.IO;
using Rebex.IO.Compression;
using System.Collections.Generic;

namespace aoeen
{
    internal class ArchiveFileSet : waigu
    {
        /// <summary>
        /// Set only by the second constructor, and both overriding properties read from it.
        /// </summary>
        private ZipArchiveOptions options;

        public ArchiveFileSet(FileSet fileSet) : base(fileSet)
        {
        }

        public ArchiveFileSet(ZipArchiveOptions archiveOptions, string path, TraversalMode mode, ArchiveOperation operation, bool option) : base(option)
        {
            options = archiveOptions;
            // Add maps to Upload, Extract to Download, Delete to Delete and GetItems to List.
            switch (operation)
            {
                case ArchiveOperation.Add:
                    {
                        this.xwzfp(path, mode, TransferAction.Upload);
                        break;
                    }

                case ArchiveOperation.Extract:
                    {
                        this.xwzfp(path, mode, TransferAction.Download);
                        break;
                    }

                case ArchiveOperation.Delete:
                    {
                        this.xwzfp(path, mode, TransferAction.Delete);
                        break;
                    }

                case ArchiveOperation.GetItems:
                    {
                        this.xwzfp(path, mode, TransferAction.List);
                        break;
                    }
                default:
                    {
                        // Any other operation value is rejected before case sensitivity is set.
                        throw new ZipException("Invalid operation ID.", ArchiveProblemType.InternalError);
                    }
            }

            this.vugwj.IsCaseSensitive = archiveOptions.juzey;
        }

        /// <summary>
        /// Gives the base class the character array held in the options.
        /// </summary>
        protected override char[] aepyz
        {
            get
            {
                return options.mimzn;
            }
        }

        protected override string xgmvz
        {
            get
            {
                return options.muiin;
            }
        }
    }
}
