using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Rebex.IO;
using Rebex.Utils;

namespace Rebex.IO.FileSystem.Internal
{
    /// <summary>
    /// Provides methods for <see cref="System.String"/> and <see cref="Rebex.IO.FileSystem.Internal.RPath"/> objects to quick manipulation with strings representing VFS paths.
    /// </summary>
    internal static class RPathExtensions
    {
        #region predefined const values

        /// <summary>
        /// VFS path constants
        /// </summary>
        public const string CURRENT_DIRECTORY_SYMBOL = ".";

        /// <summary>
        /// VFS path constants
        /// </summary>
        public const string PARENT_DIRECTORY_SYMBOL = @"..";

        /// <summary>
        /// VFS path constants
        /// </summary>
        public const string DRIVE_SEPARATOR = ":";

        /// <summary>
        /// VFS path constants
        /// </summary>
        public const char INVALID_PATH_LEVEL_SEPARATOR = '\\';
        /// <summary>
        /// VFS path constants
        /// </summary>
        public const char PROTOCOL_SEPARATOR = ':';

        /// <summary>
        /// VFS path constants
        /// </summary>
        public const string PATH_EOF = @"*______EOF______*";

        /// <summary>
        /// VFS path constants
        /// </summary>
        public const string MATCH_ALL_NODES = @"*";

        /// <summary>
        /// VFS path constants - predefined strings
        /// </summary>
        public static readonly char[] INVALID_CHARS_IN_NAME = new char[] { '/', ':', '\\' };

        /// <summary>
        /// VFS path constants - predefined strings
        /// </summary>
        public static readonly char[] INVALID_CHARS_IN_NAME_BACKSLASH_ALLOWED = new char[] { '/', ':' };

        /// <summary>
        /// VFS path constants - predefined values
        /// </summary>
        public static readonly string PROTOCOL_PATH_COMBINATION = StringUtil.Format("{0}{1}", PROTOCOL_SEPARATOR, VFSPATH_LEVEL_SEPARATOR);

        #endregion

        /// <summary>
        /// The VFS part separator, a forward slash.
        /// </summary>
        private const char VFSPATH_LEVEL_SEPARATOR = '/';

        /// <summary>
        /// The index of an not found character's index in a string.
        /// </summary>
        private const int NOT_FOUND_INDEX = -1;

        /// <summary>
        /// Number of trailing parts to drop; used both as an array count and as a character count.
        /// With a path that ends in '/', Split yields a last empty entry, so dropping two skips it
        /// and the last name.
        /// </summary>
        private const int SUBSTRACT_NUMBER_OF_CHARS_BEFORE_LAST_DIRECTORY = 2;

        /// <summary>
        /// Absolute path: one or more protocol characters, then ":/", then names split by single
        /// slashes. For example "disk:/a/b/" matches, but "disk:/a//b" and "disk:a" do not. '*',
        /// '?', ':' and line breaks are never allowed.
        /// </summary>
        public const string VFS_PATH_PATTERN = @"^[^\/\\:\n\r\*\?]+:\/(?:[^\/\\:\n\r\*\?]\/?)*$";
        /// <summary>
        /// Same as VFS_PATH_PATTERN, but names may contain '\'. The protocol part still may not.
        /// </summary>
        public const string VFS_PATH_PATTERN_WITH_BACKSLASH_ALLOWED = @"^[^\/\\:\n\r\*\?]+:\/(?:[^\/:\n\r\*\?]\/?)*$";

        /// <summary>
        /// Relative path: an optional leading '/', then names split by single slashes. An empty
        /// string also matches, because every part is optional.
        /// </summary>
        public const string RELATIVE_PATH_PATTERN = @"^\/?(?:[^\/\\:\n\r\*\?]\/?)*$";
        /// <summary>
        /// Same as RELATIVE_PATH_PATTERN, but names may contain '\'.
        /// </summary>
        public const string RELATIVE_PATH_PATTERN_WITH_BACKSLASH_ALLOWED = @"^\/?(?:[^\/:\n\r\*\?]\/?)*$";

        /// <summary>
        /// Anchors make a mask match the whole name. Without them "a*" would also match "ba".
        /// </summary>
        private const string REGEX_MASK_END = "$";
        private const string REGEX_MASK_START = "^";

        /// <summary>
        /// The length of a relative root path.
        /// </summary>
        private const int RELATIVE_ROOT_LENGTH = 1;

        /// <summary>
        /// The offset of the first character following a directory separator.
        /// </summary>
        private const int FROM_NON_DIR_SEPARATOR_CHAR = 1;

        /// <summary>
        /// The static regular expression which represents any "single character" wildcard
        /// </summary>
        private static readonly string SINGLE_WILDCARD = Regex.Escape("?");

        /// <summary>
        /// The static regular expression which represents a "multiple characters" wildcard
        /// </summary>
        private static readonly string MULTIPLE_WILDCARD = Regex.Escape("*");

        /// <summary>
        /// Regular expression for absolute virtual path default checker (must not contain backslashes)
        /// </summary>
        private static readonly Regex _vfsPathRegex = prepareRegex(VFS_PATH_PATTERN);

        /// <summary>
        /// Regular expression for relative virtual path default checker (must not contain backslashes)
        /// </summary>
        private static readonly Regex _relativePathRegex = prepareRegex(RELATIVE_PATH_PATTERN);

        /// <summary>
        /// Regular expression for absolute virtual path checker (allows backslashes)
        /// </summary>
        private static Regex _vfsPathRegexBackslashAllowed;

        /// <summary>
        /// Regular expression for relative virtual path checker (allows backslashes)
        /// </summary>
        private static Regex _relativePathRegexBackslashAllowed;

        /// <summary>
        /// Current effective regular expression for absolute virtual path checker
        /// </summary>
        private static Regex _effectiveVfsPathRegex;

        /// <summary>
        /// Current effective regular expression for relative virtual path checker
        /// </summary>
        private static Regex _effectiveRelativePathRegex;

