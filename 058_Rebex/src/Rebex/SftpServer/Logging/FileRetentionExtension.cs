/*
 * Extension methods on UnitConverter find dated log files and trim them to a set count.
 * Enumeration runs in layers: the converter's matching paths are cut to file names, names whose
 * date fails to parse are dropped, and the rest are joined back onto the folder together with
 * their parsed date. MaintainFileCount and GetLastFile both work from that dated list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Rebex.SftpServer.Logging
{
    using Path = System.IO.Path;
    public static class FileRetentionExtension
    {
        public static void MaintainFileCount(this UnitConverter date, int fileCount)
        {
            if (!Directory.Exists(date.Folder))
                return;

            var files = date.EnumerateFullPaths().ToArray();
            if (files.Length <= fileCount)
                return;

            // Sorting oldest first lets the loop remove the surplus from the front, so 7 files
            // with fileCount 5 means the 2 oldest are deleted.
            files = files.OrderBy(x => x.date).ToArray();
            for (var i = 0; i < files.Length - fileCount; i++)
                try
                {
                    File.Delete(files[i].path);
                }
                catch (Exception ex)
                {
                    // A failed delete is only logged, and the loop goes on to the next file.
                    Serilog.Log.Warning("Failed to delete log file {LogFile}: {ExceptionMessage}", files[i].path, ex.Message);
                }
        }

        public static IEnumerable<string> EnumFilesDefaultCriteria(this UnitConverter date)
        {
            return date.Enumerate().Select(path =>
                Path.GetFileName(path) ?? throw new InvalidOperationException("File name could not be determined."));
        }

        public static IEnumerable<(string path, DateTime date)> EnumerateDated(this UnitConverter date)
        {
            foreach (var path in date.EnumFilesDefaultCriteria())
            {
                var fd = date.Parse(path);
                if (fd.HasValue)
                    yield return (path, fd.Value);
            }
        }

        public static IEnumerable<(string path, DateTime date)> EnumerateFullPaths(this UnitConverter date)
        {
            return date.EnumerateDated().Select(x => (Path.Combine(date.Folder, x.path), x.date));
        }

        public static string? GetLastFile(this UnitConverter date)
        {
            return date.EnumerateFullPaths().OrderByDescending(x => x.date).Select(x => x.path).FirstOrDefault();
        }
    }
}
