using System;

namespace hqclv
{
    /// <summary>
    /// Gets and sets the times of a file or directory specified by its path.
    /// </summary>
    internal static class zbuvt
    {
        /// <summary>
        /// Represents Windows NT time base .
        /// </summary>
        public static readonly DateTime bniif = DateTime.FromFileTimeUtc(0);

        /// <summary>
        /// Every lookup and change here goes through this one shared file system instance.
        /// </summary>
        private static readonly qtvda fileSystem = eyvbw.ltups;

        /// <summary>
        /// Checks the path argument whether it is not null or empty.
        /// </summary>
        /// <param name="path">Path Argument to check.</param>
        public static void nmmcz(string path)
        {
            if (path == null)
            {
                throw new ArgumentNullException("path");
            }
            // Whitespace-only paths are rejected like empty ones.
            if (path.Trim().Equals(string.Empty))
            {
                throw new ArgumentException("path");
            }
        }

        /// <summary>
        /// Gets the creation <see cref="DateTime"/> of the specified in <paramref name="path"/>.
        /// </summary>
        public static DateTime waaqa(string path)
        {
             // Stored times are UTC; the local versions convert on the way out.
             return GetDateTime(path, (node) => node.uzjmy.CreationTime).ToLocalTime();
        }

        /// <summary>
        /// Gets the creation a <see cref="DateTime"/> of the specified in <paramref name="path"/>, in coordinated universal time (UTC) format.
        /// </summary>
        public static DateTime wlnin(string path)
        {
            return zbuvt.GetDateTime(path, (node) => node.uzjmy.CreationTime);
        }

        /// <summary>
        /// Gets the a <see cref="DateTime"/> the specified <paramref name="path"/> was last accessed.
        /// </summary>
        public static DateTime ksxir(string path)
        {
            return zbuvt.GetDateTime(path, (node) => node.uzjmy.LastAccessTime).ToLocalTime();
        }

        /// <summary>
        /// Gets the a <see cref="DateTime"/> the specified <paramref name="path"/> was last accessed, in coordinated universal time (UTC) format.
        /// </summary>
        public static DateTime jvboz(string path)
        {
            return zbuvt.GetDateTime(path, (node) => node.uzjmy.LastAccessTime);
        }

        /// <summary>
        /// Gets the a <see cref="DateTime"/> the specified <paramref name="path"/> was last written to.
        /// </summary>
        public static DateTime cpipf(string path)
        {
            return zbuvt.GetDateTime(path, (node) => node.uzjmy.LastWriteTime).ToLocalTime();
        }

        /// <summary>
        /// Gets the a <see cref="DateTime"/> the specified <paramref name="path"/> was last written to, in coordinated universal time (UTC) format.
        /// </summary>
        public static DateTime ooxbd(string path)
        {
            return zbuvt.GetDateTime(path, (node) => node.uzjmy.LastWriteTime);
        }

        /// <summary>
        /// Sets the date and time, in local time, the file or directory was created.
        /// </summary>
        public static void anbdt(string path, DateTime creationTime)
        {
            // Local input is turned into UTC before storing, so the local getter returns the same
            // instant.
            zbuvt.WriteTime(path, (node) => node.oepcs(node.uzjmy.WithCreateTime(creationTime.ToUniversalTime())));
        }

        /// <summary>
        /// Sets the date and time, in local time, the file or directory was created.
        /// </summary>
        public static void vzhhr(string path, DateTime createdTime)
        {
            zbuvt.anbdt(path, createdTime);
        }

        /// <summary>
        /// Sets the date and time, in local time, the file or directory was last accessed.
        /// </summary>
        public static void vvdvr(string path, DateTime lastAccessTime)
        {
            zbuvt.WriteTime(path, (node) => node.oepcs(node.uzjmy.WithLastAccessTime(lastAccessTime.ToUniversalTime())));
        }

        /// <summary>
        /// Sets the date and time, in local time, the file or directory was last accessed.
        /// </summary>
        public static void sgxeo(string path, DateTime accessTime)
        {
            zbuvt.vvdvr(path, accessTime);
        }

        /// <summary>
        /// Sets the date and time, in local time, when the file or directory was last written to.
        /// </summary>
        public static void slxcw(string path, DateTime lastWriteTime)
        {
            zbuvt.WriteTime(path, (node) => node.oepcs(node.uzjmy.WithLastWriteTime(lastWriteTime.ToUniversalTime())));
        }

        /// <summary>
        /// Sets the date and time, in local time, when the file or directory was last written to.
        /// </summary>
        public static void grklm(string path, DateTime modifiedTime)
        {
            zbuvt.slxcw(path, modifiedTime);
        }

        private static DateTime GetDateTime(string path, Func<rnfrv, DateTime> getter)
        {
            zbuvt.nmmcz(path);
            // A missing path returns the zero file-time base (1601-01-01 UTC) rather than
            // throwing; local getters shift that value as well.
            if (!zbuvt.fileSystem.hdnqr(path)) { return zbuvt.bniif; }
            rnfrv fsNode;
            if ((fsNode = zbuvt.fileSystem.wnbbd(path)) != null)
            {
                return getter(fsNode);
            }
            return zbuvt.bniif;
        }

        private static void WriteTime(string path, Action<rnfrv> setter)
        {
            zbuvt.nmmcz(path);
            // Unlike the getters, setters throw when the path does not exist.
            if (!zbuvt.fileSystem.hdnqr(path))
            {
                throw new System.IO.FileNotFoundException();
            }
            // Assumes a node is found once the path exists; a null here would reach the setter.
            rnfrv node = zbuvt.fileSystem.wnbbd(path);
            setter(node);
        }
    }
}