        /// <summary>
        /// Backing store for <see cref="IsBackslashInNodeNameAllowed"/> accessor
        /// </summary>
        private static bool _isBackslashInPathAllowed;

        /// <summary>
        /// Initializes the static state of the <see cref="RPathExtensions"/> class.
        /// </summary>
        static RPathExtensions()
        {
            // The default forbids backslashes, so the effective regexes start as the strict pair.
            _isBackslashInPathAllowed = false;

            _effectiveVfsPathRegex = _vfsPathRegex;
            _effectiveRelativePathRegex = _relativePathRegex;
        }

        /// <summary>
        /// Gets or sets a value specifying whether backslashes are allowed in node names. Applies to whole <see cref="RPath"/> functionality across all the protocols.
        /// </summary>
        /// <remarks>
        /// Implicitly, backslash characters are disallowed, although they are valid characters in valid implementations of IIRebex VFS protocols. The implicit
        /// treatment stems from the interoperability of the technology within different operational systems, even Windows OS, for which the significant directory
        /// separator character is "\\" (backslash). However, for portability reasons, the directory separator has been uniformly replaced by forward slash "/" member
        /// variable (<see cref="System.IO.Path"/>.AltSeparatorChar).
        /// For use cases where the portability and forced conversion of backslashes does not play any role and strict adherence to interoperability aspects is not imperative,
        /// this property may be set to true.
        /// </remarks>
        public static bool IsBackslashInNodeNameAllowed
        {
            get
            {
                // The always-present strict regex is used as the lock object. Reads and writes of
                // the flag and the two effective regexes then share one monitor.
                lock (_vfsPathRegex)
                {
                    return _isBackslashInPathAllowed;
                }
            }
            set
            {
                lock (_vfsPathRegex)
                {
                    if (value)
                    {
                        // The backslash-tolerant regexes are compiled lazily on the first switch
                        // and kept for later switches back and forth.
                        if (_vfsPathRegexBackslashAllowed == null)
                        {
                            _vfsPathRegexBackslashAllowed = prepareRegex(VFS_PATH_PATTERN_WITH_BACKSLASH_ALLOWED);
                            _relativePathRegexBackslashAllowed = prepareRegex(RELATIVE_PATH_PATTERN_WITH_BACKSLASH_ALLOWED);
                        }

                        // Both effective regexes are swapped while the lock is held, so no reader
                        // sees one strict and one tolerant regex. The flag is set last.
                        _effectiveVfsPathRegex = _vfsPathRegexBackslashAllowed;
                        _effectiveRelativePathRegex = _relativePathRegexBackslashAllowed;
                    }
                    else
                    {
                        _effectiveVfsPathRegex = _vfsPathRegex;
                        _effectiveRelativePathRegex = _relativePathRegex;
                    }
                    _isBackslashInPathAllowed = value;
                }
            }
        }

        /// <summary>
        /// Gets characters invalid in VFS path with regard to <see cref="IsBackslashInNodeNameAllowed"/> setting.
        /// </summary>
        /// <value>An array of invalid characters.</value>
        public static char[] EffectiveInvalidChars
        {
            get
            {
                // The per-name character list follows the same setting as the path regexes, so a
                // name and a path are judged alike.
                if (!IsBackslashInNodeNameAllowed)
                {
                    return INVALID_CHARS_IN_NAME;
                }
                else
                {
                    return INVALID_CHARS_IN_NAME_BACKSLASH_ALLOWED;
                }
            }
        }

        /// <summary>
        /// Determines whether a relative VFS path is valid.
        /// </summary>
        /// <param name="relativePath">The relative path</param>
        public static bool IsValidRelativePath(string relativePath)
        {
            // Reads the effective regex without taking the lock; the reference swap is atomic. A
            // null argument makes Regex.IsMatch throw ArgumentNullException.
            return _effectiveRelativePathRegex.IsMatch(relativePath);
        }
                
        /// <summary>
        /// Determines whether a path is valid; it means that provided path contains only valid characters and for example whether contains a valid protocol in path. 
        /// </summary>
        /// <param name="absolutePath">The absolute path.</param>
        public static bool IsValidAbsolutePath(string absolutePath)
        {
            return _effectiveVfsPathRegex.IsMatch(absolutePath);
        }

        /// <summary>
        /// Enumerates the directory names of a VFS path, skipping its last part.
        /// </summary>
        /// <param name="absolutePath">The absolute path.</param>
        /// <remarks>
        /// For instance, for the path "X:/1/2/3.txt", enumerator iterates over the parts { "X:", "1", "2" }.
        /// </remarks>
        public static IEnumerable<string> EnumerateParentDirectories(string absolutePath)
        {
            if (absolutePath == null)
                throw new ArgumentNullException("absolutePath");

            // make sure the path ends with separator. If not, add '/' at the end.
            absolutePath = absolutePath.EnsurePathEndSeparatorPresent();
            string[] absolutePathParts = absolutePath.Split(VFSPATH_LEVEL_SEPARATOR);
            // For "X:/1/2/3.txt", the padded path splits into { "X:", "", "1", "2", "3.txt", "" },
            // six entries, so four are yielded. The empty entry between "X:" and "1" is one of
            // them.
            for (int i = 0; i < absolutePathParts.Length - SUBSTRACT_NUMBER_OF_CHARS_BEFORE_LAST_DIRECTORY; i++)
            {
                yield return absolutePathParts[i];
            }
        }

