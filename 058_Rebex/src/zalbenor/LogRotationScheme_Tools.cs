using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Rebex.DorviFen.Shared;

namespace zalbenor;

public static class LogRotationScheme_Tools
{
    /// <summary>
    /// Removes old files that exceed the specified keep limit.
    /// </summary>
    /// <param name="keepLimit">The maximum number of files to keep.</param>
    public static void RemoveOldFiles(this LogRotationScheme scheme, int keepLimit)
    {
        if (!Directory.Exists(scheme.Directory)) return;

        // Only files whose names contain a parseable date count toward the limit. Other matching
        // files are never deleted.
        var array = scheme.GetFilesWithDates().ToArray();

        // Delete old files, if needed
        if (array.Length > keepLimit)
        {
            // Sorted oldest first, so the first Length - keepLimit entries are the ones removed.
            // For example, 10 files with a limit of 7 delete the 3 oldest.
            array = array.OrderBy(x => x.date).ToArray();

            for (var i = 0; i < array.Length - keepLimit; i++)
            {
                try
                {
                    // A failure on one file is logged as a warning and the loop goes on to the
                    // next file.
                    File.Delete(array[i].path);
                }
                catch (Exception ex)
                {
                    Serilog.Log.Warning("Failed to delete old log file {File:l}: {Message:l}", array[i].path, ex.Message);
                }
            }
        }
    }

    public static IEnumerable<string> GetFileNames(this LogRotationScheme scheme) =>
        scheme.GetFilesFullPaths().Select(path => Path.GetFileName(path) ?? throw new InvalidOperationException("File name is null."));

    /// <summary>
    /// Retrieves the files along with their dates from the log rotation scheme. Only files matching the file template and date are extracted.
    /// </summary>
    /// <returns>An enumerable collection of LogFileInfo objects representing the file paths and dates.</returns>
    public static IEnumerable<LogFileInfo> GetLogFiles(this LogRotationScheme scheme)
    {
        foreach (var path in scheme.GetFilesFullPaths())
        {
            var fileName = Path.GetFileName(path);
            var date = scheme.GetFileDate(fileName);
            if (date == null) continue;

            // The path is rebuilt from Directory and the bare file name, so the file size is read
            // from the scheme's own folder.
            var fullPath = Path.Combine(scheme.Directory, fileName);
            var size = new FileInfo(fullPath).Length;
            yield return LogFileInfo.create(fileName, date.Value, size);
        }
    }

    public static IEnumerable<(string path, DateTime date)> GetFilesWithDates(this LogRotationScheme scheme) => scheme.GetLogFiles().Select(x => (Path.Combine(scheme.Directory, x.name), x.timestamp));

    /// <summary>
    /// Takes the newest file by the date in its name, not by file time. Returns null when no file
    /// has a parseable date.
    /// </summary>
    public static string GetLastFilePath(this LogRotationScheme scheme) => scheme.GetFilesWithDates().OrderByDescending(x => x.date).Select(x => x.path).FirstOrDefault();
}
