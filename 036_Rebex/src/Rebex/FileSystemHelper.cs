// Moved out of Rebex/KB.cs (beside EnumCheck, whose checks are of another version of the enums), so that ZipArchive's
// file helper compiles on its own; LocalItem and the ItemDateTimes flags are the built ones (Rebex.IO.Tracking, 038).
using System;
using System.IO;

namespace Rebex
{
    /// <summary>
    /// Implementation of file system specific operations using file paths and classes in `System.IO` namespace.
    /// </summary>
    internal static class FileSystemHelper
    {
        #region Inspection

        public static string GetStreamFileName(Stream stream)
        {
            FileStream fileStream = stream as FileStream;
            if (fileStream != null)
            {
                string fileName = fileStream.Name;
                if (!string.IsNullOrEmpty (fileName))
                {
                    // A FileStream name starting with '[' is not treated as a real file path, so
                    // null is returned for it.
                    if (fileName [0] != '[')
                        return CorrectPath (fileName);
                }
            }
            return null;
        }

        /// <summary>
        /// Extracts item name without directory from a <see cref="FileStream"/>.
        /// </summary>
        public static string GetStreamFileNameWithoutDirectory(Stream stream)
        {
            FileStream fileStream = stream as FileStream;
            if (fileStream != null)
            {
                string fileName = fileStream.Name;
                if (!string.IsNullOrEmpty (fileName))
                {
                    if (fileName [0] != '[')
                        return GetFileName (fileName);
                }
            }
            return null;
        }
        #endregion

        #region Item paths/names

        public static string GetFileName(string path)
        {
            return Path.GetFileName (path);
        }

        /// <summary>
        /// Returns the absolute path for the specified path string.
        /// </summary>
        /// <param name="path">The file path string. </param>
        public static string CorrectPath(string path)
        {
            return Path.GetFullPath (path);
        }
        #endregion

        #region Operations
        public static bool IsItemExisting(string path)
        {
            return File.Exists (path);
        }

        public static bool IsDirectoryExisting(string path)
        {
            // Trailing separators are removed first; a path of only separators becomes the root.
            return Directory.Exists (CommonUtils.TrimTrailingBackslashes (path));
        }


        public static void CreateDirectory(string path)
        {
            DirectoryInfo directoryInfo = Directory.CreateDirectory (path);
        }

        /// <summary>
        /// Opens an existing file for reading using <see cref="FileShare.Read"/>.
        /// </summary>
        public static FileStream Open(string path)
        {
            return Open(path, FileMode.Open, FileAccess.Read, FileShare.Read);
        }

        /// <summary>
        /// Opens a file for read/write using <see cref="FileShare.Read"/>; if it is not existing, creates it.
        /// </summary>
        public static FileStream Create(string path)
        {
            return Open(path, FileMode.Create, FileAccess.ReadWrite, FileShare.Read);
        }

        /// <summary>
        /// Opens a file using explicitly specified parameters.
        /// </summary>
        public static FileStream Open(string path, FileMode fileMode, FileAccess fileAccess, FileShare shareMode)
        {
            return new NormalizedFileStream (path, fileMode, fileAccess, shareMode);
        }

        /// <summary>
        /// Opens a file for read/write using <see cref="FileShare.None"/>; if it is not existing, creates it.
        /// Report exceptions using specified exception factory.
        /// </summary>
        public static FileStream Create(string path, IOExceptionFactory exceptionBuilderDelegate)
        {
            return Open(path, FileMode.Create, FileAccess.ReadWrite, FileShare.None, exceptionBuilderDelegate);
        }

