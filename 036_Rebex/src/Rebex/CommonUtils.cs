using System;
using System.Collections.Generic ;
using System.IO ;
using System.Text.RegularExpressions;
using System.Reflection;

namespace Rebex
{
    #region class CommonUtils
    /// <summary>
    /// Various utility functions and helpers.
    /// </summary>
    static class CommonUtils
    {
        #region Construction

        /// <summary>
        /// Separator sets depend on the platform: where both separator characters are the same, the
        /// arrays hold only one copy, so no character is listed twice.
        /// </summary>
        static CommonUtils()
        {
            slashChars = new char[] { '/', '\\' };
            wildcardChars = new char[] { '*', '?' };

            invalidPathChars = GetInvalidPathCharsCore();

            // On Windows this holds both '\' and '/'; on platforms where the alternate separator
            // equals the primary one, it holds a single '/'.
            directorySeparatorChars = DirectorySeparatorChar == AltDirectorySeparatorChar
                ? new char[] { DirectorySeparatorChar }
                : new char[] { DirectorySeparatorChar, AltDirectorySeparatorChar };

            // Same as the separator set plus the volume separator, so trimming also strips a
            // trailing drive colon where the platform uses one.
            trimPathChars = DirectorySeparatorChar == AltDirectorySeparatorChar
                ? new char[] { DirectorySeparatorChar, VolumeSeparatorChar }
                : new char[] { DirectorySeparatorChar, AltDirectorySeparatorChar, VolumeSeparatorChar };
        }

        #endregion

        #region Regular Expressions

        /// <summary>
        /// Converts classical wildcards using the asterisk (*) and question mark (?) symbols to a Reg-Ex pattern.
        /// Escapes any other regular expression characters (dot, dash...) so they can be interpreted literally.
        /// </summary>
        public static Regex GetRegEx(string wildcardPattern, bool caseSensitive)
        {
            // Matching ignores case unless the caller asks for case sensitivity.
            RegexOptions options = caseSensitive ? RegexOptions.None : RegexOptions.IgnoreCase;
            // Escaping runs first so that dots, dashes and other regex symbols in the pattern
            // match literally; the escaped wildcard sequences are then swapped for their regex
            // equivalents.
            wildcardPattern = Regex.Escape(wildcardPattern);
            wildcardPattern = wildcardPattern.Replace(global::A.IOB.B(6616), global::A.IOB.B(6621))
            .Replace(global::A.IOB.B(6626), global::A.IOB.B(373));
            // The whole pattern is wrapped by fixed prefix and suffix strings before the Regex is
            // built, using the chosen case option.
            return new Regex(global::A.IOB.B(6631) + wildcardPattern + global::A.IOB.B(6634), options);
        }

        #endregion

        #region Paths

        /// <summary>
        /// Trims directory separator characters from the end of a string.
        /// If nothing remains, a single directory separator character is returned.
        /// </summary>
        /// <param name="path"></param>
        /// <returns>The path without trailing directory separator characters.</returns>
        public static string TrimTrailingBackslashes(string path)
        {
            // Every trailing separator is removed, so a path with a doubled separator at the end
            // loses both characters.
            path = path.TrimEnd (directorySeparatorChars);

            // A path made only of separators (for example "/" or "\\\\") would become empty; it is
            // reduced to one separator instead, so the root is kept.
            if (path.Length == 0)
                path = DirectorySeparatorChar.ToString ();

            return path;
        }

        #endregion

        #region Argument back-check

        /// <summary>
        /// Throws an exception if the array segment is invalid.
        /// </summary>
        /// <exception cref="ArgumentNullException"><paramref name="array"/> is <see langword="null"/>.</exception>
        /// <exception cref="ArgumentOutOfRangeException"><paramref name="index"/> is less than zero or index is greater than the last index of <paramref name="array"/>.</exception>
        /// <exception cref="ArgumentOutOfRangeException"><paramref name="count"/> is less than zero.</exception> 
        /// <exception cref="ArgumentOutOfRangeException"><paramref name="index"/> plus <paramref name="count"/>is less than zero or index plus <paramref name="count"/> is greater than the last index of <paramref name="array"/>.</exception>
        public static void CheckArraySegment(byte[] array, int index, int count)
        {
            if (array == null)
                throw new ArgumentNullException (global::A.IOB.B(1));

            // An index equal to array.Length is allowed, so an empty segment at the very end of
            // the array passes.
            if (index < 0 || index > array.Length)
                throw new ArgumentOutOfRangeException (global::A.IOB.B(59), global::A.IOB.B(6637));

            if (count < 0)
                throw new ArgumentOutOfRangeException (global::A.IOB.B(111), global::A.IOB.B(122));

            // If index + count overflows int, the sum wraps to a negative value, and the end < 0
            // test catches it.
            int end = index + count;

            // end may equal array.Length, meaning the segment runs exactly to the last byte.
            if (end < 0 || end > array.Length)
                throw new ArgumentOutOfRangeException (global::A.IOB.B(111), global::A.IOB.B(6698));
        }

