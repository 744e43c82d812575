/*
 * Static helpers wrap System.IO file and directory calls. Stream helpers pull a full path or file
 * name out of a FileStream, and GetNextFileName derives a numbered variant of a path. The Open
 * overload taking a FileExceptionDelegate refuses certain name shapes before opening and turns
 * directory-not-found and access failures into exceptions produced by that delegate. Exception
 * factories build typed IO exceptions from a message and arguments, and SetTimes copies selected
 * timestamps from a DirectoryEntry onto a file through qdtbd.
 */
namespace przdo
{
    using System;
    using System.IO;

    internal static class FileHelper
    {
        public static string GetFullPath(Stream stream)
        {
            // Any stream other than a FileStream, including null, yields null.
            FileStream fileStream = stream as FileStream;
            if (fileStream != null)
            {
                string fileName = fileStream.Name;
                if (!string.IsNullOrEmpty(fileName))
                {
                    // A name beginning with '[' is treated as having no usable path, and null is
                    // returned.
                    if (fileName[0] != '[')
                    {
                        return FileHelper.GetFullPath(fileName);
                    }
                }
            }
            return null;
        }

        public static string GetFileName(Stream stream)
        {
            FileStream fileStream = stream as FileStream;
            if (fileStream != null)
            {
                string fileName = fileStream.Name;
                if (!string.IsNullOrEmpty(fileName))
                {
                    if (fileName[0] != '[')
                    {
                        // Same rules as GetFullPath(Stream): only a FileStream whose non-empty
                        // name does not start with '[' produces a result.
                        return FileHelper.GetFileName(fileName);
                    }
                }
            }

            return null;
        }

        public static string GetFileName(string fileName)
        {
            return Path.GetFileName(fileName);
        }

        /// <summary>
        /// Builds a follow-on name from path, which must not be null since its Length is read
        /// first.
        /// </summary>
        public static string GetNextFileName(string path)
        {
            if (path.Length > 3)
            {
                int rb = path.LastIndexOf('[');

                // Bracket case: for "report[3].txt", rb is 6, above 0 and below Length - 2 (11),
                // so rb moves to 7, the first character after '['.
                if (rb > 0 && rb < path.Length - 2)
                {
                    rb++;

                    int re = path.LastIndexOf(']');
                    int number;

                    // Here re is 8: it lies after rb, is followed by '.', and the text between,
                    // "3", must come back from roihn.ovskg as a non-negative number. A ']' before
                    // the last '[', nothing between the brackets, or anything but '.' after ']'
                    // falls through to the extension case.
                    if (re > rb
                        && (re == path.Length - 1 || path[re + 1] == '.')
                        && roihn.ovskg(
                            path.Substring(rb, re - rb),
                            out number)
                        && number >= 0)
                    {
                        // The pieces passed on are "report[", 4 and "].txt"; the bracket and
                        // everything after it stay as they were.
                        return roihn.dtqqj(
                            bg.ck(36329),
                            path.Substring(0, rb),
                            number + 1,
                            path.Substring(re));
                    }
                }
            }

            // Otherwise the last dot splits base from extension: "a.txt" hands "a" and ".txt" to
            // roihn.ozcij. A dot at index 0, as in ".cfg", or no dot at all keeps the name whole
            // and a fixed suffix is appended.
            int dot = path.LastIndexOf('.');

            if (dot > 0)
            {
                return roihn.ozcij(
                    bg.ck(36247),
                    path.Substring(0, dot),
                    path.Substring(dot));
            }
            else
            {
                return path + bg.ck(36253);
            }
        }

        public static string GetFullPath(string fileName)
        {
            try
            {
                return Path.GetFullPath(fileName);
            }
            catch (NotSupportedException)
            {
                // Only NotSupportedException from Path.GetFullPath becomes an ArgumentException;
                // other exceptions pass through.
                throw new ArgumentException(bg.ck(36225), bg.ck(22014));
            }
        }

        public static bool FileExists(string path)
        {
            return File.Exists(path);
        }

        public static bool DirectoryExists(string path)
        {
            return Directory.Exists(path);
        }

        public static void CreateDirectory(string dir)
        {
            Directory.CreateDirectory(dir);
        }

        // Open file for write. The file will be created or truncated to zero.
        public static FileStream Create(string fileName)
        {
            // FileMode.Create truncates an existing file; FileShare.Read still lets other handles
            // read it while this one is open.
            return FileHelper.Open(fileName,
                FileMode.Create,
                FileAccess.ReadWrite, FileShare.Read);
        }

        // Open file for read. The file must exist.
        public static FileStream OpenRead(string fileName)
        {
            return FileHelper.Open(fileName,
                FileMode.Open,
                FileAccess.Read, FileShare.Read);
        }

        public static FileStream OpenRead(string fileName, FileExceptionDelegate exceptionDelegate)
        {
            return FileHelper.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.Read, exceptionDelegate);
        }

        static Exception CreateIOException(string message, Exception innerException)
        {
            // Default delegate: a given inner exception is returned itself, so Open throws the
            // original; only without one is a new IOException carrying the message created.
            return (innerException != null) ? innerException : new IOException(message);
        }

        public static FileStream Create(string fileName, FileExceptionDelegate exceptionDelegate)
        {
            return FileHelper.Open(fileName, FileMode.Create, FileAccess.ReadWrite, FileShare.Read, exceptionDelegate);
        }