        public delegate Exception IOExceptionFactory(string message, Exception innerException);
        /// <summary>
        /// Opens a file using explicitly specified parameters.
        /// </summary>
        public static FileStream Open(string path, FileMode fileMode, FileAccess fileAccess, FileShare shareMode, IOExceptionFactory exceptionBuilderDelegate)
        {
            if (path == null)
                throw new ArgumentNullException (global::A.IOB.B(6800), global::A.IOB.B(6208));

            // These checks run before opening. A path equal to "." or "..", or ending in a
            // separator, "\." or "\..", names a directory, and the error is reported through the
            // caller's factory.
            if (path.Length > 0)
            {
                if (path.Equals (global::A.IOB.B(373), StringComparison.OrdinalIgnoreCase) 
                    || path.Equals (global::A.IOB.B(368), StringComparison.OrdinalIgnoreCase))
                    throw exceptionBuilderDelegate.Invoke (global::A.IOB.B(10103), null);
                if (path.EndsWith (System.IO.Path.DirectorySeparatorChar.ToString (), StringComparison.OrdinalIgnoreCase) 
                    || path.EndsWith (System.IO.Path.DirectorySeparatorChar + global::A.IOB.B(373), StringComparison.OrdinalIgnoreCase)
                    || path.EndsWith (System.IO.Path.DirectorySeparatorChar + global::A.IOB.B(368), StringComparison.OrdinalIgnoreCase))
                    throw exceptionBuilderDelegate.Invoke (global::A.IOB.B(10103), null);

                // The alternate separator is checked only where it differs from the primary one.
                if (System.IO.Path.DirectorySeparatorChar != System.IO.Path.AltDirectorySeparatorChar 
                    && (path.EndsWith (System.IO.Path.AltDirectorySeparatorChar.ToString (), StringComparison.OrdinalIgnoreCase) 
                    || path.EndsWith (System.IO.Path.AltDirectorySeparatorChar + global::A.IOB.B(373), StringComparison.OrdinalIgnoreCase)
                    || path.EndsWith (System.IO.Path.AltDirectorySeparatorChar + global::A.IOB.B(368), StringComparison.OrdinalIgnoreCase)))
                    throw exceptionBuilderDelegate.Invoke (global::A.IOB.B(10103), null);
            }

            FileStream stream;
            try
            {
                stream = new NormalizedFileStream (path, fileMode, fileAccess, shareMode);
            }
            catch (DirectoryNotFoundException innerException)
            {
                // Each failure to open is checked again with Directory.Exists. If the path is an
                // existing directory, the caller gets the directory message; otherwise a message
                // for the specific failure is used.
                if (Directory.Exists (path))
                    throw exceptionBuilderDelegate.Invoke (global::A.IOB.B(10103), innerException);
                else
                    throw exceptionBuilderDelegate.Invoke (global::A.IOB.B(10186), innerException);
            }
            catch (UnauthorizedAccessException innerException)
            {
                if (Directory.Exists (path))
                    throw exceptionBuilderDelegate.Invoke (global::A.IOB.B(10103), innerException);
                else
                    throw exceptionBuilderDelegate.Invoke (global::A.IOB.B(10322), innerException);
            }
            catch (IOException innerException)
            {
                // Other I/O errors on a path that is not a directory are rethrown unchanged.
                if (Directory.Exists (path))
                    throw exceptionBuilderDelegate.Invoke (global::A.IOB.B(10103), innerException);
                else 
                    throw;
            }
            return stream;
        }

        public static Exception CreateDirectoryException(string message, params object[] args)
        {
            return new DirectoryNotFoundException (string.Format (System.Globalization.CultureInfo.InvariantCulture, message, args));
        }

        public static Exception CreateIOException(string message, params object[] args)
        {
            return new IOException (string.Format (System.Globalization.CultureInfo.InvariantCulture, message, args));
        }
        #endregion

        #region Date/Time 
        public static void ApplyItemDateTimes(string path, Rebex.IO.FileSystemItem destinationItem, Rebex.IO.ItemDateTimes destinationItemDateTimes)
        {
            // Zero means no timestamps are wanted, and the local item is not even created.
            if (destinationItemDateTimes != (Rebex.IO.ItemDateTimes) 0)
            {
                Rebex.IO.Tracking.LocalItem item = new Rebex.IO.Tracking.LocalItem (path);
                // A timestamp is applied only when its mask bit is set and the source item has a
                // value for it.
                if (((destinationItemDateTimes & Rebex.IO.ItemDateTimes.CreationTime) != 0) && destinationItem.CreationTime != null)
                    item.SetCreationTime (destinationItem.CreationTime.Value);
                if (((destinationItemDateTimes & Rebex.IO.ItemDateTimes.LastWriteTime) != 0) && destinationItem.LastWriteTime != null)
                    item.SetLastWriteTime (destinationItem.LastWriteTime.Value);
                if (((destinationItemDateTimes & Rebex.IO.ItemDateTimes.LastAccessTime) != 0) && destinationItem.LastAccessTime != null)
                    item.SetLastAccessTime (destinationItem.LastAccessTime.Value);
            }
        }
        #endregion
    }
}