        #endregion

        #region Version

        /// <summary>
        /// Returns version of the specified assembly.
        /// </summary>
        /// <param name="assembly">Assembly from which to get the version.</param>
        /// <exception cref="ArgumentNullException"><paramref name="assembly"/> is <see langword="null"/>.</exception>
        public static Version GetAssemblyVersion(Assembly assembly)
        {
            if (assembly == null)
                throw new ArgumentNullException (global::A.IOB.B(6769));

            return assembly.GetName ().Version;
        }

        /// <summary>
        /// Returns version of assembly containing the specified type.
        /// </summary>
        /// <param name="type">Type located in the assembly which version needs to be returned.</param>
        /// <exception cref="ArgumentNullException"><paramref name="type"/> is <see langword="null"/>.</exception>
        public static Version GetAssemblyVersion(Type type)
        {
            if (type == null)
                throw new ArgumentNullException (global::A.IOB.B(6786));

            return GetAssemblyVersion (type.Assembly);
        }

        /// <summary>
        /// Returns version of the assembly in which the <b>CommonUtils</b> class is located.
        /// </summary>
        public static Version GetAssemblyVersion()
        {
            return GetAssemblyVersion (typeof (CommonUtils));
        }
        #endregion

        #region Initialization

        /// <summary>
        /// Ensures the static data of this class are initialized.
        /// </summary>
        public static void EnsureInitialized()
        {
        }

        #endregion

        #region System.IO.Path staff

        public static string PathMarker
        {
            get { return global::A.IOB.B(6795); }
        }
        
        private static readonly char[] invalidPathChars;

        /// <summary>
        /// Directory separator chars on target platform.
        /// </summary>
        public static readonly char[] directorySeparatorChars;

        /// <summary>
        /// Directory and volume separator chars on target platform.
        /// </summary>
        public static readonly char[] trimPathChars;

        /// <summary>
        /// Both slash characters.
        /// </summary>
        public static readonly char[] slashChars;

        /// <summary>
        /// Wildcard characters.
        /// </summary>
        public static readonly char[] wildcardChars;

        /// <summary>
        /// Platform-specific character used to separate directory levels in a path string that reflects a hierarchical file system organization.
        /// </summary>
        public static char DirectorySeparatorChar
        {
            get { return Path.DirectorySeparatorChar; }
        }

        /// <summary>
        /// An alternate character used by the operating system to separate directory levels in a path string that reflects a hierarchical file system organization.
        /// </summary>
        public static char AltDirectorySeparatorChar
        {
            get { return Path.AltDirectorySeparatorChar; }
        }

        /// <summary>
        /// A platform-specific volume separator character.
        /// </summary>
        public static char VolumeSeparatorChar
        {
            get { return Path.VolumeSeparatorChar; }
        }
        /// <summary>
        /// The result is the platform's invalid path characters followed by the wildcards, the
        /// colon and the directory separators, so a value that passes contains no path structure at
        /// all.
        /// </summary>
        public static char [] GetInvalidPathCharsCore()
        {
            char [] invalid = Path.GetInvalidPathChars ();
            int invalidLength = invalid.Length;

            char [] wildcards;
            if (DirectorySeparatorChar != AltDirectorySeparatorChar)
                wildcards = new char[] { '*', '?', ':', DirectorySeparatorChar, AltDirectorySeparatorChar };
            else
                wildcards = new char[] { '*', '?', ':', DirectorySeparatorChar };

            char [] characters = new char [invalidLength + wildcards.Length];
            Array.Copy (invalid, 0, characters, 0, invalidLength);
            Array.Copy (wildcards, 0, characters, invalidLength, wildcards.Length);

            return characters;
        }
        