        /// <summary>
        /// Provides all path parts into <see cref="ArrayView{T}">ArrayView&lt;String&gt;</see> collection.
        /// </summary>
        /// <param name="absolutePath">The absolute path.</param>
        /// <remarks>
        /// For instance, for the path "X:/1/2/3.txt", GetPathParts method will return array view filled with { "X:", "1", "2", "3.txt" }
        /// </remarks>
        public static ArrayView<string> GetPathParts(string absolutePath)
        {
            if (absolutePath == null)
                throw new ArgumentNullException("absolutePath");

            // The null case has already thrown above, so only the empty case reaches here. It
            // yields an empty view instead of the single empty entry Split would produce.
            if (string.IsNullOrEmpty(absolutePath))
                return ArrayView<string>.Empty;

            // Trailing slashes are trimmed so Split does not add an empty last part. Inner empty
            // parts, such as the one after "X:" in "X:/1", are still returned.
            absolutePath = absolutePath.EnsurePathEndSeparatorDeleted();

            return absolutePath.Split(VFSPATH_LEVEL_SEPARATOR);
        }

        /// <summary>
        /// Parses a file extension from a virtual path.
        /// </summary>
        /// <param name="nodePath">The virtual path pointing to a node.</param>
        /// <returns>The file extension (including the dot), or an empty string if the file has no extension.</returns>
        public static string GetExtension(VfsPath nodePath)
        {
            return GetExtension((string)nodePath);
        }
        
        /// <summary>
        /// Removes protocol string (example: 'mypfisystem:/') from the path.
        /// </summary>
        /// <param name="absolutePath">The absolute path.</param>
        /// <returns>Path without protocol.</returns>
        public static string RemoveProtocol(this string absolutePath)
        {
            // The empty check below is needed because EnsurePathEndSeparatorPresent throws on
            // empty input.
            if (absolutePath == null)
                throw new ArgumentNullException("absolutePath");

            if (absolutePath == string.Empty)
                return absolutePath;

            // Remember whether the caller's path ended in '/' so the result keeps the same form.
            bool ll = absolutePath.IsLastCharDirectorySeparator();
            // A trailing '/' is added so "abc:" alone becomes "abc:/" and is still found as a
            // protocol.
            string path = absolutePath.EnsurePathEndSeparatorPresent();

            // The first ":/" is taken as the protocol end. For example "abc:/x/y" gives "x/y", and
            // "abc:/" gives "".
            int position = path.IndexOf(PROTOCOL_PATH_COMBINATION, StringComparison.OrdinalIgnoreCase);
            if (position == NOT_FOUND_INDEX)
            {
                // With no protocol, the untouched input is returned, not the slash-padded copy.
                return absolutePath;
            }

            string cutPath = path.Substring(position + PROTOCOL_PATH_COMBINATION.Length);

            // For example "abc:/x/" keeps its slash as "x/", while "abc:/x" gives "x".
            return ll ? cutPath : cutPath.EnsurePathEndSeparatorDeleted();
        }

        public static string EnsureProtocolSeparatorInNameDeleted(this string name)
        {
            // Empty input also throws ArgumentNullException here, not only null.
            if (string.IsNullOrEmpty(name))
            {
                throw new ArgumentNullException("name");
            }

            // Removes every trailing ':'. For example "abc::" becomes "abc".
            return name.TrimEnd(PROTOCOL_SEPARATOR);
        }

        /// <summary>
        /// Provides a path without last node part. Also check end of the path whether contains directory separator ('/' by default).
        /// </summary>
        /// <param name="absolutePath">The absolute path.</param>
        /// <returns>A string without last node part.</returns>
        public static string RemoveLastPathPart(this string absolutePath)
        {
            if (absolutePath == null)
                throw new ArgumentNullException("absolutePath");

            // A protocol root such as "abc:/" has no parent, so it is returned unchanged.
            if (isRootPath(absolutePath))
                return absolutePath;

            // Drops the trailing '/', so "abc:/x/y/" becomes "abc:/x/y" before the search.
            var editedPath = lastCharIsDirectorySeparator(absolutePath) ? absolutePath.Substring(0, absolutePath.Length - 1) : absolutePath;
            int position = editedPath.LastIndexOf(VFSPATH_LEVEL_SEPARATOR);

            if (position == NOT_FOUND_INDEX)
            {
                // A path with no '/' has no parent; the PATH_EOF marker stands for that rather
                // than null.
                return PATH_EOF;
            }

            string resultPath = editedPath.Substring(0, position);
            // When the cut leaves only "abc:", the '/' is put back so the parent of "abc:/x" is
            // the root "abc:/".
            if (resultPath.Length > 0 && resultPath[resultPath.Length - 1] == PROTOCOL_SEPARATOR)
            {
                resultPath = resultPath.EnsurePathEndSeparatorPresent();
            }

            // A parent that is blank or starts with ':' is reported as PATH_EOF.
            return makeFinalPath(resultPath);
        }

        /// <summary>
        /// Gets the last part of provided path. Also checks parameter path whether contains directory separator ('/' by default).
        /// </summary>
        /// <param name="absolutePath">The absolute path.</param>
        public static string GetLastPathPart(this string absolutePath)
        {
            if (absolutePath == null)
                throw new ArgumentNullException("absolutePath");

            // One trailing '/' is ignored, so "abc:/x/y/" gives "y". Empty input throws
            // IndexOutOfRange here.
            string path = absolutePath[absolutePath.Length - 1] == VFSPATH_LEVEL_SEPARATOR ? absolutePath.Substring(0, absolutePath.Length - 1) : absolutePath;
            int position = path.LastIndexOf(VFSPATH_LEVEL_SEPARATOR);
            if (position == NOT_FOUND_INDEX)
            {
                // Names with no '/' at all, such as "file.txt", give PATH_EOF, not the name
                // itself.
                return PATH_EOF;
            }

            // For the root "abc:/", the part after the last '/' is empty, so makeFinalPath turns
            // it into PATH_EOF.
            return makeFinalPath(path.Substring(position + 1));
        }

