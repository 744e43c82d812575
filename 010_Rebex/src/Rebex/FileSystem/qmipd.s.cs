/*
 * Validates virtual paths and reads or changes the creation, last-access and last-write times of
 * the entries they name. Every public getter and setter goes through GetDateTime or SetDateTime,
 * which first run CheckPath and then ask the shared Provider, cast to cukxo, whether the path
 * exists (kkjze) and for its entry (tccpn). Getters return InitialTimeStamp for a missing path or
 * entry, while setters throw FileNotFoundException for a missing path. The Utc getters return the
 * value as read, and the local ones pass it through ToLocalTime. Setters convert the value with
 * ToUniversalTime, and the Utc setters forward to the local ones.
 */
using aymjo;
using System;
using System.IO;
using System.Runtime.CompilerServices;

namespace Rebex.FileSystem
{
    internal static class VirtualPathHelper
    {
        #region const

        /// <summary>
        /// Composite format string whose {0} placeholder receives the rejected path when
        /// ThrowPathNotSupported passes both to yvbhm.qjjot.
        /// </summary>
        public const string UnsupportedPathMessage = "The path '{0}' is not supported. Expected path in format: 'virtual_drive_name:/myDir_1/myDir_2/myDir_n/myFile.ext'.\r\nThe 'virtual_drive_name' part of the path can be obtained using the call: 'myVfsProvider.GetRootVDirectoryInfo().FullName'.";

        #endregion const

        #region Declarations

        /// <summary>
        /// Initial time stamp.
        /// </summary>
        public static readonly DateTime InitialTimeStamp = DateTime.FromFileTimeUtc(0);

        /// <summary>
        /// Read once during type initialization; all get and set calls share this instance and cast
        /// it to cukxo on each use.
        /// </summary>
        private static readonly ejbpv Provider = alxoj.upfep;

        #endregion Declarations

        #region Alias

        public static readonly qgalv Default = new qgalv();

        #endregion Alias

        #region Methods - fast paths check

        /// <summary>
        /// Checks if path is correct and throws exception if not.
        /// </summary>
        /// <param name="path">Virtual path.</param>
        /// <exception cref="ArgumentNullException"><paramref name="path"/> is a null reference.</exception>
        /// <exception cref="ArgumentException">
        /// - <paramref name="path"/> is an empty string ("")
        /// <br/> -or- <paramref name="path"/> contains only white spaces.
        /// <br/> -or- The path has an invalid format.
        /// </exception>
        /// <exception cref="NotSupportedException">The path is not recognized by the provider.</exception>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void CheckPath(string path)
        {
            // ThrowPathNull always throws, so the Trim call below never runs on a null path.
            if (path == null)
                ThrowPathNull();

            // Whitespace-only input counts as empty; for example, "   " trims to "" and raises
            // ArgumentException.
            if (path.Trim().Equals(string.Empty))
                ThrowPathEmpty();

            // The format check is left to hkvtd.sezaf; a false result becomes a
            // NotSupportedException that quotes the path.
            if (!hkvtd.sezaf(path))
                ThrowPathNotSupported(path);
        }

        #endregion Methods - fast paths check

        #region Methods - Get/Set DateTime

        /// <inheritdoc cref="IFileBase.GetCreationTime(string)"/>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static DateTime GetCreationTime(string path)
        {
            // The fallback InitialTimeStamp has Utc kind, so for a missing path this returns file
            // time zero shifted into the local time zone, not the raw constant.
            return GetDateTime(path, p => p.rmved.CreationTime).ToLocalTime();
        }

        /// <inheritdoc cref="IFileBase.GetCreationTimeUtc(string)"/>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static DateTime GetCreationTimeUtc(string path)
        {
            // No conversion here: the time is returned exactly as read from the entry, or
            // InitialTimeStamp.
            return GetDateTime(path, p => p.rmved.CreationTime);
        }

        /// <inheritdoc cref="IFileBase.GetLastAccessTime(string)"/>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static DateTime GetLastAccessTime(string path)
        {
            return GetDateTime(path, p => p.rmved.LastAccessTime).ToLocalTime();
        }

        /// <inheritdoc cref="IFileBase.GetLastAccessTimeUtc(string)"/>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static DateTime GetLastAccessTimeUtc(string path)
        {
            return GetDateTime(path, p => p.rmved.LastAccessTime);
        }

        /// <inheritdoc cref="IFileBase.GetLastWriteTime(string)"/>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static DateTime GetLastWriteTime(string path)
        {
            return GetDateTime(path, p => p.rmved.LastWriteTime).ToLocalTime();
        }

        /// <inheritdoc cref="IFileBase.GetLastWriteTimeUtc(string)"/>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static DateTime GetLastWriteTimeUtc(string path)
        {
            return GetDateTime(path, p => p.rmved.LastWriteTime);
        }

