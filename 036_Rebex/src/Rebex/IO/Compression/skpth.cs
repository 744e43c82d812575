/*
 * Builds a file set for one ZIP archive operation. The main constructor maps the requested archive
 * operation to a transfer action and passes the path and traversal mode to AddPath with that
 * action. It then sets the matcher's case sensitivity from the ZIP options. The separator
 * overrides read the stored options, so path splitting follows the archive's configured
 * separators.
 */
using System;
using Rebex.IO;
using Rebex.IO.Compression;

namespace Rebex.IO.Compression {
    internal class
        ZipArchiveFileSet :
          ArchiveFileSetBase
    {
        /// <summary>
        /// Source of the separator characters and the separator string returned by the overrides
        /// below.
        /// </summary>
        ZipArchiveOptions                               options;
        /// <summary>
        /// Builds from an existing file set through the base constructor alone.
        /// </summary>
        public                                          ZipArchiveFileSet(FileSet                                        p0) :
                                                                                                                        base(p0)
        {}
        public                                          ZipArchiveFileSet(ZipArchiveOptions                              p0,
                                                                  String                                                 p1,
                                                                  TraversalMode                                          p2,
                                                                  ArchiveOperation                               p3,
                                                                  Boolean                                                p4) :
                                                                                                                        base(p4)
        {
            options = p0;

            // Each of the four operations selects its own transfer action. Any other value throws
            // a ZipException marked as an internal error before AddPath is called.
            switch(p3)
            {
                case ArchiveOperation.Add:
                    AddPath(p1,p2,TransferAction.Uploading);
                    break;

                case ArchiveOperation.Extract:
                    AddPath(p1,p2,TransferAction.Downloading);
                    break;

                case ArchiveOperation.Delete:
                    AddPath(p1,p2,TransferAction.Deleting);
                    break;

                case ArchiveOperation.GetItems:
                    AddPath(p1,p2,TransferAction.Listing);
                    break;

                default:
                    throw new ZipException("Invalid operation ID.", ArchiveProblemType.InternalError);
            }
            
            // Taken from the same options object stored in the options field.
            Matcher.IsCaseSensitive = p0.CaseSensitivePaths;
        }
        protected       override Char[]                 SeparatorChars
        {
            get
            {
                return options.PathSeparators;
            }
        }
        protected       override String                 SeparatorString
        {
            get
            {
                return options.DirectorySeparator;
            }
        }
    }
}