        /// <summary>
        /// Checks whether a path name contains only valid characters.
        /// </summary>
        /// <param name="path">The path to check.</param>
        /// <returns>
        /// <b>False</b> if the path contains any invalid path character, wildcard, colon or directory separator, 
        /// otherwise <b>true</b>.
        /// </returns>
        /// <exception cref="ArgumentNullException"><paramref name="path"/> is <see langword="null"/>.</exception> 
        public static bool IsPathValid(string path)
        {
            if (path == null)
                throw new ArgumentNullException (global::A.IOB.B(5843));

            // A single name such as "a.txt" passes; "dir/a.txt", "c:x" or "*.txt" fails.
            return path.IndexOfAny (invalidPathChars) < 0;
        }

        #endregion

        #region ProcessPath
        /// <summary>
        /// Recombines a relative path with base path.
        /// </summary>
        public static string ProcessPath(string path, string defaultPath, char[] directorySeparators)
        {
            return ProcessPath(path, defaultPath, directorySeparators, false, false);
        }
        /// <summary>
        /// Recombines a relative path with base path.
        /// </summary>
        public static string ProcessPath(string path, string defaultPath, char[] directorySeparators, bool resolveDots, bool keepEnding)
        {
            if (path == null)
                throw new ArgumentNullException (global::A.IOB.B(6800));

            if (defaultPath == null)
                throw new ArgumentNullException (global::A.IOB.B(6809));

            // An empty default path is rejected, because a relative path would otherwise be joined
            // onto nothing.
            if (defaultPath.Length == 0)
                throw new ArgumentException (global::A.IOB.B(6249), global::A.IOB.B(6809));

            if (directorySeparators == null)
                throw new ArgumentNullException (global::A.IOB.B(6832));

            if (directorySeparators.Length == 0)
                throw new ArgumentException (global::A.IOB.B(6853), global::A.IOB.B(6832));

            // An empty path resolves to the default path, which is returned as it is, without
            // normalization.
            if (path.Length == 0)
                return defaultPath;

            // A path starting with any of the given separators counts as rooted and ignores the
            // default path. Otherwise it is joined to the default path with the first separator,
            // e.g. "docs" with default "/home" gives "/home/docs".
            if (Array.IndexOf (directorySeparators, path [0]) >= 0)
                return ProcessPathInner (path, directorySeparators, resolveDots, keepEnding);
            else
                return ProcessPathInner (defaultPath + directorySeparators [0] + path, directorySeparators, resolveDots, keepEnding);
        }

        /// <summary>
        /// Normalizes the path; when requested, resolves all dots/doubledots.
        /// </summary>
        public static string ProcessPathInner(string path, char[] directorySeparators, bool resolveDots, bool keepEnding)
        {
            if (path == null)
                throw new ArgumentNullException (global::A.IOB.B(6800));

            if (path.Length == 0)
                throw new ArgumentException (global::A.IOB.B(6249), global::A.IOB.B(6800));

            if (directorySeparators == null)
                throw new ArgumentNullException (global::A.IOB.B(6832));

            if (directorySeparators.Length == 0)
                throw new ArgumentException (global::A.IOB.B(6853), global::A.IOB.B(6832));

            // The first separator is the one used in the output, so mixed input separators are all
            // rewritten to it.
            string firstPart = directorySeparators [0].ToString ();
            bool isRooted = Array.IndexOf (directorySeparators, path [0]) >= 0;

            // The length before trimming is kept so that it can show later whether the input ended
            // with a separator.
            int pathLength = path.Length; //// we'll determine later if keepEnding is necessery
            path = path.TrimEnd (directorySeparators);
            // A path made only of separators normalizes to a single separator.
            if (path.Length == 0)
                return firstPart;

            bool hasEndingSlash = keepEnding && path.Length < pathLength;
            // Counts the ".." segments that had no earlier segment to cancel; they are restored at
            // the front later.
            int filled = 0;

            List<string> parts = new List<string> ();
            // Split also yields empty entries between doubled separators; the loop skips them.
            string [] pathParts = path.Split (directorySeparators); 
            for (int i = 0; i < pathParts.Length; i++)
            {
                string part = pathParts [i];
                if (part == "")
                {
                    //// empty dir caused by double slash
                    continue;
                }

                if (part == global::A.IOB.B(373))
                {
                    if (!resolveDots)
                        parts.Add (part);
                }
                else if (part == global::A.IOB.B(368))
                {
                    // With resolveDots, ".." removes the segment before it. For example "a/b/../c"
                    // becomes "a/c".
                    if (!resolveDots)
                        parts.Add (part);
                    else if (parts.Count > 0)
                        parts.RemoveAt (parts.Count - 1); 
                    else
                        filled++;
                }
                else
                {
                    parts.Add (part);
                }
            }

            // A relative path keeps any ".." that climbs above its start, so "../../x" stays as it
            // is. A rooted path drops them, because nothing lies above the root.
            if (!isRooted)
                for (int i = 0; i < filled; i++)
                    parts.Insert (i, global::A.IOB.B(368));

            // If every segment cancels out, a rooted path gives the root and a relative one gives
            // the current-directory marker.
            if (parts.Count == 0)
            {
                if (isRooted)
                    return firstPart;
                path = global::A.IOB.B(373);
            }
            else if (parts.Count == 1)
                path = parts [0];
            else
                path = string.Join (firstPart, parts.ToArray ());

            if (isRooted)
                path = firstPart + path;

            // The trailing separator is added back only if keepEnding was set and the input had
            // one.
            if (hasEndingSlash)
                return path + firstPart;

            return path;
        }
        #endregion