        /// <inheritdoc cref="IFileBase.SetCreationTime(string, DateTime)"/>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void SetCreationTime(string path, DateTime value)
        {
            // ToUniversalTime shifts a Local value by the local offset and treats an Unspecified
            // value as local. The result is built from rmved with the new creation time and handed
            // to yscct.
            SetDateTime(path, p => p.yscct(p.rmved.WithCreateTime(value.ToUniversalTime())));
        }

        /// <inheritdoc cref="IFileBase.SetCreationTimeUtc(string, DateTime)"/>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void SetCreationTimeUtc(string path, DateTime value)
        {
            // This forwards to the local setter, which gives the same result because
            // ToUniversalTime leaves Utc values unchanged. A value of Unspecified kind is first
            // marked as Utc so it is not shifted.
            SetCreationTime(path, value.Kind == DateTimeKind.Unspecified ? DateTime.SpecifyKind(value, DateTimeKind.Utc) : value);
        }

        /// <inheritdoc cref="IFileBase.SetLastAccessTime(string, DateTime)"/>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void SetLastAccessTime(string path, DateTime value)
        {
            SetDateTime(path, p => p.yscct(p.rmved.WithLastAccessTime(value.ToUniversalTime())));
        }

        /// <inheritdoc cref="IFileBase.SetLastAccessTimeUtc(string, DateTime)"/>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void SetLastAccessTimeUtc(string path, DateTime value)
        {
            // Same Unspecified-to-Utc tagging as SetCreationTimeUtc: an Unspecified 10:00 stays
            // 10:00 instead of being shifted as if it were local time.
            SetLastAccessTime(path, value.Kind == DateTimeKind.Unspecified ? DateTime.SpecifyKind(value, DateTimeKind.Utc) : value);
        }

        /// <inheritdoc cref="IFileBase.SetLastWriteTime(string, DateTime)"/>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void SetLastWriteTime(string path, DateTime value)
        {
            SetDateTime(path, p => p.yscct(p.rmved.WithLastWriteTime(value.ToUniversalTime())));
        }

        /// <inheritdoc cref="IFileBase.SetLastWriteTimeUtc(string, DateTime)"/>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void SetLastWriteTimeUtc(string path, DateTime value)
        {
            SetLastWriteTime(path, value.Kind == DateTimeKind.Unspecified ? DateTime.SpecifyKind(value, DateTimeKind.Utc) : value);
        }

        /// <summary>
        /// Gets source datetime.
        /// </summary>
        /// <param name="path">Virtual path.</param>
        /// <param name="func">Func that gets source datetime.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private static DateTime GetDateTime(string path, Func<ghsrh, DateTime> func)
        {
            // Validation comes first, so a null, blank or unsupported path throws instead of
            // quietly yielding InitialTimeStamp.
            CheckPath(path);

            // A path that does not exist is not an error for getters; it reads as
            // InitialTimeStamp.
            if (!((cukxo)Provider).kkjze((wqmsy)path))
                return InitialTimeStamp;

            var file = ((cukxo)Provider).tccpn((wqmsy)path);
            // An existing path whose entry lookup returns null is treated the same as a missing
            // path.
            if (file == null)
                return InitialTimeStamp;

            // The selector chooses which of the entry's rmved times is returned.
            return func(file);
        }

        /// <summary>
        /// Unlike GetDateTime, a missing path here is an error rather than a default value.
        /// </summary>
        private static void SetDateTime(string path, Action<ghsrh> action)
        {
            CheckPath(path);

            // The path is inserted into the message through yvbhm.qjjot.
            if (!((cukxo)Provider).kkjze((wqmsy)path))
                throw new FileNotFoundException(yvbhm.qjjot("Cannot find the file on the path '{0}'.", path));

            var file = ((cukxo)Provider).tccpn((wqmsy)path);

            // The action builds the updated times from the entry's rmved and passes them to the
            // entry's yscct.
            action(file);
        }

        #endregion Methods - Get/Set DateTime

        #region Methods - ThrowHelpers

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private static void ThrowPathEmpty()
        {
            // The one-string ArgumentException constructor takes a message, so "path" becomes the
            // message text here.
            throw new ArgumentException("path");
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private static void ThrowPathNull()
        {
            // The one-string ArgumentNullException constructor takes a parameter name, so this
            // reports the parameter "path".
            throw new ArgumentNullException("path");
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private static void ThrowPathNotSupported(string path)
        {
            // The message quotes the rejected path and the expected form, a drive name followed by
            // slash-separated folders.
            throw new NotSupportedException(yvbhm.qjjot(UnsupportedPathMessage, path));
        }

        #endregion Methods - ThrowHelpers
    }
}
