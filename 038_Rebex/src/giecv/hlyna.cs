/*
 * Caches downloaded CRL data per user, keyed by URL. A registry value under the current user's key
 * maps each URL to a random lowercase GUID, and that GUID names a file in a fixed directory. rrbud
 * creates or reuses the mapping and writes the stream to the file. bqijr looks up the mapping and
 * opens the file. Registry and file-system failures are mostly logged through gqekr.uxkkj and are
 * not thrown.
 */
using System;
using System.Globalization;
using System.IO;
using Microsoft.Win32;
using Rebex;

namespace giecv
{
    // CrlCache
    internal static class hlyna
    {
        /// <summary>
        /// The same lock is taken by rrbud and bqijr, so within this process a lookup never
        /// overlaps a rewrite of the file.
        /// </summary>
        private static readonly object syncRoot = new object();
        private const string CacheDirectory = @"\Program Files\Rebex\CrlCache";
        private const string RegistryKeyPath = @"SOFTWARE\Rebex\CrlCache";

        public static void rrbud(string url, Stream data, fmhpm logger)
        {
            if (url is null)
                throw new ArgumentNullException(nameof(url));
            if (url.Length == 0)
                throw new ArgumentException("String cannot have zero length.", nameof(url));
            if (data is null)
                throw new ArgumentNullException(nameof(data));

            string basename;
            lock (syncRoot)
            {
                using (RegistryKey subKey = Registry.CurrentUser.CreateSubKey(RegistryKeyPath))
                {
                    if (subKey is null)
                    {
                        gqekr.uxkkj(logger, LogLevel.Error, "CRL", "Unable to create/open registry key '{0}' for CRL '{1}'.", new object[] { RegistryKeyPath, url });
                        return;
                    }

                    basename = subKey.GetValue(url) as string;
                    // Reusing an existing mapping means a second save for the same URL overwrites
                    // the earlier file instead of adding another one.
                    if (string.IsNullOrEmpty(basename))
                    {
                        // The mapping is stored before the file is written. If the save fails, the
                        // URL points at a missing file, and bqijr then logs and returns null.
                        basename = Guid.NewGuid().ToString().ToLower(CultureInfo.InvariantCulture);
                        subKey.SetValue(url, basename, RegistryValueKind.String);
                    }
                    subKey.Close();
                }
                SaveToFile(data, basename, logger);
            }
        }

        public static Stream bqijr(string url, fmhpm logger)
        {
            if (url is null)
                throw new ArgumentNullException(nameof(url));
            if (url.Length == 0)
                throw new ArgumentException("String cannot have zero length.", nameof(url));

            string basename;
            lock (syncRoot)
            {
                // The key is opened read-only. A missing key means nothing was cached and yields
                // null without logging.
                using (RegistryKey subKey = Registry.CurrentUser.OpenSubKey(RegistryKeyPath, false))
                {
                    if (subKey is null)
                        return null;
                    basename = subKey.GetValue(url) as string;
                }
                if (String.IsNullOrEmpty(basename))
                    return null;
                return LoadFromFile(basename, logger);
            }
        }

        private static Stream LoadFromFile(string basename, fmhpm logger)
        {
            string filename = GetFilePath(basename);
            try
            {
                // The caller owns the returned stream and must dispose it. FileShare.Read lets
                // other readers open the file at the same time.
                return File.Open(filename, FileMode.Open, FileAccess.Read, FileShare.Read);
            }
            catch (IOException ex)
            {
                // Only IOException is caught here, so an access-denied error propagates to the
                // caller.
                if (ex is DirectoryNotFoundException || ex is FileNotFoundException)
                    gqekr.uxkkj(logger, LogLevel.Error, "CRL", "Unable to load CRL from '{0}' ({1}): {2}", new object[] { filename, ex.GetType().FullName, ex.Message });
                else
                    gqekr.uxkkj(logger, LogLevel.Error, "CRL", "Unable to load CRL from '{0}': {1}", new object[] { filename, ex });
            }
            return null;
        }

        private static void SaveToFile(Stream data, string basename, fmhpm logger)
        {
            // exists?
            if (!Directory.Exists(CacheDirectory))
            {
                // If the directory can't be created, the write is skipped but the registry mapping
                // stays in place.
                try
                {
                    Directory.CreateDirectory(CacheDirectory);
                }
                catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
                {
                    gqekr.uxkkj(logger, LogLevel.Error, "CRL", "Unable to create directory '{0}': {1}", new object[] { CacheDirectory, ex });
                    return;
                }
            }

            // save
            string filename = GetFilePath(basename);
            try
            {
                // FileMode.Create truncates an older file for the same URL.
                using (FileStream fs = new FileStream(filename, FileMode.Create, FileAccess.ReadWrite, FileShare.None))
                {
                    try
                    {
                        crwgu.iudza(data, fs);
                    }
                    finally
                    {
                        // The flush runs even when the copy throws. An I/O or access error is then
                        // logged by the outer catch.
                        fs.Flush();
                    }
                }
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {
                gqekr.uxkkj(logger, LogLevel.Error, "CRL", "Unable to save CRL to '{0}': {1}", new object[] { filename, ex });
            }
        }

        private static string GetFilePath(string basename) => System.IO.Path.Combine(CacheDirectory, basename);

    }
}
