/*
 * Prints a summary of one ZIP archive named on the command line. It opens the archive read-only,
 * collects every file entry at any depth and sorts them. Then it writes one table row per file
 * with its compression ratio, followed by totals, an overall ratio and the archive comment. Errors
 * are caught and printed as text rather than ending the program with an unhandled exception.
 */
using System;
using Rebex.IO;
using Rebex.IO.Compression;

namespace Rebex.Samples {
    class Program {
        static void Main(string[] args) {
            string appname = AppDomain.CurrentDomain.FriendlyName;

            Console.WriteLine("==============================================================");
            Console.WriteLine(" Rebex {0} - displays information about a ZIP archive", appname);
            Console.WriteLine("==============================================================");

            // Exactly one argument is accepted; anything else prints usage and exits before any
            // file is touched.
            if (args.Length != 1) {
                Console.WriteLine("Syntax: {0} zip-file-path", appname);
                Console.WriteLine("Example: {0} C:\\archive.zip", appname);
                return;
            }

            string zipfilename = args[0];

            try {
                using (ZipArchive zip = new ZipArchive(zipfilename, ArchiveOpenMode.Open, ArchiveAccessMode.Read)) {
                    // The "*" mask with Recursive traversal and the Files filter lists files in
                    // all subfolders but leaves out directory entries.
                    ZipItemCollection items = zip.GetItems("*", TraversalMode.Recursive, ArchiveItemTypes.Files);
                    if (items.Count == 0) {
                        Console.WriteLine("There are no files within the archive.");
                    }
                    else {
                        items.Sort();
                        long total_length = 0L;

                        Console.WriteLine("Last modified       Uncomp.len   Comp.len  Ratio  Path");
                        Console.WriteLine("--------------------------------------------------------------");

                        foreach (ZipItem item in items) {
                            total_length += item.Length;

                            double ratio = 0;
                            // Empty files are skipped so the ratio stays 0 instead of becoming NaN
                            // from 0/0; for 1000 bytes stored as 250 it is (1 - 0.25) * 100 =
                            // 75.00%.
                            if (item.Length > 0) {
                                ratio = (1 - ((double)item.CompressedLength / (double)item.Length)) * 100;
                            }

                            string lastModified = string.Empty;
                            if (item.LastWriteTime.HasValue) {
                                // The "u" pattern ends in 'Z'; trimming it leaves a 19-character
                                // stamp that fits the {0,19} column.
                                lastModified = item.LastWriteTime.Value.ToString("u").TrimEnd('Z');
                            }

                            Console.WriteLine(
                                "{0,19} {1,10} {2,10} {3,6:F2}% {4}",
                                lastModified,
                                item.Length,
                                item.CompressedLength,
                                ratio,
                                item.Path
                            );
                        }

                        Console.WriteLine("--------------------------------------------------------------");
                        Console.WriteLine("Total number of files: {0}", items.Count);

                        // The file size on disk includes headers and the central directory, so
                        // this ratio can be lower than the per-file ratios, or negative for tiny
                        // archives.
                        long zip_length = new System.IO.FileInfo(zipfilename).Length;
                        Console.WriteLine("Total archive length (compressed): {0}", zip_length);
                        Console.WriteLine("Total length of uncompressed files: {0}", total_length);
                        if (total_length > 0) {
                            double ratio = (1 - ((double)zip_length / (double)total_length)) * 100;
                            Console.WriteLine("Archive compress ratio: {0:F2}%", ratio);
                        }
                    }

                    // Read inside the using block, before the archive is disposed.
                    if (zip.Comment != string.Empty) {
                        Console.WriteLine("Archive comment: {0}", zip.Comment);
                    }
                }
            }
            catch (ZipException ex) {
                Console.WriteLine(ex.Message);
            }
            catch (System.IO.DirectoryNotFoundException ex) {
                Console.WriteLine(ex.Message);
            }
            catch (System.IO.FileNotFoundException ex) {
                Console.WriteLine(ex.Message);
            }
            catch (Exception ex) {
                Console.WriteLine("Error occured: {0}", ex);
            }
        }
    }
}