        #region nullable object comparison

        /// <summary>
        /// Compares timestamps according to the specified rule.
        /// </summary>
        public static int? Compare(DateTime? left, DateTime? right, TimeComparisonGranularity granularity)
        {
            // A missing timestamp on either side makes the result null, meaning "not comparable",
            // rather than equal or unequal.
            if (left == null || right == null)
                return null;

            DateTime leftDateTime = left.Value;
            DateTime rightDateTime = right.Value;
            // Values are converted to UTC only when both kinds are known and differ. If either is
            // Unspecified, both are compared as stored.
            if ((leftDateTime.Kind != DateTimeKind.Unspecified) && (rightDateTime.Kind != DateTimeKind.Unspecified) && (leftDateTime.Kind != rightDateTime.Kind))
            {
                leftDateTime = leftDateTime.ToUniversalTime ();
                rightDateTime = rightDateTime.ToUniversalTime ();
            }
            switch (granularity)
            {
                case TimeComparisonGranularity.None:
                        break;
                case TimeComparisonGranularity.Seconds:
                    // Keeps whole seconds and drops only the sub-second ticks; the Kind is reset
                    // to Unspecified.
                    leftDateTime = new DateTime (leftDateTime.Year, leftDateTime.Month, leftDateTime.Day, leftDateTime.Hour, leftDateTime.Minute, leftDateTime.Second);
                    rightDateTime = new DateTime (rightDateTime.Year, rightDateTime.Month, rightDateTime.Day, rightDateTime.Hour, rightDateTime.Minute, rightDateTime.Second);
                    break;
                case TimeComparisonGranularity.TwoSeconds:
                    // Clearing the low bit rounds the second down to an even value, so 10:00:07
                    // and 10:00:06 compare equal and 10:00:08 does not.
                    int oddSecond = leftDateTime.Second & (~1);
                    leftDateTime = new DateTime (leftDateTime.Year, leftDateTime.Month, leftDateTime.Day, leftDateTime.Hour, leftDateTime.Minute, oddSecond);
                    oddSecond = rightDateTime.Second & (~1);
                    rightDateTime = new DateTime (rightDateTime.Year, rightDateTime.Month, rightDateTime.Day, rightDateTime.Hour, rightDateTime.Minute, oddSecond);
                    break;
                case TimeComparisonGranularity.Days:
                    // Only the calendar day is compared; the time of day is ignored.
                    leftDateTime = leftDateTime.Date;
                    rightDateTime = rightDateTime.Date;
                    break;
                default:
                    throw przdo.khwxb.sirmd (global::A.IOB.B(6898), granularity, global::A.IOB.B(385));
            }
            return leftDateTime.CompareTo (rightDateTime);
        }
        #endregion

        /// <summary>
        /// Gets a value indicating whether the current environment is a .Net Compact Framework.
        /// </summary>
        public static bool IsCompact
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Any exception from int.Parse (null, bad format, overflow) becomes false with result 0.
        /// </summary>
        public static bool TryParse(string s, out int result)
        {
            try
            {
                result = int.Parse(s);
                return true;
            }
            catch
            {
                result = default(int);
                return false;
            }
        }
    }
    #endregion
}
