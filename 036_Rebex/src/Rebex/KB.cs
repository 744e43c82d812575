using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace Rebex
{
    internal class EnumeratorHelper
    {
        #region Helper mixing non-generic and generic enumerators

        class GenericEnumeratorFromNonGeneric<T0> : IEnumerator <T0>
        #region class body

        {
            private readonly IEnumerator enumerator;

            public GenericEnumeratorFromNonGeneric(IEnumerator enumerator)
            {
                this.enumerator = enumerator;
            }
            #region Public interface IEnumerator

            public T0 Current
            {
                get { return (T0) this.enumerator.Current; }
            }

            public void Dispose()
            {}

            object IEnumerator.Current
            {
                get { return this.enumerator.Current; }
            }

            public bool MoveNext()
            {
                return this.enumerator.MoveNext();
            }

            public void Reset()
            {
                this.enumerator.Reset();
            }
            #endregion
        }

        #endregion
        /// <summary>
        /// Returns generic-compatible enumerator from a non-generic one.
        /// It might not work if the underlying enumerator is not type safe.
        /// </summary>
        public static IEnumerator<T> Generity<T>(IEnumerator enumerator)
        {
            return new GenericEnumeratorFromNonGeneric<T>(enumerator);
        }

        /// <summary>
        /// Returns generic-compatible enumerable from a non-generic one.
        /// It might not work as expected if the underlying enumerator is returned multiple times or is not type safe.
        /// </summary>
        public static IEnumerable <T> Generity<T> (IEnumerable enumerable)
        {
            foreach (object item in enumerable)
            {
                yield return ((T) item);
            }
        }
        #endregion
    }

    #region enums
    /// <summary>
    /// Each Check accepts only the defined members and throws for any other value cast into the
    /// enum.
    /// </summary>
    static class EnumCheck
    {
        #region Enum check

        public static void Check(TimeComparisonGranularity granularity, string paramName)
        {
            switch (granularity)
            {
                case TimeComparisonGranularity.Strict:
                case TimeComparisonGranularity.Minute:
                case TimeComparisonGranularity.OddEvenSecondHalf:
                case TimeComparisonGranularity.Date:
                    return;
                default:
                    throw YKB.PC (paramName, granularity, global::A.IOB.B(385));
            }
        }

        public static void Check(Rebex.IO.TraversalMode value, string paramName)
        {
            switch (value)
            {
                case Rebex.IO.TraversalMode.PreOrder:
                case Rebex.IO.TraversalMode.PreOrderSafe:
                case Rebex.IO.TraversalMode.PostOrder:
                case Rebex.IO.TraversalMode.PostOrderStream:
                    return;
                default:
                    throw YKB.PC (paramName, value, global::A.IOB.B(385));
            }
        }

        public static void Check(Rebex.IO.TransferMethod value, string paramName)
        {
            switch (value)
            {
                case Rebex.IO.TransferMethod.Copy:
                case Rebex.IO.TransferMethod.Move:
                    return;

                default:
                    throw YKB.PC (paramName, value, global::A.IOB.B(385));
            }
        }

        public static void Check(Rebex.IO.ActionOnExistingFiles value, string paramName)
        {
            switch (value)
            {
                case Rebex.IO.ActionOnExistingFiles.ThrowException:
                case Rebex.IO.ActionOnExistingFiles.OverwriteIfDifferent:
                case Rebex.IO.ActionOnExistingFiles.OverwriteIfNewer:
                case Rebex.IO.ActionOnExistingFiles.OverwriteIfOlder:
                case Rebex.IO.ActionOnExistingFiles.Overwrite:
                case Rebex.IO.ActionOnExistingFiles.Ignore:
                case Rebex.IO.ActionOnExistingFiles.Rename:
                    return;
                default:
                    throw YKB.PC (paramName, value, global::A.IOB.B(385));
            }
        }

         public static void Check(Rebex.IO.LinkProcessingMode value, string paramName)
        {
             switch (value)
            {
                case Rebex.IO.LinkProcessingMode.Copy:
                case Rebex.IO.LinkProcessingMode.Skip:
                case Rebex.IO.LinkProcessingMode.LinkCopyForCompatibilityOnly:
                    return;
                default:
                    throw YKB.PC (paramName, value, global::A.IOB.B(385));
            }
        }

        public static void Check(Rebex.IO.MoveMode value, string paramName)
        {
            switch (value)
            {
                case Rebex.IO.MoveMode.Rename:
                case Rebex.IO.MoveMode.CopyDelete:
                    return;
                default:
                    throw YKB.PC (paramName, value, global::A.IOB.B(385));
            }
        }

        public static void Check(Rebex.IO.ItemDateTimes value, string paramName)
        {
            // Only the lowest three flag bits are allowed; any combination of them, including 0,
            // passes.
            if (((int) value & ~0x7) != 0)
                    throw YKB.PC (paramName, value, global::A.IOB.B(385));
        }
        #endregion

    }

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
                Rebex.IO.LocalItem item = new Rebex.IO.LocalItem (path);
                // A timestamp is applied only when its mask bit is set and the source item has a
                // value for it.
                if (((destinationItemDateTimes & Rebex.IO.ItemDateTimes.CreationTimeMask) != 0) && destinationItem.CreationTime != null)
                    item.SetCreationTime (destinationItem.CreationTime.Value);
                if (((destinationItemDateTimes & Rebex.IO.ItemDateTimes.LastWriteTimeMask) != 0) && destinationItem.LastWriteTime != null)
                    item.SetLastWriteTime (destinationItem.LastWriteTime.Value);
                if (((destinationItemDateTimes & Rebex.IO.ItemDateTimes.LastAccessTimeMask) != 0) && destinationItem.LastAccessTime != null)
                    item.SetLastAccessTime (destinationItem.LastAccessTime.Value);
            }
        }
        #endregion
    }
    #endregion
}
