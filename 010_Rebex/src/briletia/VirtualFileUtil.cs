/*
 * Static helpers that read and write the creation, last-access and last-write times of nodes at
 * paths in a virtual file system held in a static field. Each public getter or setter first
 * validates the path, then goes through GetTime or UpdateNode. Those check existence with kuzhr
 * and then fetch the node with roxqe. For a missing path, getters return DefaultFileTime and
 * setters throw FileNotFoundException. Setters store times as UTC, and the non-Utc getters convert
 * the stored value with ToLocalTime.
 */
using System;
using System.IO;

namespace briletia
{
    internal static class VirtualFileUtil
    {
        public const string NotSupportedPathMessage = "The path '{0}' is not supported. Expected path in format: 'virtual_drive_name:/myDir_1/myDir_2/myDir_n/myFile.ext'.\r\nThe 'virtual_drive_name' part of the path can be obtained using the call: 'myVfsProvider.GetRootVDirectoryInfo().FullName'.";

        /// <summary>
        /// The zero Windows file time with Kind Utc, returned by GetTime when the path has no node.
        /// </summary>
        public static readonly DateTime DefaultFileTime = DateTime.FromFileTimeUtc(0);

        private static readonly global::briletia.cbpht FileSystem = global::briletia.lxzwr.fvsyj;

        public static readonly global::briletia.ipcph DefaultInstance = new global::briletia.ipcph();

        /// <summary>
        /// Checks run in order: null gives ArgumentNullException, a whitespace-only value such as "
        /// " trims to empty and gives ArgumentException, and a value rejected by blwwl.cqeac gives
        /// NotSupportedException with the path in the message.
        /// </summary>
        public static void ValidatePath(string path)
        {
            while (path == null)
            {
                global::briletia.VirtualFileUtil.ThrowPathNull();
            }
            if (path.Trim().Equals(string.Empty))
            {
                global::briletia.VirtualFileUtil.ThrowPathEmpty();
            }
            if (!global::briletia.blwwl.cqeac(path))
            {
                global::briletia.VirtualFileUtil.ThrowPathNotSupported(path);
            }
        }

        /// <summary>
        /// The local getters also convert DefaultFileTime, so a missing path yields the zero file
        /// time shifted by the local offset, not the raw UTC value.
        /// </summary>
        public static DateTime GetCreationTime(string path) =>
            global::briletia.VirtualFileUtil.GetTime(path, (global::briletia.eylkk node) => node.bqzwt.ifqaq).ToLocalTime();

        public static DateTime GetCreationTimeUtc(string path) =>
            global::briletia.VirtualFileUtil.GetTime(path, (global::briletia.eylkk node) => node.bqzwt.ifqaq);

        public static DateTime GetLastAccessTime(string path) =>
            global::briletia.VirtualFileUtil.GetTime(path, (global::briletia.eylkk node) => node.bqzwt.vfwui).ToLocalTime();

        public static DateTime GetLastAccessTimeUtc(string path) =>
            global::briletia.VirtualFileUtil.GetTime(path, (global::briletia.eylkk node) => node.bqzwt.vfwui);

        public static DateTime GetLastWriteTime(string path) =>
            global::briletia.VirtualFileUtil.GetTime(path, (global::briletia.eylkk node) => node.bqzwt.pcyau).ToLocalTime();

        public static DateTime GetLastWriteTimeUtc(string path) =>
            global::briletia.VirtualFileUtil.GetTime(path, (global::briletia.eylkk node) => node.bqzwt.pcyau);

        /// <summary>
        /// The time is converted to UTC, passed to bqzwt.xyaaj, and whatever xyaaj returns is
        /// handed to node.vycac to store on the node.
        /// </summary>
        public static void SetCreationTime(string path, DateTime time) =>
            global::briletia.VirtualFileUtil.UpdateNode(path, (global::briletia.eylkk node) => node.vycac(node.bqzwt.xyaaj(time.ToUniversalTime())));

        /// <summary>
        /// An Unspecified time is relabelled as UTC so the ToUniversalTime call in SetCreationTime
        /// leaves it unchanged; otherwise 12:00 Unspecified would be read as local and shifted by
        /// the offset, and a Local value is still converted.
        /// </summary>
        public static void SetCreationTimeUtc(string path, DateTime time) =>
            global::briletia.VirtualFileUtil.SetCreationTime(path, time.Kind == DateTimeKind.Unspecified ? DateTime.SpecifyKind(time, DateTimeKind.Utc) : time);

        public static void SetLastAccessTime(string path, DateTime time) =>
            global::briletia.VirtualFileUtil.UpdateNode(path, (global::briletia.eylkk node) => node.vycac(node.bqzwt.pihky(time.ToUniversalTime())));

        public static void SetLastAccessTimeUtc(string path, DateTime time) =>
            global::briletia.VirtualFileUtil.SetLastAccessTime(path, time.Kind == DateTimeKind.Unspecified ? DateTime.SpecifyKind(time, DateTimeKind.Utc) : time);

        public static void SetLastWriteTime(string path, DateTime time) =>
            global::briletia.VirtualFileUtil.UpdateNode(path, (global::briletia.eylkk node) => node.vycac(node.bqzwt.qcyvt(time.ToUniversalTime())));

        public static void SetLastWriteTimeUtc(string path, DateTime time) =>
            global::briletia.VirtualFileUtil.SetLastWriteTime(path, time.Kind == DateTimeKind.Unspecified ? DateTime.SpecifyKind(time, DateTimeKind.Utc) : time);

        /// <summary>
        /// The selector picks one time field from the node's bqzwt, so all three getters share the
        /// validation and fallback logic here.
        /// </summary>
        private static DateTime GetTime(string path, Func<global::briletia.eylkk, DateTime> selector)
        {
            global::briletia.VirtualFileUtil.ValidatePath(path);
            if (!global::briletia.VirtualFileUtil.FileSystem.kuzhr(path))
            {
                return global::briletia.VirtualFileUtil.DefaultFileTime;
            }
            global::briletia.eylkk node = global::briletia.VirtualFileUtil.FileSystem.roxqe(path);
            if (node != null)
            {
                return selector(node);
            }
            return global::briletia.VirtualFileUtil.DefaultFileTime;
        }

        /// <summary>
        /// Unlike GetTime, a missing path is an error here, because a setter has no sensible
        /// default to fall back on.
        /// </summary>
        private static void UpdateNode(string path, Action<global::briletia.eylkk> update)
        {
            global::briletia.VirtualFileUtil.ValidatePath(path);
            while (!global::briletia.VirtualFileUtil.FileSystem.kuzhr(path))
            {
                throw new FileNotFoundException(global::briletia.abihk.qarlp(global::k.z(19246), path));
            }
            global::briletia.eylkk node = global::briletia.VirtualFileUtil.FileSystem.roxqe(path);
            update(node);
        }

        /// <summary>
        /// The throw helpers never return, so ValidatePath stops at the first failing check.
        /// </summary>
        private static void ThrowPathEmpty()
        {
            throw new ArgumentException(global::k.z(19222));
        }

        private static void ThrowPathNull()
        {
            throw new ArgumentNullException(global::k.z(19222));
        }

        private static void ThrowPathNotSupported(string path)
        {
            // The path is formatted into the message via abihk.qarlp, so the exception names the
            // rejected value.
            throw new NotSupportedException(global::briletia.abihk.qarlp(global::k.z(19227), path));
        }
    }
}