        public static FileStream Open(string fileName, FileMode fileMode, FileAccess access, FileShare share)
        {
            // No checks or translation here: any exception from the FileStream constructor reaches
            // the caller unchanged.
            return new FileStream(fileName, fileMode, access, share);
        }

        public static FileStream Open(string fileName, FileMode fileMode, FileAccess access, FileShare share, FileExceptionDelegate exceptionDelegate)
        {
            if (fileName == null)
                throw new ArgumentNullException(bg.ck(22014), bg.ck(32869));
            // A null delegate falls back to CreateIOException.
            FileExceptionDelegate edelegate = exceptionDelegate ?? new FileExceptionDelegate(FileHelper.CreateIOException);
            // An empty name skips the shape checks and is left to the FileStream constructor to
            // reject.
            if (fileName.Length > 0)
            {
                // A name equal to either of two fixed names, ending with the directory separator,
                // or ending with that separator plus one of the fixed names is refused before any
                // open attempt, with a null inner exception.
                if (!fileName.Equals(bg.ck(22393), StringComparison.OrdinalIgnoreCase)
                    && !fileName.Equals(bg.ck(21927), StringComparison.OrdinalIgnoreCase)
                    && !fileName.EndsWith(Path.DirectorySeparatorChar.ToString(), StringComparison.OrdinalIgnoreCase)
                    && !fileName.EndsWith(Path.DirectorySeparatorChar + bg.ck(22393), StringComparison.OrdinalIgnoreCase)
                    && !fileName.EndsWith(Path.DirectorySeparatorChar + bg.ck(21927), StringComparison.OrdinalIgnoreCase)
                    )
                {
                    // Where a distinct alternate separator exists, as '/' beside '\\' on Windows,
                    // the same three endings with it are refused too; with equal characters this
                    // would only repeat the checks above.
                    if (Path.DirectorySeparatorChar != Path.AltDirectorySeparatorChar)
                    {
                        if (fileName.EndsWith(Path.AltDirectorySeparatorChar.ToString(), StringComparison.OrdinalIgnoreCase)
                            || fileName.EndsWith(Path.AltDirectorySeparatorChar + bg.ck(22393), StringComparison.OrdinalIgnoreCase)
                            || fileName.EndsWith(Path.AltDirectorySeparatorChar + bg.ck(21927), StringComparison.OrdinalIgnoreCase)
                            )
                        {
                            throw edelegate(bg.ck(36286), null);
                        }
                    }
                }
                else
                {
                    throw edelegate(bg.ck(36286), null);
                }
            }
            try
            {
                return new FileStream(fileName, fileMode, access, share);
            }
            catch (DirectoryNotFoundException ex)
            {
                // After a failed open, an existing directory at that name gets the same message as
                // the shape rejection, anything else a not-found message; the caught exception is
                // passed as inner either way.
                if (Directory.Exists(fileName))
                {
                    throw edelegate(bg.ck(36286), ex);
                }
                else
                {
                    throw edelegate(bg.ck(35396), ex);
                }
            }
            catch (UnauthorizedAccessException ex)
            {
                // The same directory test separates a directory target from a genuine access
                // failure, choosing between the shape message and an access message.
                if (Directory.Exists(fileName))
                {
                    throw edelegate(bg.ck(36286), ex);
                }
                else
                {
                    throw edelegate(bg.ck(35336), ex);
                }
            }
        }

        public static Exception DirectoryNotFound(string message, params object[] args)
        {
            // These factories return the exception without throwing it; the text comes from
            // message and args through roihn.vqpak.
            return new DirectoryNotFoundException(roihn.vqpak(message, args));
        }

        public static Exception FileNotFound(string message, params object[] args)
        {
            return new FileNotFoundException(roihn.vqpak(message, args));
        }

        public static Exception IOError(string message, params object[] args)
        {
            return new IOException(roihn.vqpak(message, args));
        }

        public static Exception PathTooLong(string message, params object[] args)
        {
            return new PathTooLongException(roihn.vqpak(message, args));
        }

        public static void SetTimes(string fileName, DirectoryEntry entry, osjxd attributes)
        {
            // Zero flags return before qdtbd is created; once any of the three flags below is set,
            // entry must be non-null because its dates are read.
            if (attributes == 0)
                return;

            qdtbd ftb = new qdtbd(fileName);

            // Each flag is handled on its own, and a date the entry does not have is skipped
            // without affecting the others.
            if ((attributes & osjxd.sjgmm) != 0)
            {
                DateTime? dt = entry.LastWriteTime;
                if (dt.HasValue)
                    ftb.ztidt(dt.Value);
            }

            if ((attributes & osjxd.yqbrr) != 0)
            {
                DateTime? dt = entry.CreationTime;
                if (dt.HasValue)
                    ftb.xtcqv(dt.Value);
            }

            if ((attributes & osjxd.osztk) != 0)
            {
                DateTime? dt = entry.LastAccessTime;
                if (dt.HasValue)
                    ftb.hwzwm(dt.Value);
            }
        }
        /// <summary>
        /// Open throws whatever this returns; innerException is null for name-shape rejections and
        /// the caught exception after a failed open.
        /// </summary>
        public delegate Exception FileExceptionDelegate(string message, Exception innerException);
    }
}