        /// <summary>
        /// Gets the protocol from provided path.
        /// </summary>
        /// <param name="absolutePath">The absolute path.</param>
        public static string GetProtocol(this string absolutePath)
        {
            if (absolutePath == null)
                throw new ArgumentNullException("absolutePath");

            // The protocol ends at the first ':'. For example "abc:/x:y" gives "abc".
            int position = absolutePath.IndexOf(PROTOCOL_SEPARATOR);
            if (position == NOT_FOUND_INDEX)
            {
                return PATH_EOF;
            }

            var protocol = absolutePath.Substring(0, position);

            // A path that starts with ':' or has only spaces before it has no usable protocol.
            return StringUtil.IsNullOrWhiteSpace(protocol) ? PATH_EOF : protocol;
        }

        /// <summary>
        /// Combines the provided path parts. Also check of the parameters whether contains directory separator ('/' by default).
        /// </summary>
        /// <param name="pathParts">The absolute path.</param>
        public static string Combine(params string[] pathParts)
        {
            var sb = new StringBuilder();
            for (int i = 0; i < pathParts.Length; i++)
            {
                var pathPart = pathParts[i];
                // Null and empty parts are skipped, but a separator may already have been written
                // for an earlier part. For example ("a", "") gives "a/".
                if (string.IsNullOrEmpty(pathPart))
                    continue;

                sb.Append(pathPart);

                // No '/' is added after the last part, and no second '/' after a part that already
                // ends in one. A leading '/' on a later part is kept, so ("a", "/b") gives "a//b".
                if (!pathPart.IsLastCharDirectorySeparator()
                    && !isLastPathPart(pathParts, i)
                    )
                {
                    sb.Append(VFSPATH_LEVEL_SEPARATOR);
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Combines the provided path parts. Also check of the parameters whether contains directory separator ('/' by default).
        /// </summary>
        /// <param name="pathPart1">The absolute path part 1.</param>
        /// <param name="pathPart2">The absolute path part2.</param>
        /// <returns></returns>
        public static string Combine(string pathPart1, string pathPart2)
        {
            if (string.IsNullOrEmpty(pathPart1))
            {
                // A null second part becomes "" so the result is never null. A second part that is
                // not empty is returned as given, with any trailing '/'.
                return pathPart2 ?? string.Empty;
            }
            if (string.IsNullOrEmpty(pathPart2))
            {
                return pathPart1;
            }

            // Only trailing slashes are trimmed. A leading '/' on the second part stays, so ("a/",
            // "/b") gives "a//b".
            string firsPart = pathPart1.EnsurePathEndSeparatorDeleted();
            string secondPart = pathPart2.EnsurePathEndSeparatorDeleted();

            return StringUtil.Format("{0}{2}{1}", firsPart, secondPart, VFSPATH_LEVEL_SEPARATOR);
        }

        /// <summary>
        /// Builds an absolute path from given parts.
        /// </summary>
        /// <param name="pathParts">The path parts.</param>
        public static string BuildAbsolutePath(params string[] pathParts)
        {
            var sb = new StringBuilder();
            bool protocolAppended = false;
            for (int i = 0; i < pathParts.Length; i++)
            {
                var pathPart = pathParts[i];
                // The first element is always the protocol and always gets ":/" after it, even
                // when it is empty.
                if (!protocolAppended)
                {
                    sb.Append(pathPart);
                    sb.Append(PROTOCOL_SEPARATOR);
                    sb.Append(VFSPATH_LEVEL_SEPARATOR);
                    protocolAppended = true;
                }
                else
                {
                    string toWritePathPart = pathPart;
                    // Only one leading '/' is removed from each later part. For example "//x"
                    // still writes "/x".
                    if (startWithDirSeparator(toWritePathPart))
                    {
                        toWritePathPart = toWritePathPart.Substring(1);
                    }

                    sb.Append(toWritePathPart);

                    // A part that is null or becomes empty writes no separator. Note that the
                    // null-or-empty check covers the trimmed text, while the trailing check looks
                    // at the original part.
                    if (shouldWriteEndDirectorySeparator(pathParts, toWritePathPart, pathPart, i))
                        sb.Append(VFSPATH_LEVEL_SEPARATOR);
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Builds an absolute path for specified protocol and path.
        /// </summary>
        /// <param name="protocol">The protocol.</param>
        /// <param name="pathPart2">The path.</param>
        public static string BuildAbsolutePath(string protocol, string pathPart2)
        {
            // All leading slashes are trimmed so the result has exactly one '/' after ':'. For
            // example ("abc", "/x") gives "abc:/x". A null path throws ArgumentNullException.
            string correctedPath = pathPart2.EnsurePathStarthDirectorySeparatorDeleted();

            return StringUtil.Format("{0}{2}{3}{1}", protocol, correctedPath, PROTOCOL_SEPARATOR, VFSPATH_LEVEL_SEPARATOR);
        }

        /// <summary>
        /// Builds an absolute path for specified protocol and paths.
        /// </summary>
        /// <param name="protocol">The protocol.</param>
        /// <param name="pathPart2">The path.</param>
        /// <param name="pathPart3">The path 3.</param>
        public static string BuildAbsolutePath(string protocol, string pathPart2, string pathPart3)
        {
            string correctedPath = pathPart2.EnsurePathStarthDirectorySeparatorDeleted();
            string correctedPathPart = pathPart3.EnsurePathStarthDirectorySeparatorDeleted();

            // If either part is empty once its leading slashes are gone, fall back to the
            // two-argument form so no "//" appears.
            if (string.IsNullOrEmpty(correctedPath))
            {
                return BuildAbsolutePath(protocol, pathPart3);
            }
            if (string.IsNullOrEmpty(correctedPathPart))
            {
                return BuildAbsolutePath(protocol, pathPart2);
            }

            // For example ("abc", "/x", "y/") gives "abc:/x/y/". Trailing slashes are kept as
            // given.
            return StringUtil.Format("{0}{3}{4}{1}{4}{2}", protocol, correctedPath, correctedPathPart, PROTOCOL_SEPARATOR, VFSPATH_LEVEL_SEPARATOR);
        }
                
        /// <summary>
        /// Check for the part of the path whether should ends with VFS path level separator. Usable for <see cref="BuildAbsolutePath(string[])" /> method.
        /// </summary>
        /// <param name="pathParts">All path parameters.</param>
        /// <param name="toWritePathPart">The to write path part.</param>
        /// <param name="pathPart">The path part.</param>
        /// <param name="index">The index.</param>
        private static bool shouldWriteEndDirectorySeparator(string[] pathParts, string toWritePathPart, string pathPart, int index)
        {
            // Last() throws on an empty part. The first condition rules out only an empty trimmed
            // part, and a trimmed part can be empty only when the original was "/". So a part that
            // is exactly "" throws here.
            return !string.IsNullOrEmpty(toWritePathPart)
                   && !pathPart.Last().Equals(VFSPATH_LEVEL_SEPARATOR)
                   && !isLastPathPart(pathParts, index);
        }

        private static bool startWithDirSeparator(string toWritePathPart)
        {
            return !string.IsNullOrEmpty(toWritePathPart) && toWritePathPart[0].Equals(VFSPATH_LEVEL_SEPARATOR);
        }

        /// <summary>
        /// Filters a sequence of strings based on a given mask, which is a simple string pattern supporting wildcard characters '*' and '?'.
        /// </summary>
        /// <param name="source">The source sequence of strings to be filtered.</param>
        /// <param name="nameSelector">A function to extract names of enumerable items which shall be filtered based on a wildcard character pattern.</param>
        /// <param name="mask">The wildcard mask pattern. '*' matches any sequence of characters (including empty signs), '?' matches any single character. Specify two masks
        /// separated by semicolon (ie. "mask1;mask2") to match either mask1 or mask2.</param>
        /// <returns>The sequence of strings that match a wildcard filter mask.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="source"/> or <paramref name="mask"/> is <b>null</b>.</exception>
        /// <remarks>This method is defined as deferred query operator, i.e. the result is an iterator through a prepared query that will be evaluated when
        /// the result sequence is enumerated and not directly by the method call.
        /// </remarks>
        public static IEnumerable<T> MatchingMask<T>(this IEnumerable<T> source, Func<T, string> nameSelector, string mask)
        {
            // input checking
            if (source == null)
                throw new ArgumentNullException("source");

            // All checks run at call time, before any enumeration. That is why the iterator body
            // sits in a separate method.
            if (nameSelector == null)
                throw new ArgumentNullException("nameSelector");

            if (mask == null)
                throw new ArgumentNullException("mask");
            
            // "*" and "" return the source itself, unfiltered and not wrapped, so a null name is
            // never passed to the regex.
            if (mask == MATCH_ALL_NODES || mask.Equals(string.Empty))
                return source;

            // The mask is escaped and turned into a regex, with ';' separating alternatives, so
            // "a;b" matches the name "a" or the name "b".
            return innerMatchingMask(source, nameSelector, mask);
        }

        /// <summary>
        /// Filters a source sequence of strings, using a mask string (simple string pattern supporting wildcard characters '*' and '?') to filter the subset of matching items.
        /// </summary>
        /// <param name="nodeNames">The sequence of strings to be filtered.</param>
        /// <param name="mask">The wildcard mask pattern. '*' matches any sequence of characters (including empty signs), '?' matches any single character. Specify two masks
        /// separated by semicolon (ie. "mask1;mask2") to match either mask1 or mask2.</param>
        /// <returns>The sequence of strings that match a wildcard filter mask.</returns>
        /// <exception cref="ArgumentNullException">
        /// <para><paramref name="nodeNames"/> is <b>null</b>.</para>
        /// <para>- or -</para>
        /// <para><paramref name="mask"/> is <b>null</b>.</para>
        /// </exception>
        /// <remarks>
        /// <para>This method is defined as deferred query operator, i.e. the result is an iterator through a prepared query that will be evaluated when the result sequence
        /// is enumerated and not directly by the function call.</para>
        /// </remarks>
        public static IEnumerable<string> MatchingMask(this IEnumerable<string> nodeNames, string mask)
        {
            // input check
            if (nodeNames == null)
                throw new ArgumentNullException("nodeNames");

            if (mask == null)
                throw new ArgumentNullException("mask");

            // Same shortcut as the generic overload: "*" or "" returns the input sequence itself.
            if (mask == MATCH_ALL_NODES || mask.Equals(string.Empty))
                return nodeNames;

            // A null name in the sequence makes Regex.IsMatch throw when that element is
            // enumerated.
            return innerIsMatchString(nodeNames, mask);
        }

        /// <summary>
        /// Filters a source sequence of items, using a mask string to filer out only matching items out of the source sequence.
        /// </summary>
        /// <typeparam name="TItem"></typeparam>
        /// <param name="items">The sequence to be filtered.</param>
        /// <param name="mask">The wildcard mask pattern. '*' matches any sequence of characters (including empty signs), '?' matches any single character.
        /// Specify two masks separated by semicolon (ie. "mask1;mask2") to match either mask1 or mask2.</param>
        /// <param name="getItemNameFunc">Function to get the name of an item to be matched.</param>
        /// <returns>Filtered sequence of items matching the mask.</returns>
        /// <exception cref="ArgumentNullException">
        /// <para><paramref name="items"/> is <b>null</b>.</para>
        /// <para>- or -</para>
        /// <para><paramref name="mask"/> is <b>null</b>.</para>
        /// <para>- or -</para>
        /// <para><paramref name="getItemNameFunc"/> is <b>null</b>.</para>
        /// </exception>
        /// <remarks>
        /// <para>This method is defined as deferred query operator, i.e. the result is an iterator through a prepared query that will be evaluated when the result sequence is
        /// enumerated and not directly by the function call.</para>
        /// </remarks>
        public static IEnumerable<TItem> MatchItemsWithNamePattern<TItem>(this IEnumerable<TItem> items, string mask, Func<TItem, string> getItemNameFunc)
        {
            // The exception names "nodeNames", not this method's "items" parameter.
            if (items == null)
                throw new ArgumentNullException("nodeNames");

            if (mask == null)
                throw new ArgumentNullException("mask");

            if (getItemNameFunc == null)
                throw new ArgumentNullException("getItemNameFunc");

            // Same shortcut: "*" or "" returns the items unfiltered.
            if (mask == MATCH_ALL_NODES || mask.Equals(string.Empty))
                return items;

            return innerMatchItemNames(items, mask, getItemNameFunc);
        }

        /// <summary>
        /// Checks whether VFS node name is valid.
        /// </summary>
        /// <param name="nodeName">Name to check</param>
        /// <param name="protocol">Optional protocol name</param>
        public static RPathCheckResult CheckNameIsValid(string nodeName, string protocol = null)
        {
            if (nodeName == null)
            {
                return new RPathCheckResult
                {
                    Result = false,
                    ErrorMessage = "Argument 'nodeName' cannot be null."
                };
            }

            if (nodeName.Length == 0)
            {
                return new RPathCheckResult
                {
                    Result = false,
                    ErrorMessage = "Argument 'nodeName' cannot be an empty string."
                };
            }

            // A name equal to "<protocol>:" is accepted even though it contains ':', so a protocol
            // root can pass as a node name. The comparison ignores case.
            if (protocol != null && nodeName.Equals(protocol + ":", StringComparison.OrdinalIgnoreCase))
            {
                // Relies on an implicit conversion from bool to RPathCheckResult.
                return true;
            }

            char[] invalidChars = EffectiveInvalidChars;
            // Fast path: a name with no invalid character skips building a message.
            if (nodeName.IndexOfAny(invalidChars) == -1)
            {
                return true;
            }

            int charsToListMax = 10;
            int charsListed = 0;

            string invalidCharactersEnumerated = string.Empty;
            char? invalidCharacter = null;
            int invalidCharacterIndex = -1;

            // enumerate prohibited characters
            foreach (char badChar in invalidChars)
            {
                // At most 10 occurrences are listed in total across all characters, so a long bad
                // name gives a bounded message.
                if (charsListed >= charsToListMax)
                {
                    break;
                }

                int startsSearchingAtIndex = -1;
                // Lists every occurrence of the current character, up to the shared limit.
                // Occurrences are grouped by character in EffectiveInvalidChars order, not by
                // position in the name.
                while ((startsSearchingAtIndex = nodeName.IndexOf(badChar, startsSearchingAtIndex + 1)) != -1 && charsListed < charsToListMax)
                {
                    invalidCharacter = badChar;
                    invalidCharacterIndex = startsSearchingAtIndex;
                    charsListed++;

                    if (charsListed > 1)
                    {
                        invalidCharactersEnumerated += "\n";
                    }

                    invalidCharactersEnumerated += StringUtil.Format("Character '{0}' at index '{1}'.", badChar, invalidCharacterIndex);
                }
            }

            string comment = "Hint: The 'NodePath.GetInvalidFileNameChars()' method returns characters that are prohibited in node names.";

            string errorMessage;
            // With one occurrence the message is a single sentence. With more, the occurrences are
            // listed one per line.
            if (charsListed == 1)
            {
                string message = StringUtil.Format("Argument 'nodeName' contains prohibited character '{0}' at index '{1}'.", invalidCharacter, invalidCharacterIndex);
                errorMessage = StringUtil.Format("{0} {1}", message, comment);
            }
            else
            {
                string message = "Argument 'nodeName' contains prohibited characters.";
                errorMessage = StringUtil.Format("{0}\n{1}\n{2}", message, invalidCharactersEnumerated, comment);
            }

            return new RPathCheckResult { Result = false, ErrorMessage = errorMessage };
        }
        
        /// <summary>
        /// Adds a part to the path end sign '/' if needed.
        /// </summary>
        /// <param name="path">Source path</param>
        /// <exception cref="System.ArgumentException"><paramref name="path"/> is <b>null</b>.</exception>
        /// <returns>String representing a path with added sign '/' at the end of the string</returns>
        public static string EnsurePathEndSeparatorPresent(this string path)
        {
            // Null or empty input throws ArgumentException, not ArgumentNullException.
            if (string.IsNullOrEmpty(path))
                throw new ArgumentException("path");

            string resultPath = path;
            if (!path.IsLastCharDirectorySeparator())
            {
                resultPath = path + VFSPATH_LEVEL_SEPARATOR;
            }

            return resultPath;
        }

        /// <summary>
        /// Ensures that the provided path starts with a slash separator as its first part
        /// </summary>
        /// <param name="path">The path.</param>
        public static string PrependDirectorySeparator(this string path)
        {
            if (string.IsNullOrEmpty(path))
                throw new ArgumentException("path");

            string resultPath = path;
            if (path[0] != VFSPATH_LEVEL_SEPARATOR)
            {
                resultPath = VFSPATH_LEVEL_SEPARATOR + resultPath;
            }

            return resultPath;
        }

        /// <summary>
        /// Determines whether the provided path ends with the path directory separator sign '/'
        /// </summary>
        /// <param name="path">The path to test</param>
        /// <returns><b>true</b> if the path ends with the sign '/' <b>false</b> otherwise</returns>
        public static bool IsLastCharDirectorySeparator(this string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return false;
            }

            return path[path.Length - 1] == VFSPATH_LEVEL_SEPARATOR;
        }

        /// <summary>
        /// Converts path to instance created
        /// </summary>
        /// <param name="path">Path to be converted</param>
        /// <param name="rootPath">Root path</param>
        public static VfsPath ToAbsolutePath(this string path, VfsPath rootPath)
        {
            return ToAbsolutePathString(path, rootPath);
        }

        /// <summary>
        /// Converts a virtual path given as a relative path to an absolute path with provided <paramref name="rootPath"/>.
        /// </summary>
        /// <param name="path">The path to be converted. If the path contains protocol definition, the original path is returned, otherwise virtual path separators are ensured for the path and then the path is combined with <paramref name="rootPath"/> to obtain the absolute path.</param>
        /// <param name="rootPath">The root path to be used as prefix of <paramref name="path"/> if path contains no valid protocol information.</param>
        /// <returns>
        /// An absolute path referring to target node specified by <paramref name="path"/>. Plain strings containing no path information
        /// (eg. node names) are presumed to be relative to the current directory and converted to absolute paths.
        /// </returns>
        public static string ToAbsolutePathString(this string path, VfsPath rootPath)
        {
            if (path == null)
                throw new ArgumentNullException("path");

            if (rootPath == null)
                throw new ArgumentNullException("rootPath");

            // "" and "/" both mean the root itself.
            if (path == string.Empty || path.Length == 1 && path.First() == VFSPATH_LEVEL_SEPARATOR)
            {
                return rootPath.AbsolutePath;
            }

            // Any ':' counts as a protocol, so "a:b" is returned as is and never combined with the
            // root.
            if (!path.HasProtocol())
            {
                // Leading slashes are trimmed so "/x" is relative to the root, not rooted at the
                // start of the string.
                return Combine(rootPath.AbsolutePath, path.EnsurePathStarthDirectorySeparatorDeleted());
            }

            return path;
        }

        /// <summary>
        /// Determines whether the provided path contains a protocol part.
        /// </summary>
        /// <param name="path">The path.</param>
        public static bool HasProtocol(this string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return false;
            }

            // Only checks for a ':' anywhere; the text before it is not validated.
            return path.IndexOf(PROTOCOL_SEPARATOR) > NOT_FOUND_INDEX;
        }

        /// <summary>
        /// Ensures that the provided path parameter does not contain protected directory separator as a first character.
        /// </summary>
        /// <param name="path">The path.</param>
        public static string EnsurePathStarthDirectorySeparatorDeleted(this string path)
        {
            if (path == null)
                throw new ArgumentNullException("path");

            // TrimStart removes every leading '/', not just one.
            return path.TrimStart(VFSPATH_LEVEL_SEPARATOR);
        }

        /// <summary>
        /// Ensures that the provided path parameter does not contain protected directory separator as a last character.
        /// </summary>
        /// <param name="path">The path.</param>
        public static string EnsurePathEndSeparatorDeleted(this string path)
        {
            if (path == null)
                throw new ArgumentNullException("path");

            // TrimEnd removes every trailing '/'. For example "abc:/" becomes "abc:", so its root
            // form is lost.
            return path.TrimEnd(VFSPATH_LEVEL_SEPARATOR);
        }

        /// <summary>
        /// Parses a stream containing unicode converted path
        /// </summary>
        /// <param name="path">VFS path to store in stream</param>
        public static Stream PathToStream(this VfsPath path)
        {
            return PathToStream((string)path);
        }

        /// <summary>
        /// Parses a stream containing unicode converted path
        /// </summary>
        /// <param name="path">String path to store in stream.</param>
        public static Stream PathToStream(this string path)
        {
            if (path == null)
            {
                throw new ArgumentNullException("path");
            }

            // Encoded as UTF-8 with no byte-order mark. StreamToPath decodes the same way.
            return new MemoryStream(Encoding.UTF8.GetBytes(path));
        }

        /// <summary>
        /// Gets the path from path stream.
        /// </summary>
        /// <param name="pathStream">The path stream.</param>
        public static string StreamToPath(this Stream pathStream)
        {
            if (pathStream == null)
                throw new ArgumentNullException("pathStream");

            // Rewinds so the whole stream is read, whatever the caller read before. The stream
            // must be seekable.
            if (pathStream.Position != 0L)
                pathStream.Position = 0L;

            // read path
            var data = new byte[pathStream.Length];
            pathStream.ReadExactly(data, 0, data.Length);

            return Encoding.UTF8.GetString(data);
        }

        /// <summary>
        /// Replaces identified virtual path level separator with valid one.
        /// </summary>
        /// <param name="originalPath">Original path to be checked.</param>
        /// <exception cref="System.ArgumentNullException">
        /// <para><paramref name="originalPath"/> is one of <b>null</b>.</para></exception>
        /// <returns>Path converted with valid virtual path level separator. The method returns original path string if not.</returns>
        public static string EnsurePathWithVfsPathLevelSeparator(this string originalPath)
        {
            if (originalPath == null)
                throw new ArgumentNullException("originalPath");

            return originalPath.Replace(INVALID_PATH_LEVEL_SEPARATOR, VFSPATH_LEVEL_SEPARATOR);
        }

        /// <summary>
        /// Fixes backslash signs in path with given particular string separator.
        /// </summary>
        /// <param name="originalPath">Original path to be checked.</param>
        /// <exception cref="System.ArgumentNullException">
        /// <para><paramref name="originalPath"/> is one of <b>null</b>.</para></exception>
        /// <returns>Path converted with valid virtual path level separator. The method returns original path string if not.</returns>
        public static string TryConvertBackslashesToVfsPathLevelSeparator(this string originalPath)
        {
            if (originalPath == null)
                throw new ArgumentNullException("originalPath");

            // When backslashes are allowed in names they are kept as data, not turned into
            // separators.
            if (IsBackslashInNodeNameAllowed)
            {
                return originalPath;
            }

            return originalPath.Replace(INVALID_PATH_LEVEL_SEPARATOR, VFSPATH_LEVEL_SEPARATOR);
        }

        /// <summary>
        /// Parses a file extension from a virtual path.
        /// </summary>
        /// <param name="path">The virtual path pointing to a node.</param>
        ///<returns>The file extension (including the dot), or an empty string if the file has no extension. For example ".png".</returns>
        public static string GetExtension(this string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return string.Empty;
            }

            // Trailing slashes are trimmed so a directory path such as "a/b.d/" still yields ".d".
            string test = path.EnsurePathEndSeparatorDeleted();

            int position = test.LastIndexOf('.');
            // A name ending in '.' has no extension. For example "file." gives "".
            if (position == NOT_FOUND_INDEX || dotSeparatorAtEnd(test))
            {
                return string.Empty;
            }

            int directoryPosition = test.LastIndexOf(VFSPATH_LEVEL_SEPARATOR);
            // A dot in an earlier directory name does not count. For example "a.b/c" gives "",
            // while "a/c.tar.gz" gives ".gz".
            return directoryPosition > position ? string.Empty : test.Substring(position);
        }

        /// <summary>
        /// Determine whether a path is only protocol (eg. "abc:/") 
        /// </summary>
        /// <param name="path">Path string</param>
        public static bool IsProtocolOnlyPath(this string path)
        {
            // Valid absolute paths end in ":/" only when nothing follows the protocol. The
            // comparison is culture-sensitive and case-sensitive.
            return IsValidAbsolutePath(path) && path.EndsWith(PROTOCOL_PATH_COMBINATION);
        }

        /// <summary>
        /// Gets the last part of the path without extension. If no extension provided, the method return same string as provided path.
        /// </summary>
        /// <param name="path">The path</param>
        /// <returns>Last path part without extension. (For example "picture" from "image/picture.png").</returns>
        public static string GetLastPathPartWithoutExtension(this string path)
        {
            // Throws for empty input. For a name with no '/' it gives PATH_EOF, so the name itself
            // is taken as the last part instead.
            string lastPart = GetLastPathPart(path);
            if (lastPart == PATH_EOF)
            {
                string name = path.EnsurePathEndSeparatorDeleted();
                if (name.IndexOf(VFSPATH_LEVEL_SEPARATOR) == NOT_FOUND_INDEX)
                    lastPart = name;
            }
            
            if (string.IsNullOrEmpty(lastPart))
            {
                return string.Empty;
            }

            // The extension is taken from the full path. It is empty whenever the last part has
            // none, so the substring length never goes below zero.
            string extension = GetExtension(path);
            if (!string.IsNullOrEmpty(extension))
            {
                return lastPart.Substring(0, lastPart.Length - extension.Length);
            }

            return lastPart;
        }

        private static bool isLastPathPart(string[] pathParts, int index)
        {
            return index == pathParts.Length - 1;
        }

        private static IEnumerable<T> innerMatchingMask<T>(IEnumerable<T> source, Func<T, string> nameSelector, string mask)
        {
            Regex regex = getMatchRegex(mask);
            foreach (var item in source)
            {
                string name = nameSelector(item);
                if (regex.IsMatch(name))
                {
                    yield return item;
                }
            }
        }

        /// <summary>
        /// Callers pass a non-empty string; Last() would throw on an empty one.
        /// </summary>
        private static bool dotSeparatorAtEnd(string path)
        {
            return path.Last() == '.';
        }

        /// <summary>
        /// Empty input throws IndexOutOfRange; callers check for the root first.
        /// </summary>
        private static bool lastCharIsDirectorySeparator(string absolutePath)
        {
            return absolutePath[absolutePath.Length - 1] == VFSPATH_LEVEL_SEPARATOR;
        }

        private static IEnumerable<string> innerIsMatchString(IEnumerable<string> nodeNames, string mask)
        {
            // The regex is built when enumeration starts, not when the method is called, and once
            // per enumeration.
            Regex regex = getMatchRegex(mask);
            foreach (var name in nodeNames)
            {
                if (regex.IsMatch(name))
                {
                    yield return name;
                }
            }
        }

        private static IEnumerable<TItem> innerMatchItemNames<TItem>(IEnumerable<TItem> items, string mask, Func<TItem, string> getItemNameFunc)
        {
            Regex regex = getMatchRegex(mask);
            foreach (var item in items)
            {
                if (regex.IsMatch(getItemNameFunc(item)))
                {
                    yield return item;
                }
            }
        }

        private static Regex getMatchRegex(string mask)
        {
            string maskToProcessEscaped = Regex.Escape(mask);
            // The replacements run on the escaped text, so only the user's '?' and '*' become
            // wildcards, ';' separates alternatives, and every other character stays literal. For
            // example "a?.t*" becomes "^(?:a.\.t.*)$". The regex is case-sensitive, unlike the path
            // checks.
            maskToProcessEscaped = StringUtil.Format("{0}(?:{1}){2}", REGEX_MASK_START, maskToProcessEscaped.Replace(SINGLE_WILDCARD, ".").Replace(MULTIPLE_WILDCARD, ".*").Replace(";", "|"), REGEX_MASK_END);
            return new Regex(maskToProcessEscaped);
        }

        /// <summary>
        /// Checks whether path is root and returns final form
        /// </summary>
        /// <param name="resultPath">The result path.</param>
        /// <returns>Result path</returns>
        private static string makeFinalPath(string resultPath)
        {
            // PATH_EOF marks "no such part": the result is blank, or starts with ':', meaning
            // nothing but a protocol remained.
            return StringUtil.IsNullOrWhiteSpace(resultPath) || resultPath[0].Equals(PROTOCOL_SEPARATOR) ? PATH_EOF : resultPath;
        }

        /// <summary>
        /// Determines whether the provided path has root format.
        /// </summary>
        /// <param name="absolutePath">A path to check</param>
        /// <returns><b>true</b> If the path argument doesn't contain any part</returns>
        private static bool isRootPath(string absolutePath)
        {
            // Any path ending in ":/" counts as a root, even one with text before the protocol
            // such as "x/abc:/".
            return absolutePath.EndsWith(StringUtil.Format("{0}{1}", PROTOCOL_SEPARATOR, VFSPATH_LEVEL_SEPARATOR));
        }

        /// <summary>
        /// Prepares the specified regex for regex cache
        /// </summary>
        /// <param name="regexPattern">The regex pattern.</param>
        private static Regex prepareRegex(string regexPattern)
        {
            // The path regexes ignore case and culture and are compiled once, since they stay in
            // use for the life of the process.
            return new Regex(regexPattern, RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.CultureInvariant);
        }        
    }
}
