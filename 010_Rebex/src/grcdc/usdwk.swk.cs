/*
 * Reads and writes the creation, last-access and last-write times of entries in one file-system
 * object held in a static field. Each public getter or setter passes a lambda to GetTime or
 * SetTime, which first run ValidatePath and then look the entry up by path. Getters return
 * MinFileTime when the path is absent or yields no entry, while setters throw
 * FileNotFoundException. Local variants convert with ToLocalTime on read, and every setter
 * converts to UTC before storing.
 */
namespace grcdc
{
    using System;
    using System.IO;

    internal static class VirtualFileTimes
    {
        public const string UnsupportedPathMessage = "The path '{0}' is not supported. Expected path in format: 'virtual_drive_name:/myDir_1/myDir_2/myDir_n/myFile.ext'.\r\nThe 'virtual_drive_name' part of the path can be obtained using the call: 'myVfsProvider.GetRootVDirectoryInfo().FullName'.";

        /// <summary>
        /// Set to the FILETIME zero instant with Kind Utc, so the local getters convert this
        /// fallback value too.
        /// </summary>
        public static readonly DateTime MinFileTime;

        /// <summary>
        /// Captured once in the static constructor; GetTime and SetTime use this one instance for
        /// every lookup and update.
        /// </summary>
        private static readonly ecrjh fileSystem;

        public static readonly egrue SharedInstance;

        static VirtualFileTimes()
        {
            VirtualFileTimes.MinFileTime = DateTime.FromFileTimeUtc(0L);
            VirtualFileTimes.fileSystem = oxsqv.rpkjd;
            VirtualFileTimes.SharedInstance = new egrue();
        }

        /// <summary>
        /// The throw helpers never return, so the null check keeps Trim from running on null, and a
        /// whitespace-only path counts as empty.
        /// </summary>
        public static void ValidatePath(string path)
        {
            if (path == null)
            {
                ThrowPathNull();
            }

            if (path.Trim().Equals(string.Empty))
            {
                ThrowPathEmpty();
            }

            // Any path that tpxuw.cnvwx rejects ends in a NotSupportedException whose message
            // carries the path.
            if (!tpxuw.cnvwx(path))
            {
                ThrowPathNotSupported(path);
            }
        }

        public static DateTime GetCreationTime(string path)
        {
            // ToLocalTime shifts a Utc value into the machine's time zone, and each local getter
            // follows this same pattern.
            return VirtualFileTimes.GetTime(path, entry => entry.xynoo.wojzt).ToLocalTime();
        }

        public static DateTime GetCreationTimeUtc(string path)
        {
            return VirtualFileTimes.GetTime(path, entry => entry.xynoo.wojzt);
        }

        public static DateTime GetLastAccessTime(string path)
        {
            return VirtualFileTimes.GetTime(path, entry => entry.xynoo.ffidw).ToLocalTime();
        }

        public static DateTime GetLastAccessTimeUtc(string path)
        {
            return VirtualFileTimes.GetTime(path, entry => entry.xynoo.ffidw);
        }

        public static DateTime GetLastWriteTime(string path)
        {
            return VirtualFileTimes.GetTime(path, entry => entry.xynoo.hwwul).ToLocalTime();
        }

        public static DateTime GetLastWriteTimeUtc(string path)
        {
            return VirtualFileTimes.GetTime(path, entry => entry.xynoo.hwwul);
        }

        public static void SetCreationTime(string path, DateTime time)
        {
            // The time is converted to UTC, dkgis builds the new value from the entry's xynoo, and
            // the result is passed to the entry's aewrv.
            VirtualFileTimes.SetTime(path, entry => entry.aewrv(entry.xynoo.dkgis(time.ToUniversalTime())));
        }

        /// <summary>
        /// An Unspecified time is stamped as UTC so that ToUniversalTime in SetCreationTime leaves
        /// it unchanged. Otherwise it would be read as local, so 10:00 in a UTC+2 zone would be
        /// stored as 08:00.
        /// </summary>
        public static void SetCreationTimeUtc(string path, DateTime time)
        {
            VirtualFileTimes.SetCreationTime(path, time.Kind == DateTimeKind.Unspecified ? DateTime.SpecifyKind(time, DateTimeKind.Utc) : time);
        }

        public static void SetLastAccessTime(string path, DateTime time)
        {
            VirtualFileTimes.SetTime(path, entry => entry.aewrv(entry.xynoo.eafrp(time.ToUniversalTime())));
        }

        public static void SetLastAccessTimeUtc(string path, DateTime time)
        {
            VirtualFileTimes.SetLastAccessTime(path, time.Kind == DateTimeKind.Unspecified ? DateTime.SpecifyKind(time, DateTimeKind.Utc) : time);
        }

        public static void SetLastWriteTime(string path, DateTime time)
        {
            VirtualFileTimes.SetTime(path, entry => entry.aewrv(entry.xynoo.abpyp(time.ToUniversalTime())));
        }

        public static void SetLastWriteTimeUtc(string path, DateTime time)
        {
            VirtualFileTimes.SetLastWriteTime(path, time.Kind == DateTimeKind.Unspecified ? DateTime.SpecifyKind(time, DateTimeKind.Utc) : time);
        }

        /// <summary>
        /// A missing path never throws here: both a failed fqrhg check and a null xtlog result give
        /// MinFileTime, and only an existing entry reaches the selector.
        /// </summary>
        private static DateTime GetTime(string path, Func<xtecu, DateTime> selector)
        {
            VirtualFileTimes.ValidatePath(path);
            if (!VirtualFileTimes.fileSystem.fqrhg((figwy)path))
            {
                return VirtualFileTimes.MinFileTime;
            }

            xtecu entry = VirtualFileTimes.fileSystem.xtlog((figwy)path);
            if (entry != null)
            {
                return selector(entry);
            }

            return VirtualFileTimes.MinFileTime;
        }

        /// <summary>
        /// Unlike GetTime, a path that fails fqrhg raises FileNotFoundException, so a write to an
        /// absent entry fails instead of being ignored.
        /// </summary>
        private static void SetTime(string path, Action<xtecu> update)
        {
            VirtualFileTimes.ValidatePath(path);
            if (!VirtualFileTimes.fileSystem.fqrhg((figwy)path))
            {
                throw new FileNotFoundException(xtexa.pygjj(global::k.z(7572), path));
            }

            xtecu entry = VirtualFileTimes.fileSystem.xtlog((figwy)path);
            update(entry);
        }

        private static void ThrowPathEmpty()
        {
            // Uses the same message key as ThrowPathNull, so only the exception type tells a blank
            // path from a null one.
            throw new ArgumentException(global::k.z(7628));
        }

        private static void ThrowPathNull()
        {
            throw new ArgumentNullException(global::k.z(7628));
        }

        private static void ThrowPathNotSupported(string path)
        {
            throw new NotSupportedException(xtexa.pygjj(global::k.z(7623), path));
        }
    }
}
