/*
 * Implements directory operations over the node store held in Storage. Paths become keys through
 * RN.MZ and are checked with TK or fetched with CK, which can throw MissingNodeException; the XN
 * directory nodes found this way are then queried, created, moved or removed. Every enumeration
 * funnels into EnumerateNames with a selector that picks subdirectories (PN), files (EN) or
 * entries whose FG is false (SG). The recursive variants build selectors that call themselves, and
 * the array methods just materialize those sequences. Timestamp members delegate to UUM, while the
 * security members and a few others throw.
 */
namespace Rebex.IO.FileSystem.IO
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Security.AccessControl;
    using System.Text.RegularExpressions;
    using Rebex.IO.FileSystem.Internal;
    using System.Diagnostics;

    internal static class VYM
    {
        /// <summary>
        /// CreateDirectoryNode skips this many leading segments from LN.IE before walking the path.
        /// </summary>
        private const int RootSegmentCount = 1;

        private static readonly IN Storage = SEM.KDE;

        /// <summary>
        /// An existing directory is returned rather than reported as an error. An existing node
        /// that is not an XN causes an IOException, and only a missing key leads to creation.
        /// </summary>
        public static WYM C(string path)
        {
            UUM.C(path);

            // look for existing dir
            XN directory = null;
            if (Storage.TK(RN.MZ(path)))
            {
                directory = Storage.CK(RN.MZ(path)) as XN;
                if (directory == null)
                {
                    throw new IOException();
                }
                return new WYM(directory);
            }

            // create new dir
            directory = CreateDirectoryNode(path);
            return new WYM(directory);
        }

        public static WYM C(string path, DirectorySecurity directorySecurity)
        {
            // the provided security descriptor is ignored
            return C(path);
        }

        /// <summary>
        /// The single-argument form requires the directory to be empty. In the two-argument form,
        /// recursive true turns that requirement off, so a non-empty directory is removed, while
        /// false keeps it.
        /// </summary>
        public static void J(string path)
        {
            DeleteDirectory(path, true);
        }

        public static void J(string path, bool recursive)
        {
            DeleteDirectory(path, !recursive);
        }

        public static IEnumerable<string> B(string path)
        {
            return B(path, "*");
        }

        public static IEnumerable<string> B(string path, string searchPattern)
        {
            return EnumerateNames(path, searchPattern, directory => directory.PN());
        }

        /// <summary>
        /// Results are bare names from MG, not paths, so equal names found at different depths each
        /// appear separately.
        /// </summary>
        public static IEnumerable<string> B(string path, string searchPattern, SearchOption searchOption)
        {
            if (searchOption == SearchOption.TopDirectoryOnly)
            {
                return B(path, searchPattern);
            }

            // enumerate all subdirectories
            Func<XN, IEnumerable<HN>> selector = null;
            selector = directory => directory.PN().Concat<HN>(directory.PN().SelectMany(selector));
            return EnumerateNames(path, searchPattern, selector);
        }

        public static IEnumerable<string> PE(string path)
        {
            return PE(path, "*");
        }

        public static IEnumerable<string> PE(string path, string searchPattern)
        {
            return EnumerateNames(path, searchPattern, directory => directory.EN());
        }

        public static IEnumerable<string> PE(string path, string searchPattern, SearchOption searchOption)
        {
            if (searchOption == SearchOption.TopDirectoryOnly)
            {
                return PE(path, searchPattern);
            }

            // enumerate all subdirectories
            Func<XN, IEnumerable<HN>> selector = null;
            // Files of this level come first, followed by the files found by recursing into each
            // subdirectory from PN.
            selector = directory => directory.EN().Concat<HN>(directory.PN().SelectMany(selector));
            return EnumerateNames(path, searchPattern, selector);
        }

        public static IEnumerable<string> EE(string path)
        {
            return EE(path, "*");
        }

        public static IEnumerable<string> EE(string path, string searchPattern)
        {
            return EnumerateNames(path, searchPattern, directory => directory.SG().Where(entry => !entry.FG));
        }

        public static IEnumerable<string> EE(string path, string searchPattern, SearchOption searchOption)
        {
            if (searchOption == SearchOption.TopDirectoryOnly)
            {
                return EE(path, searchPattern);
            }

            // enumerate all subdirectories
            Func<XN, IEnumerable<HN>> selector = null;
            // Only entries with FG false are returned, but recursion still descends into every
            // subdirectory from PN, including ones that were themselves filtered out.
            selector = directory => directory.SG().Where(entry => !entry.FG).Concat(directory.PN().SelectMany(selector));
            return EnumerateNames(path, searchPattern, selector);
        }

        /// <summary>
        /// Any exception from the lookup, such as a malformed path or a missing node, yields false
        /// instead of propagating; otherwise the node's HG decides.
        /// </summary>
        public static bool ZE(string path)
        {
            HN node;
            try
            {
                node = Storage.CK(RN.MZ(path));
            }
            catch (Exception)
            {
                return false;
            }

            return node.HG;
        }

        /// <summary>
        /// The timestamp getters and setters from here on only forward the path and time to the
        /// matching UUM member.
        /// </summary>
        public static DateTime GE(string path)
        {
            return UUM.J(path);
        }

        public static DateTime NE(string path)
        {
            return UUM.B(path);
        }

        public static DateTime ME(string path)
        {
            return UUM.PE(path);
        }

        public static DateTime YE(string path)
        {
            return UUM.EE(path);
        }

        public static DateTime UE(string path)
        {
            return UUM.ZE(path);
        }

        public static DateTime IE(string path)
        {
            return UUM.GE(path);
        }

        public static void HE(string path, DateTime time)
        {
            UUM.NE(path, time);
        }

        public static void XE(string path, DateTime time)
        {
            UUM.ME(path, time);
        }

        public static void FE(string path, DateTime time)
        {
            UUM.YE(path, time);
        }

        public static void KE(string path, DateTime time)
        {
            UUM.UE(path, time);
        }

        public static void SE(string path, DateTime time)
        {
            UUM.IE(path, time);
        }

        public static void QE(string path, DateTime time)
        {
            UUM.HE(path, time);
        }

        public static DirectorySecurity WE(string path)
        {
            throw new PlatformNotSupportedException();
        }

        public static DirectorySecurity WE(string path, AccessControlSections includeSections)
        {
            throw new PlatformNotSupportedException();
        }

        public static string AE()
        {
            throw new NotSupportedException();
        }

        public static string[] LE(string path)
        {
            return B(path).ToArray();
        }

        public static string[] LE(string path, string searchPattern)
        {
            return B(path, searchPattern).ToArray();
        }

        public static string[] LE(string path, string searchPattern, SearchOption searchOption)
        {
            return B(path, searchPattern, searchOption).ToArray();
        }

        /// <summary>
        /// Validates the path, then appends the LN.EE separator to the result of LN.QE.
        /// </summary>
        public static string OE(string path)
        {
            UUM.C(path);

            // return parent path 
            return LN.QE(path) + LN.EE;
        }

        public static string[] DE(string path)
        {
            return PE(path).ToArray();
        }

        public static string[] DE(string path, string searchPattern)
        {
            return PE(path, searchPattern).ToArray();
        }

        public static string[] DE(string path, string searchPattern, SearchOption searchOption)
        {
            return PE(path, searchPattern, searchOption).ToArray();
        }

        public static string[] CE(string path)
        {
            return EE(path).ToArray();
        }

        public static string[] CE(string path, string searchPattern)
        {
            return EE(path, searchPattern).ToArray();
        }

        public static string[] CE(string path, string searchPattern, SearchOption searchOption)
        {
            return EE(path, searchPattern, searchOption).ToArray();
        }

        /// <summary>
        /// Each entry from TMM.B() gets the LN.EE separator appended.
        /// </summary>
        public static string[] TE()
        {
            return TMM.B().Select(AppendSeparator).ToArray();
        }

        /// <summary>
        /// A node without a ParentNode gives null. The parent is cast to XN, so a parent of another
        /// node type would throw InvalidCastException instead of DirectoryNotFoundException.
        /// </summary>
        public static WYM VE(string path)
        {
            UUM.C(path);

            try
            {
                HN node = Storage.CK(RN.MZ(path));

                return node.ParentNode != null ? new WYM((XN)node.ParentNode) : null;
            }
            catch (MissingNodeException)
            {
                throw new DirectoryNotFoundException(path);
            }
        }

        /// <summary>
        /// Checks run in this order: identical names ignoring case, then an existing destination,
        /// then a missing source, then a missing target parent. The paths are compared as raw
        /// strings, so two spellings of the same location are not caught by the first check.
        /// </summary>
        public static void RE(string sourceDirName, string destDirName)
        {
            UUM.C(sourceDirName);
            UUM.C(destDirName);
            if (sourceDirName.Equals(destDirName, StringComparison.OrdinalIgnoreCase))
            {
                throw new IOException();
            }

            if (Storage.TK(RN.MZ(destDirName)))
            {
                throw new IOException();
            }

            if (!Storage.TK(RN.MZ(sourceDirName)))
            {
                throw new DirectoryNotFoundException();
            }

            var targetParentPath = LN.KE(destDirName);
            if (!Storage.TK(RN.MZ(targetParentPath)))
            {
                throw new DirectoryNotFoundException();
            }

            // The node is first moved under the target parent by OG and only then renamed.
            // Example: moving "a\x" to "b\X" renames nothing because the names differ only in
            // case, so the node keeps "x".
            try
            {
                var sourceNode = Storage.CK(RN.MZ(sourceDirName));
                HN movedNode = sourceNode.OG(Storage.CK(RN.MZ(targetParentPath)));
                string targetName = LN.SE(destDirName);
                if (!sourceNode.MG.Equals(targetName, StringComparison.OrdinalIgnoreCase))
                {
                    HN renamedNode = movedNode.LG(targetName);
                }
            }
            catch (FileSystemException ex)
            {
                Trace.WriteLine(ex);
                throw new IOException();
            }
        }

        public static void JE(string path, DirectorySecurity directorySecurity)
        {
            throw new PlatformNotSupportedException();
        }

        public static void BE(string path)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Starts from the node TMM.L gives for LN.QE(path). For each segment after the first, it
        /// reuses a child whose name matches ignoring case or creates one with LK, calling WG when
        /// RG reports false. The final segment is always created anew with LK and saved with WG,
        /// and the node from LK is returned rather than the one WG returns.
        /// </summary>
        private static XN CreateDirectoryNode(string path)
        {
            var parent = TMM.L(LN.QE(path)).VK();
            string name = LN.SE(path);
            foreach (string segment in LN.IE(path).Skip(RootSegmentCount))
            {
                XN child = parent.PN().FirstOrDefault(
                    existing => existing.MG.Equals(segment, StringComparison.OrdinalIgnoreCase))
                     ?? Storage.LK(segment, parent, new EN());
                parent = child;
                if (!parent.RG())
                {
                    parent.WG();
                }
            }

            XN directory = Storage.LK(name, parent, new EN());
            HN savedNode = directory.WG();
            return directory;
        }

        /// <summary>
        /// Because this is an iterator, nothing runs until the caller enumerates, so both the
        /// missing-directory case and the IOException for a non-directory only appear then. The
        /// array methods trigger them immediately through ToArray. A missing directory gives an
        /// empty sequence, not an error.
        /// </summary>
        private static IEnumerable<string> EnumerateNames(string path, string searchPattern, Func<XN, IEnumerable<HN>> selector)
        {
            // first, get the directory (do nothing when it does not exist)
            XN directory = null;
            try
            {
                directory = Storage.CK(RN.MZ(path)) as XN;
                if (directory == null)
                {
                    throw new IOException();
                }
            }
            catch (MissingNodeException)
            {
                yield break;
            }

            // return the names of its items
            foreach (var item in selector(directory))
            {
                // Null items from the selector are skipped, and a pattern of exactly "*" bypasses
                // the regex.
                if (item != null && (IsMatchAll(searchPattern) || MatchesPattern(item.MG, searchPattern)))
                {
                   yield return item.MG;
                }
            }
        }

        /// <summary>
        /// Only the literal "*" takes this shortcut; "*.*" goes through MatchesPattern and becomes
        /// "^.*\..*$", so a name with no dot such as "readme" does not match it.
        /// </summary>
        private static bool IsMatchAll(string searchPattern)
        {
            return "*".Equals(searchPattern, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Regex.Escape turns "*" into "\*" and "?" into "\?", which are then replaced with ".*"
        /// and ".". Example: "a?c*" becomes "^a.c.*$", which matches "ABCD" because case is
        /// ignored, but not "ac". Singleline lets "." also match a newline in a name.
        /// </summary>
        private static bool MatchesPattern(string name, string searchPattern)
        {
            string regex = "^" + Regex.Escape(searchPattern).Replace(@"\*", ".*").Replace(@"\?", ".") + "$";
            return Regex.IsMatch(name, regex, RegexOptions.IgnoreCase | RegexOptions.CultureInvariant | RegexOptions.Singleline);
        }

        /// <summary>
        /// A missing node becomes DirectoryNotFoundException, and a node that is not an XN becomes
        /// IOException.
        /// </summary>
        private static XN GetDirectoryNode(string path)
        {
            try
            {
                HN node = Storage.CK(RN.MZ(path));
                XN directory = node as XN;
                if (directory == null)
                {
                    throw new IOException();
                }

                return directory;
            }
            catch (MissingNodeException)
            {
                throw new DirectoryNotFoundException(path);
            }
        }

        /// <summary>
        /// The existence check comes before the fetch so a missing directory gives
        /// DirectoryNotFoundException. A node whose HG is false gives IOException. When emptiness
        /// is required, every SG entry counts, including those with FG set that EE would hide. The
        /// node is then removed with AG.
        /// </summary>
        private static void DeleteDirectory(string path, bool requireEmpty)
        {
            UUM.C(path);

            // check that the directory exists
            if (!Storage.TK(RN.MZ(path)))
            {
                throw new DirectoryNotFoundException(path);
            }

            // check that it is empty, when required
            var node = Storage.CK(RN.MZ(path));
            if (!node.HG || (requireEmpty && node.SG().Any()))
            {
                throw new IOException();
            }

            // remove it
            var removedNode = node.AG();
        }

        /// <summary>
        /// These helpers mirror the selectors and filters written inline above: PN, EN, SG filtered
        /// by FG, the LN.EE suffix and MG.
        /// </summary>
        private static IEnumerable<HN> GetSubdirectories(XN directory)
        {
            return directory.PN();
        }

        private static IEnumerable<HN> GetFiles(XN directory)
        {
            return directory.EN();
        }

        private static IEnumerable<HN> GetVisibleEntries(XN directory)
        {
            return directory.SG().Where(IsVisible);
        }

        private static bool IsVisible(HN node)
        {
            return !node.FG;
        }

        private static string AppendSeparator(string path)
        {
            return path + LN.EE;
        }

        private static string GetName(HN node)
        {
            return node.MG;
        }
    }
}
