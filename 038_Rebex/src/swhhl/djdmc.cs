/*
 * Handles node paths of the form volume:/name/name, where '/' separates names and ':' ends the
 * volume name. It splits paths into names, takes the parent, name, volume or extension, joins
 * parts, resolves paths against a root, validates node names, filters by wildcard masks and
 * converts paths to and from UTF-8 streams. One process-wide switch (xrlvx) chooses between strict
 * and backslash-tolerant path regexes. The same switch changes which characters node names may
 * hold and whether ujthg rewrites backslashes. Lookups that find no parent, name or volume return
 * the dsfvr marker instead of null.
 */
namespace swhhl
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Text;
    using System.Text.RegularExpressions;

    [nrxir]
    internal static class djdmc
    {
        public const string zurln = ".";
        public const string asbmh = "..";
        public const string oigmy = ":";
        public const char xxncg = '\\';
        public const char cohij = ':';
        /// <summary>
        /// Returned by ekieo, qdldn, nneqk and phpsy in place of a path or name when none can be
        /// taken from the input, so callers compare against this marker rather than checking for
        /// null.
        /// </summary>
        public const string dsfvr = "*______EOF______*";
        public const string fyqds = "*";
        /// <summary>
        /// Characters banned in node names while backslashes are not allowed; rskco is the same set
        /// without the backslash, and gjtlt picks between them.
        /// </summary>
        public static readonly char[] neaiw;
        public static readonly char[] rskco;
        private const int NotFoundIndex = -1;
        private const int VolumeRootSuffixLength = 2;
        /// <summary>
        /// An absolute path is a volume name with no slash, backslash, colon, CR, LF, '*' or '?',
        /// then ':/', then single allowed characters each optionally followed by '/'. So "vol:/a/b"
        /// matches, but "vol:/a//b" and a bare "vol:" do not. The lenient forms (mdyeu, yqrzu) also
        /// admit backslash inside names but never in the volume name.
        /// </summary>
        public const string wkgvc = "^[^\\/\\\\:\\n\\r\\*\\?]+:\\/(?:[^\\/\\\\:\\n\\r\\*\\?]\\/?)*$";
        public const string mdyeu = "^[^\\/\\\\:\\n\\r\\*\\?]+:\\/(?:[^\\/:\\n\\r\\*\\?]\\/?)*$";
        /// <summary>
        /// Relative forms drop the volume and allow one optional leading '/', so "/a/b" and "a/b/"
        /// match.
        /// </summary>
        public const string flsff = "^\\/?(?:[^\\/\\\\:\\n\\r\\*\\?]\\/?)*$";
        public const string yqrzu = "^\\/?(?:[^\\/:\\n\\r\\*\\?]\\/?)*$";
        private const string RegexEndAnchor = "$";
        private const string RegexStartAnchor = "^";
        private const int SeparatorLength = 1;
        private const int LastCharOffset = 1;
        public static readonly string imrdg;
        private static readonly string escapedQuestionMark;
        private static readonly string escapedAsterisk;
        /// <summary>
        /// The strict regexes are built once in the static constructor. The lenient pair stays null
        /// until xrlvx is first set to true, and absolutePathRegex and relativePathRegex point at
        /// whichever pair is current.
        /// </summary>
        private static readonly Regex strictAbsolutePathRegex;
        private static readonly Regex strictRelativePathRegex;
        private static Regex lenientAbsolutePathRegex;
        private static Regex lenientRelativePathRegex;
        private static Regex absolutePathRegex;
        private static Regex relativePathRegex;
        private static bool backslashAllowed;

        static djdmc()
        {
            char[] chArray1 = new char[3];
            chArray1[0] = '/';
            chArray1[1] = ':';
            chArray1[2] = '\\';
            neaiw = chArray1;
            char[] chArray2 = new char[2];
            chArray2[0] = '/';
            chArray2[1] = ':';
            rskco = chArray2;
            // ":/", the text that separates a volume name from the rest of an absolute path.
            imrdg = $"{':'}{'/'}";
            escapedQuestionMark = Regex.Escape("?");
            escapedAsterisk = Regex.Escape("*");
            // Strict mode is the starting state, so backslashes are rejected until xrlvx is set.
            strictAbsolutePathRegex = CreatePathRegex("^[^\\/\\\\:\\n\\r\\*\\?]+:\\/(?:[^\\/\\\\:\\n\\r\\*\\?]\\/?)*$");
            strictRelativePathRegex = CreatePathRegex("^\\/?(?:[^\\/\\\\:\\n\\r\\*\\?]\\/?)*$");
            backslashAllowed = false;
            absolutePathRegex = strictAbsolutePathRegex;
            relativePathRegex = strictRelativePathRegex;
        }

        /// <summary>
        /// Switching to true builds the lenient regexes once and reuses them after that. Every
        /// switch swaps both current regexes and the flag under one lock on the strict regex
        /// object, which is never null and never replaced.
        /// </summary>
        public static bool xrlvx
        {
            get
            {
                lock (strictAbsolutePathRegex)
                {
                    return backslashAllowed;
                }
            }
            set
            {
                lock (strictAbsolutePathRegex)
                {
                    if (value)
                    {
                        if (lenientAbsolutePathRegex == null)
                        {
                            lenientAbsolutePathRegex = CreatePathRegex(mdyeu);
                            lenientRelativePathRegex = CreatePathRegex(yqrzu);
                        }
                        absolutePathRegex = lenientAbsolutePathRegex;
                        relativePathRegex = lenientRelativePathRegex;
                    }
                    else
                    {
                        absolutePathRegex = strictAbsolutePathRegex;
                        relativePathRegex = strictRelativePathRegex;
                    }
                    backslashAllowed = value;
                }
            }
        }

        /// <summary>
        /// With backslashes disallowed this returns '/', ':' and '\\'; with them allowed only '/'
        /// and ':'. xovpt uses this set.
        /// </summary>
        public static char[] gjtlt
        {
            get
            {
                if (!xrlvx)
                {
                    return neaiw;
                }
                return rskco;
            }
        }

        public static bool xvrbn(string path) => 
            relativePathRegex.IsMatch(path);

        public static bool haefd(string path) => 
            absolutePathRegex.IsMatch(path);

        /// <summary>
        /// Appends '/', splits and drops the last two pieces, so "vol:/a/b" becomes "vol:/a/b/",
        /// then {"vol:","a","b",""}, and yields "vol:" and "a": the volume and ancestor names
        /// without the last name. Because this is an iterator, even the null check runs only when
        /// enumeration starts.
        /// </summary>
        public static IEnumerable<string> fwrlt(string absolutePath)
        {
            if (absolutePath == null)
            {
                throw new ArgumentNullException("absolutePath");
            }
            absolutePath = mfixr(absolutePath);
            string[] segments = absolutePath.Split(new char[] { '/' });
            for (int i = 0; i < (segments.Length - 2); i++)
            {
                yield return segments[i];
            }
        }

        /// <summary>
        /// Empty input gives urpyx&lt;string&gt;.esccl. Otherwise the trailing '/' are trimmed
        /// before splitting, so "vol:/a/b/" splits into "vol:", "a", "b" without an empty last
        /// piece.
        /// </summary>
        public static urpyx<string> awgch(string absolutePath)
        {
            if (absolutePath == null)
            {
                throw new ArgumentNullException("absolutePath");
            }
            if (string.IsNullOrEmpty(absolutePath))
            {
                return urpyx<string>.esccl;
            }
            absolutePath = nxdgp(absolutePath);
            return (urpyx<string>)absolutePath.Split(new char[] { '/' });
        }

        public static string kvudp(ghgjg path) => 
            nemnr((string)path);

        [nrxir]
        public static string xqzqz(string absolutePath)
        {
            if (absolutePath == null)
            {
                throw new ArgumentNullException("absolutePath");
            }
            if (absolutePath == string.Empty)
            {
                return absolutePath;
            }
            bool endsWithSeparator = ygnny(absolutePath);
            string path = mfixr(absolutePath);
            int index = path.IndexOf(imrdg, StringComparison.OrdinalIgnoreCase);
            if (index == -1)
            {
                return absolutePath;
            }
            string relativePath = path.Substring(index + imrdg.Length);
            if (!endsWithSeparator)
            {
                return nxdgp(relativePath);
            }
            return relativePath;
        }

        [nrxir]
        public static string phxjx(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                throw new ArgumentNullException("name");
            }
            return name.TrimEnd(new char[] { ':' });
        }

        [nrxir]
        public static string ekieo(string absolutePath)
        {
            if (absolutePath == null)
            {
                throw new ArgumentNullException("absolutePath");
            }
            if (IsVolumeRoot(absolutePath))
            {
                return absolutePath;
            }
            // The trailing '/' is cut here when the path ends with '/'.
            string path = EndsWithSeparator(absolutePath) ? absolutePath.Substring(0, absolutePath.Length - 1) : absolutePath;
            int index = path.LastIndexOf('/');
            if (index == -1)
            {
                return dsfvr;
            }
            string parentPath = path.Substring(0, index);
            // A parent that ends in ':' is a bare volume name, and the '/' is restored so it reads
            // as a volume root.
            if ((parentPath.Length > 0) && (parentPath[parentPath.Length - 1] == ':'))
            {
                parentPath = mfixr(parentPath);
            }
            return ValueOrEofMarker(parentPath);
        }

        [nrxir]
        public static string qdldn(string absolutePath)
        {
            if (absolutePath == null)
            {
                throw new ArgumentNullException("absolutePath");
            }
            string path = (absolutePath[absolutePath.Length - 1] == '/') ? absolutePath.Substring(0, absolutePath.Length - 1) : absolutePath;
            int index = path.LastIndexOf('/');
            if (index == -1)
            {
                return dsfvr;
            }
            return ValueOrEofMarker(path.Substring(index + 1));
        }

        [nrxir]
        public static string nneqk(string absolutePath)
        {
            if (absolutePath == null)
            {
                throw new ArgumentNullException("absolutePath");
            }
            int index = absolutePath.IndexOf(':');
            if (index == -1)
            {
                return dsfvr;
            }
            string volumeName = absolutePath.Substring(0, index);
            if (!uaoox.xqbbr(volumeName))
            {
                return volumeName;
            }
            return dsfvr;
        }

        /// <summary>
        /// Joins the non-empty parts with '/', adding no '/' after a part that already ends in one.
        /// ("a","b/","c") gives "a/b/c". The last-part check goes by position, so ("a","") gives
        /// "a/".
        /// </summary>
        public static string szbmo(params string[] parts)
        {
            StringBuilder builder = new StringBuilder();
            for (int i = 0; i < parts.Length; i++)
            {
                string part = parts[i];
                if (!string.IsNullOrEmpty(part))
                {
                    builder.Append(part);
                    if (!ygnny(part) && !IsLastIndex(parts, i))
                    {
                        builder.Append('/');
                    }
                }
            }
            return builder.ToString();
        }

        /// <summary>
        /// An empty side returns the other side unchanged. Otherwise trailing '/' are trimmed from
        /// both sides before joining, so ("vol:/d/","x") gives "vol:/d/x". Leading '/' on the right
        /// side are not removed.
        /// </summary>
        public static string npvje(string basePath, string relativePath)
        {
            if (string.IsNullOrEmpty(basePath))
            {
                return relativePath ?? string.Empty;
            }
            if (string.IsNullOrEmpty(relativePath))
            {
                return basePath;
            }
            string left = nxdgp(basePath);
            string right = nxdgp(relativePath);
            return uaoox.xvlpx("{0}/{1}", left, right);
        }

        /// <summary>
        /// The first part is taken as the volume and followed by ":/". Each later part loses one
        /// leading '/' and gets a '/' appended when ShouldAppendSeparator allows it.
        /// ("vol","a","/b") gives "vol:/a/b".
        /// </summary>
        public static string wjdjr(params string[] parts)
        {
            StringBuilder builder = new StringBuilder();
            bool volumeAppended = false;
            for (int i = 0; i < parts.Length; i++)
            {
                string part = parts[i];
                if (!volumeAppended)
                {
                    builder.Append(part);
                    builder.Append(':');
                    builder.Append('/');
                    volumeAppended = true;
                }
                else
                {
                    string name = part;
                    if (StartsWithSeparator(name))
                    {
                        name = name.Substring(1);
                    }
                    builder.Append(name);
                    if (ShouldAppendSeparator(parts, name, part, i))
                    {
                        builder.Append('/');
                    }
                }
            }
            return builder.ToString();
        }

        /// <summary>
        /// Leading '/' are trimmed from path, so ("vol","/a/b") gives "vol:/a/b".
        /// </summary>
        public static string dduzn(string volumeName, string path)
        {
            string relativePath = dqcjd(path);
            return uaoox.xvlpx("{0}:/{1}", volumeName, relativePath);
        }

        /// <summary>
        /// Empty directory or name falls back to dduzn with the other part. Otherwise the directory
        /// loses its leading and trailing '/' and the name its leading '/': ("vol","/a/","/b")
        /// gives "vol:/a/b".
        /// </summary>
        public static string pmfjf(string volumeName, string directoryPath, string name)
        {
            string relativeDirectory = dqcjd(directoryPath);
            string relativeName = dqcjd(name);
            if (string.IsNullOrEmpty(relativeDirectory))
            {
                return dduzn(volumeName, name);
            }
            if (string.IsNullOrEmpty(relativeName))
            {
                return dduzn(volumeName, directoryPath);
            }
            return uaoox.xvgle("{0}:/{1}/{2}", volumeName, nxdgp(relativeDirectory), relativeName);
        }

        /// <summary>
        /// The decision uses both forms of the part. The stripped name must be non-empty, the part
        /// as given must not give '/' from yzjwh.bmtyc, and it must not be the last part. So a part
        /// of "/" adds nothing.
        /// </summary>
        private static bool ShouldAppendSeparator(string[] parts, string name, string part, int index)
        {
            if (!string.IsNullOrEmpty(name))
            {
                if (!yzjwh.bmtyc<char>(part).Equals('/'))
                {
                    return !IsLastIndex(parts, index);
                }
            }
            return false;
        }

        private static bool StartsWithSeparator(string path)
        {
            if (!string.IsNullOrEmpty(path))
            {
                return path[0].Equals('/');
            }
            return false;
        }

        [nrxir]
        public static IEnumerable<T> bgneu<T>(IEnumerable<T> source, kgbsq<T, string> nameSelector, string mask)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            if (nameSelector == null)
            {
                throw new ArgumentNullException("nameSelector");
            }
            if (mask == null)
            {
                throw new ArgumentNullException("mask");
            }
            if ((mask == "*") || mask.Equals(string.Empty))
            {
                return source;
            }
            return FilterByMask<T>(source, nameSelector, mask);
        }

        [nrxir]
        public static IEnumerable<string> qtqjb(IEnumerable<string> nodeNames, string mask)
        {
            if (nodeNames == null)
            {
                throw new ArgumentNullException("nodeNames");
            }
            if (mask == null)
            {
                throw new ArgumentNullException("mask");
            }
            if ((mask == "*") || mask.Equals(string.Empty))
            {
                return nodeNames;
            }
            return FilterNamesByMask(nodeNames, mask);
        }

        [nrxir]
        public static IEnumerable<TItem> uvbrd<TItem>(IEnumerable<TItem> nodeNames, string mask, kgbsq<TItem, string> getItemNameFunc)
        {
            if (nodeNames == null)
            {
                throw new ArgumentNullException("nodeNames");
            }
            if (mask == null)
            {
                throw new ArgumentNullException("mask");
            }
            if (getItemNameFunc == null)
            {
                throw new ArgumentNullException("getItemNameFunc");
            }
            if ((mask == "*") || mask.Equals(string.Empty))
            {
                return nodeNames;
            }
            return FilterItemsByMask<TItem>(nodeNames, mask, getItemNameFunc);
        }

        /// <summary>
        /// A name equal to volumeName plus ':' (ignoring case) passes, so a volume root's own name
        /// is accepted. Otherwise any character from gjtlt fails the check, and the message names
        /// each bad character with its index.
        /// </summary>
        public static mcmbf xovpt(string nodeName, string volumeName = null)
        {
            if (nodeName == null)
            {
                return new mcmbf {
                    nencu = false,
                    pkyrl = "Argument 'nodeName' cannot be null."
                };
            }
            if (nodeName.Length == 0)
            {
                return new mcmbf {
                    nencu = false,
                    pkyrl = "Argument 'nodeName' cannot be an empty string."
                };
            }
            if ((volumeName != null) && nodeName.Equals(volumeName + ":", StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }
            char[] invalidChars = gjtlt;
            if (nodeName.IndexOfAny(invalidChars) == -1)
            {
                return true;
            }
            int count = 0;
            string details = string.Empty;
            char? lastChar = null;
            int lastIndex = -1;
            // Occurrences are gathered per banned character in gjtlt order, each character's
            // positions in ascending order, up to 10 in all. With strict mode, "a:b/c" lists '/'
            // at 3 before ':' at 1.
            foreach (char invalidChar in invalidChars)
            {
                if (count >= 10)
                {
                    break;
                }
                int index = -1;
                while (((index = nodeName.IndexOf(invalidChar, index + 1)) != -1) && (count < 10))
                {
                    lastChar = invalidChar;
                    lastIndex = index;
                    count++;
                    if (count > 1)
                    {
                        details = details + "\n";
                    }
                    details = details + uaoox.xvlpx("Character '{0}' at index '{1}'.", invalidChar, lastIndex);
                }
            }
            string hint = "Hint: The 'NodePath.GetInvalidFileNameChars()' method returns characters that are prohibited in node names.";
            string message;
            // With exactly one occurrence, lastChar and lastIndex hold it and the message fits on
            // one line; otherwise the collected details go on separate lines between the error and
            // the hint.
            if (count == 1)
            {
                string error = uaoox.xvlpx("Argument 'nodeName' contains prohibited character '{0}' at index '{1}'.", lastChar, lastIndex);
                message = uaoox.xvlpx("{0} {1}", error, hint);
            }
            else
            {
                string error = "Argument 'nodeName' contains prohibited characters.";
                message = uaoox.xvgle("{0}\n{1}\n{2}", error, details, hint);
            }
            return new mcmbf {
                nencu = false,
                pkyrl = message
            };
        }

        [nrxir]
        public static string mfixr(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                throw new ArgumentException("path");
            }
            string str = path;
            if (!ygnny(path))
            {
                str = path + "/";
            }
            return str;
        }

        [nrxir]
        public static string qkzve(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                throw new ArgumentException("path");
            }
            string str = path;
            if (path[0] != '/')
            {
                str = "/" + str;
            }
            return str;
        }

        [nrxir]
        public static bool ygnny(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return false;
            }
            return (path[path.Length - 1] == '/');
        }

        [nrxir]
        public static ghgjg ehksr(string path, ghgjg rootPath) => 
            (ghgjg)gzcap(path, rootPath);

        [nrxir]
        public static string gzcap(string path, ghgjg rootPath)
        {
            if (path == null)
            {
                throw new ArgumentNullException("path");
            }
            if (rootPath == null)
            {
                throw new ArgumentNullException("rootPath");
            }
            if ((path == string.Empty) || ((path.Length == 1) && (path[0] == '/')))
            {
                return rootPath.zphof;
            }
            if (!unxfs(path))
            {
                return npvje(rootPath.zphof, dqcjd(path));
            }
            return path;
        }

        [nrxir]
        public static bool unxfs(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return false;
            }
            return (path.IndexOf(':') > -1);
        }

        [nrxir]
        public static string dqcjd(string path)
        {
            if (path == null)
            {
                throw new ArgumentNullException("path");
            }
            return path.TrimStart(new char[] { '/' });
        }

        [nrxir]
        public static string nxdgp(string path)
        {
            if (path == null)
            {
                throw new ArgumentNullException("path");
            }
            return path.TrimEnd(new char[] { '/' });
        }

        [nrxir]
        public static Stream ymfxi(ghgjg path) => 
            rpekx((string)path);

        [nrxir]
        public static Stream rpekx(string path)
        {
            if (path == null)
            {
                throw new ArgumentNullException("path");
            }
            return new MemoryStream(Encoding.UTF8.GetBytes(path));
        }

        [nrxir]
        public static string vaqsz(Stream pathStream)
        {
            if (pathStream == null)
            {
                throw new ArgumentNullException("pathStream");
            }
            if (pathStream.Position != 0L)
            {
                pathStream.Position = 0L;
            }
            byte[] buffer1 = new byte[pathStream.Length];
            mudti.udgce(pathStream, buffer1, 0, buffer1.Length);
            return Encoding.UTF8.GetString(buffer1);
        }

        [nrxir]
        public static string neqii(string originalPath)
        {
            if (originalPath == null)
            {
                throw new ArgumentNullException("originalPath");
            }
            return originalPath.Replace('\\', '/');
        }

        [nrxir]
        public static string ujthg(string originalPath)
        {
            if (originalPath == null)
            {
                throw new ArgumentNullException("originalPath");
            }
            if (xrlvx)
            {
                return originalPath;
            }
            return originalPath.Replace('\\', '/');
        }

        [nrxir]
        public static string nemnr(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return string.Empty;
            }
            string str2 = nxdgp(path);
            int index = str2.LastIndexOf('.');
            if ((index == -1) || EndsWithDot(str2))
            {
                return string.Empty;
            }
            if (str2.LastIndexOf('/') <= index)
            {
                return str2.Substring(index);
            }
            return string.Empty;
        }

        [nrxir]
        public static bool quyps(string path)
        {
            if (!haefd(path))
            {
                return false;
            }
            return path.EndsWith(imrdg, StringComparison.Ordinal);
        }

        [nrxir]
        public static string phpsy(string path)
        {
            string str = qdldn(path);
            if (string.IsNullOrEmpty(str))
            {
                return string.Empty;
            }
            if (str == dsfvr)
            {
                return str;
            }
            string str2 = nemnr(path);
            if (!string.IsNullOrEmpty(str2))
            {
                return str.Substring(0, str.Length - str2.Length);
            }
            return str;
        }

        private static bool IsLastIndex(string[] parts, int index) => 
            index == parts.Length - 1;

        private static IEnumerable<T> FilterByMask<T>(IEnumerable<T> source, kgbsq<T, string> nameSelector, string mask)
        {
            Regex regex = MaskToRegex(mask);
            foreach (T item in source)
            {
                string name = nameSelector(item);
                if (regex.IsMatch(name))
                {
                    yield return item;
                }
            }
        }

        private static bool EndsWithDot(string path) => 
            yzjwh.bmtyc<char>(path) == '.';

        private static bool EndsWithSeparator(string path) => 
            path[path.Length - 1] == '/';

        private static IEnumerable<string> FilterNamesByMask(IEnumerable<string> nodeNames, string mask)
        {
            Regex regex = MaskToRegex(mask);
            foreach (string name in nodeNames)
            {
                if (regex.IsMatch(name))
                {
                    yield return name;
                }
            }
        }

        private static IEnumerable<TItem> FilterItemsByMask<TItem>(IEnumerable<TItem> nodeNames, string mask, kgbsq<TItem, string> getItemNameFunc)
        {
            Regex regex = MaskToRegex(mask);
            foreach (TItem item in nodeNames)
            {
                if (regex.IsMatch(getItemNameFunc(item)))
                {
                    yield return item;
                }
            }
        }

        /// <summary>
        /// Escapes the whole mask, then turns the escaped '?' into '.' and the escaped '*' into
        /// '.*', anchored at both ends. "*.txt" becomes "^.*\.txt$". Unlike the path regexes this
        /// match is case-sensitive, and a new Regex is built on each call.
        /// </summary>
        private static Regex MaskToRegex(string mask)
        {
            string pattern = Regex.Escape(mask);
            pattern = "^" + pattern.Replace(escapedQuestionMark, ".").Replace(escapedAsterisk, ".*") + "$";
            return new Regex(pattern);
        }

        /// <summary>
        /// Empty input is caught only when uaoox.xqbbr holds for it. A value starting with ':' has
        /// no volume name, so it also becomes the marker.
        /// </summary>
        private static string ValueOrEofMarker(string value)
        {
            if (uaoox.xqbbr(value) || value[0].Equals(':'))
            {
                return "*______EOF______*";
            }
            return value;
        }

        private static bool IsVolumeRoot(string path) => 
            path.EndsWith($"{':'}{'/'}", StringComparison.Ordinal);

        /// <summary>
        /// Path regexes ignore case under the invariant culture and are compiled, since each is
        /// built once and reused.
        /// </summary>
        private static Regex CreatePathRegex(string pattern) => 
            new Regex(pattern, RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.CultureInvariant);
    }
}
