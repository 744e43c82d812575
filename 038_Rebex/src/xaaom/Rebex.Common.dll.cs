/*
 * Detects the host operating system, runtime and architecture, and offers shared helpers for
 * argument checks, path normalization, wildcard matching, time comparison and one-shot timers.
 * Most platform checks run once and are cached, either in Lazy<bool> fields or in a flag-guarded
 * field, and several checks build on others; for example, the Android, iOS and macOS checks
 * consult the mobile-Mono check, which in turn needs the Mono check. The invalid-character tables
 * are built once during type initialization from the newline-based Windows test, and callers only
 * get copies of them. Timers started by ScheduleOnce are held in a shared static list until they
 * fire or are disposed. ComponentInfo records a component's name, version and licensed feature
 * mask, and FeatureMap builds such masks from product values.
 */
using System;

namespace xaaom
{
    /// <summary>
    /// Stateless apart from cached platform checks and the shared timer list, so every member is
    /// static and callable from any thread.
    /// </summary>
    internal static class PlatformUtils
    {
        public const string HiddenValue = "**********";
        // Invalid path characters on any platform.
        private static readonly char[] invalidPathChars = CreateInvalidPathChars(IsWindows).ToArray();
        // Invalid file name characters on any platform.
        private static readonly char[] invalidFileNameChars = CreateInvalidFileNameChars(IsWindows).ToArray();
        // Characters recognized as directory separators in a path on current platform.
        // First character is used as default directory separator (validation for minimum length).
        public static readonly char[] DirectorySeparators = DirectorySeparator == AltDirectorySeparator ? new[] { DirectorySeparator } : new[] { DirectorySeparator, AltDirectorySeparator };
        // Characters recognized as directory and drive separators in a path on current platform.
        public static readonly char[] PathSeparators = DirectorySeparator == AltDirectorySeparator ? new[] { DirectorySeparator, VolumeSeparator } : new[] { DirectorySeparator, AltDirectorySeparator, VolumeSeparator };
        // Characters recognized as valid or invalid in a path on posix OS or platform-independent.
        public static readonly char[] SlashChars = { '/', '\\' };
        // Characters recognized as valid or invalid in a path on windows OS.
        public static readonly char[] WildcardChars = { '*', '?' };
        /// <summary>
        /// Anchors both ends, so the pattern must match the whole input, not just a part of it.
        /// </summary>
        public static System.Text.RegularExpressions.Regex CreateWildcardRegex(string pattern, bool caseSensitive)
        {
            return CreateWildcardRegex(pattern, caseSensitive, true, true);
        }

        /// <summary>
        /// Converts a file-style wildcard pattern to a regex. '*' matches any run of characters,
        /// including an empty one, and '?' matches exactly one character. Every other character
        /// matches itself literally.
        /// </summary>
        public static System.Text.RegularExpressions.Regex CreateWildcardRegex(string pattern, bool caseSensitive, bool anchorStart, bool anchorEnd)
        {
            System.Text.RegularExpressions.RegexOptions options;
            if (caseSensitive)
            {
                options = System.Text.RegularExpressions.RegexOptions.None;
            }
            else
            {
                options = System.Text.RegularExpressions.RegexOptions.IgnoreCase;
            }

            // Escaping comes first so that regex metacharacters in the pattern, such as '.', '('
            // or '+', are taken literally. Escape turns '*' and '?' into "\*" and "\?", which the
            // next line can then find.
            pattern = System.Text.RegularExpressions.Regex.Escape(pattern);
            // Example: "*.t?t" escapes to "\*\.t\?t" and becomes ".*\.t.t". With both anchors it
            // is "^.*\.t.t$", which matches "a.txt" but not "a.txt.bak".
            pattern = pattern.Replace("\\*", ".*").Replace("\\?", ".");
            // Without the start anchor, the match may begin anywhere in the input. Without the end
            // anchor, it may stop before the end of the input.
            if (anchorStart)
            {
                pattern = "^" + pattern;
            }

            if (anchorEnd)
            {
                pattern = pattern + "$";
            }

            return new System.Text.RegularExpressions.Regex(pattern, options);
        }
        /// <summary>
        /// Evaluated on first access only. The result is then reused for the rest of the process.
        /// </summary>
        private static readonly System.Lazy<bool> windows10Check = new System.Lazy<bool>(CheckWindows10OrAbove);

        // Gets a value indicating whether on Windows 10 or above
        public static bool IsWindows10OrAbove
        {
            get { return windows10Check.Value; }
        }
        /// <summary>
        /// True only for NT version 6.0 exactly. Later 6.x releases report a different minor
        /// version and return false.
        /// </summary>
        public static bool IsWindowsVista
        {
            get
            {
                System.OperatingSystem os = System.Environment.OSVersion;
                return os.Platform == System.PlatformID.Win32NT && os.Version.Major == 6 && os.Version.Minor == 0;
            }
        }
        /// <summary>
        /// Removes every trailing separator but never returns an empty string. On a '/' platform,
        /// "/a/b//" becomes "/a/b", while "///" or "" becomes "/".
        /// </summary>
        public static string TrimTrailingSeparators(string path)
        {
            path = path.TrimEnd(DirectorySeparators);
            if (path.Length == 0)
            {
                path = DirectorySeparator.ToString();
            }

            return path;
        }
        // Caching Mono check result
        private static System.Type monoRuntimeType;
        private static bool monoRuntimeChecked = false;
        // Gets a value indicating whether Mono.Runtime is available.
        private static System.Type GetMonoRuntimeType()
        {
            System.Type runtimeType;
            // The flag, not a null check on monoRuntimeType, records that the lookup already ran.
            // A null result (no Mono) is therefore cached too and is not looked up again on later
            // calls.
            if (!monoRuntimeChecked)
            {
                try
                {
                    // Passing false makes a missing type yield null instead of throwing. The catch
                    // turns any other failure into the same "not Mono" result.
                    runtimeType = System.Type.GetType("Mono.Runtime", false);
                }
                catch
                {
                    runtimeType = null;
                }

                monoRuntimeType = runtimeType;
                monoRuntimeChecked = true;
            }
            else
            {
                runtimeType = monoRuntimeType;
            }

            return runtimeType;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static void CheckNotNull(object value, string paramName)
        {
            if (value == null)
            {
                throw new System.ArgumentNullException(paramName);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static void CheckHostname(string hostname, string paramName)
        {
            // Only null and blank input are rejected; the value is not trimmed for the caller. For
            // example, " host " passes unchanged, and "   " throws.
            if (hostname == null)
            {
                throw new System.ArgumentNullException(paramName);
            }

            if (hostname.Trim().Length == 0)
            {
                throw new System.ArgumentException("Hostname cannot be empty.", paramName);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static void CheckPort(int port, string paramName)
        {
            // Accepts 1 through 65535. Zero is rejected along with negative numbers and anything
            // above the 16-bit range.
            if (port < 1 || port > 65535)
            {
                throw caavl.tomrt(paramName, port, "Port is out of range of valid values.");
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static void CheckSegment(System.ArraySegment<byte> segment, string paramName)
        {
            if (segment.Array == null)
            {
                throw new System.ArgumentException(paramName);
            }
        }

        /// <summary>
        /// Uses the conventional parameter names "buffer", "offset" and "count" in any exception it
        /// throws.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static void CheckBuffer(byte[] buffer, int offset, int count)
        {
            CheckBuffer(buffer, "buffer", offset, "offset", count, "count");
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static void CheckBuffer(byte[] buffer, string bufferName, int offset, string offsetName, int count, string countName)
        {
            if (buffer == null)
            {
                throw new System.ArgumentNullException(bufferName);
            }

            // An offset equal to buffer.Length is allowed, so a zero-length range at the very end
            // of the array passes.
            if (offset < 0 || offset > buffer.Length)
            {
                throw caavl.tomrt(offsetName, offset, "Buffer offset is out of range.");
            }

            if (count < 0)
            {
                throw caavl.tomrt(countName, count, "Count is negative.");
            }

            // The negative test catches integer overflow. For example, offset 10 plus count
            // int.MaxValue wraps to a negative sum, which is rejected here instead of passing the
            // upper-bound check.
            if (offset + count < 0 || offset + count > buffer.Length)
            {
                throw caavl.tomrt(countName, count, "Count is greater than the number of elements from index to the end of the array.");
            }
        }

        /// <summary>
        /// Caches the mobile-Mono check. The Android, iOS and macOS checks, as well as
        /// GetPlatformDescription, read it.
        /// </summary>
        private static readonly System.Lazy<bool> mobileMonoCheck = new System.Lazy<bool>(CheckMobileMono);
        /// <summary>
        /// Any newline other than "\r\n" counts as Unix. IsWindows is defined as the negation of
        /// this test.
        /// </summary>
        public static bool HasUnixNewLine
        {
            get { return System.Environment.NewLine != "\r\n"; }
        }

        /// <summary>
        /// Produces a short text such as "en; utf-8" from the current culture's two-letter language
        /// code and the default encoding's web name. Either part becomes "unknown" when its value
        /// is null.
        /// </summary>
        public static string GetCultureAndEncoding()
        {
            System.Text.Encoding encoding = Rebex.EncodingTools.Default;
            System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.CurrentCulture;
            return qugru.jzdrp("{0}; {1}", culture != null ? culture.TwoLetterISOLanguageName : "unknown", encoding != null ? encoding.WebName : "unknown");
        }

        /// <summary>
        /// IsNetCore3OrAbove is constant true here, so this has the same result as IsMacOs.
        /// </summary>
        internal static bool IsMacOsOnNetCore()
        {
            return IsMacOs && IsNetCore3OrAbove;
        }

        private static readonly System.Lazy<bool> androidCheck = new System.Lazy<bool>(CheckAndroid);

        // Gets a value indicating whether the System.Object is running on .NetCoreApp3.0 or higher
        public static bool IsNetCore3OrAbove
        {
            // Fixed at true in this build; no runtime check is made.
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Builds a one-line text of the form "Platform: &lt;os&gt; &lt;architecture&gt;; CLR:
        /// &lt;framework&gt;". The OS is found through RuntimeInformation platform tests first,
        /// then by runtime-identifier prefixes, then by the OS description text. Where the runtime
        /// offers no RuntimeInformation, a shorter text made only from the runtime version and
        /// pointer size is returned instead.
        /// </summary>
        public static string GetPlatformDescription()
        {
            string os;
            string description;
            string architecture;
            string framework;
            try
            {
                description = System.Runtime.InteropServices.RuntimeInformation.OSDescription.Trim();

                // Read before the platform tests, because the fallback branches below use its
                // "ios-" and "android-" prefixes when none of the three main platform tests match.
                string runtimeId = System.Runtime.InteropServices.RuntimeInformation.RuntimeIdentifier;
                if (System.Runtime.InteropServices.RuntimeInformation.IsOSPlatform(System.Runtime.InteropServices.OSPlatform.Windows))
                {
                    os = "Windows";
                    // Example: "Microsoft Windows 10.0.22631" becomes "Windows 10.0.22631", which
                    // the prefix test below then rewrites as "Windows 11 (Build 22631)".
                    description = description.Replace("Microsoft ", "");
                    // Descriptions that start with this prefix are relabeled as Windows 11.
                    // Descriptions that don't match, such as "Windows 10.0.19045", are left as
                    // they are.
                    string windows11Prefix = "Windows 10.0.2";
                    if (description.StartsWith(windows11Prefix, System.StringComparison.Ordinal))
                    {
                        description = "Windows 11 (Build 2" + description.Substring(windows11Prefix.Length) + ")";
                    }
                }
                else if (System.Runtime.InteropServices.RuntimeInformation.IsOSPlatform(System.Runtime.InteropServices.OSPlatform.Linux))
                {
                    os = "Linux";
                    // On Linux and OSX, the mobile-Mono check decides whether the name becomes
                    // Android or iOS instead.
                    if (IsMobileMono)
                    {
                        os = "Android";
                    }
                }
                else if (System.Runtime.InteropServices.RuntimeInformation.IsOSPlatform(System.Runtime.InteropServices.OSPlatform.OSX))
                {
                    os = "macOS";
                    if (IsMobileMono)
                    {
                        os = "iOS";
                    }
                }
                else if (runtimeId.StartsWith("ios-", System.StringComparison.Ordinal))
                {
                    os = "iOS";
                }
                else if (runtimeId.StartsWith("android-", System.StringComparison.Ordinal))
                {
                    os = "Android";
                }
                else if (description.StartsWith("Darwin ", System.StringComparison.Ordinal))
                {
                    os = "iOS";
                }
                else if (description.StartsWith("Linux ", System.StringComparison.Ordinal))
                {
                    os = "Android";
                }
                else
                {
                    os = "Unknown";
                }

                // Avoids saying the OS name twice. "Linux 5.15.0" already contains "Linux" and is
                // used as it is. "Android" combined with "Linux 5.15.0" becomes "Android (Linux
                // 5.15.0)".
                if (description.Contains(os))
                {
                    os = description;
                }
                else
                {
                    os = os + " (" + description + ")";
                }
            }
            catch (System.PlatformNotSupportedException)
            {
                // Example: runtime version 4.0.30319 with 8-byte pointers gives "Platform: .NET
                // 4.0.30319 64-bit".
                System.Version runtimeVersion = System.Environment.Version;
                return qugru.eifgz("Platform: .NET {1}.{2}.{3} {0}-bit", new object[] { System.IntPtr.Size * 8, runtimeVersion.Major, runtimeVersion.Minor, runtimeVersion.Build });
            }

            // Named labels are used only for the four listed architectures. Any other value falls
            // back to a bit count derived from the pointer size.
            switch (System.Runtime.InteropServices.RuntimeInformation.ProcessArchitecture)
            {
                case System.Runtime.InteropServices.Architecture.X86:
                    architecture = "32-bit";
                    break;
                case System.Runtime.InteropServices.Architecture.X64:
                    architecture = "64-bit";
                    break;
                case System.Runtime.InteropServices.Architecture.Arm:
                    architecture = "32-bit ARM";
                    break;
                case System.Runtime.InteropServices.Architecture.Arm64:
                    architecture = "64-bit ARM";
                    break;
                default:
                    architecture = qugru.pvzkw("{0}-bit", System.IntPtr.Size * 8);
                    break;
            }

            // Only ".NET Core " texts are changed below. Any other framework description is
            // reported as it was read, after trimming.
            framework = System.Runtime.InteropServices.RuntimeInformation.FrameworkDescription.Trim();
            if (framework.StartsWith(".NET Core ", System.StringComparison.OrdinalIgnoreCase))
            {
                // Descriptions with this prefix carry a build number instead of a product version.
                // The tables below map that build number to a product version.
                string legacyPrefix = ".NET Core 4.6.";
                if (framework.StartsWith(legacyPrefix, System.StringComparison.OrdinalIgnoreCase))
                {
                    string build = framework.Substring(legacyPrefix.Length);
                    int dotIndex = build.IndexOf('.');
                    // First tries the part of the build before its first dot. For example,
                    // "26919.02" is looked up as "26919" and gives ".NET Core 2.1"; the full build
                    // is appended later, producing ".NET Core 2.1 (26919.02)".
                    switch (dotIndex < 0 ? build : build.Substring(0, dotIndex))
                    {
                        case "00001":
                        case "25519":
                            framework = ".NET Core 2.0";
                            break;
                        case "0":
                        case "26919":
                            framework = ".NET Core 2.1";
                            break;
                        case "27207":
                        case "27414":
                            framework = ".NET Core 2.2";
                            break;
                        default:
                            framework = null;
                            break;
                    }

                    // Only when the short key found nothing is the full build string tried. If
                    // that also fails, the result is ".NET Core 2.x". For example, "28008.01" has
                    // no short-key entry, so the full string maps it to 2.1.
                    if (framework == null)
                    {
                        switch (build)
                        {
                            case "28008.01":
                            case "27514.02":
                                framework = ".NET Core 2.1";
                                break;
                            case "27414.05":
                            case "28008.02":
                            case "28207.03":
                                framework = ".NET Core 2.2";
                                break;
                            default:
                                framework = ".NET Core 2.x";
                                break;
                        }
                    }

                    if (build != null)
                    {
                        framework = framework + " (" + build + ")";
                    }
                }
            }

            // Example result: "Platform: Windows 11 (Build 22631) 64-bit; CLR: .NET 8.0.1".
            return qugru.mumuv("Platform: {0} {1}; CLR: {2}", os, architecture, framework);
        }

        private static readonly System.Lazy<bool> iosCheck = new System.Lazy<bool>(CheckIos);

        private static readonly System.Lazy<bool> macOsCheck = new System.Lazy<bool>(CheckMacOs);

        public static void Initialize()
        {
        }

        public static string NewLine
        {
            get
            {
                return System.Environment.NewLine;
            }
        }

        public static char DirectorySeparator
        {
            get
            {
                return System.IO.Path.DirectorySeparatorChar;
            }
        }

        public static char AltDirectorySeparator
        {
            get
            {
                return System.IO.Path.AltDirectorySeparatorChar;
            }
        }

        public static char VolumeSeparator
        {
            get
            {
                return System.IO.Path.VolumeSeparatorChar;
            }
        }

        /// <summary>
        /// The managed thread id, which can differ from the operating system's thread id.
        /// </summary>
        public static int CurrentThreadId
        {
            get
            {
                return System.Environment.CurrentManagedThreadId;
            }
        }

        /// <summary>
        /// Returns a copy, so callers that change the array can't corrupt the cached table used by
        /// IsValidFileName.
        /// </summary>
        public static char[] GetInvalidPathChars()
        {
            return (char[])invalidPathChars.Clone();
        }

        public static char[] GetInvalidFileNameChars()
        {
            return (char[])invalidFileNameChars.Clone();
        }

        /// <summary>
        /// Rejects null with an exception. An empty string contains no invalid characters and
        /// therefore returns true.
        /// </summary>
        public static bool IsValidFileName(string value)
        {
            if (value == null)
            {
                throw new System.ArgumentNullException("value");
            }

            return value.IndexOfAny(invalidFileNameChars) < 0;
        }

        public static string CombinePath(string path, string currentPath, char[] separators)
        {
            return CombinePath(path, currentPath, separators, false, false);
        }

        /// <summary>
        /// Resolves path against currentPath, using separators[0] to join them. Whether '.' and
        /// '..' are collapsed and whether a trailing separator survives are both decided by
        /// NormalizePath.
        /// </summary>
        public static string CombinePath(string path, string currentPath, char[] separators, bool resolveDots, bool keepTrailingSeparator)
        {
            if (path == null)
            {
                throw new System.ArgumentNullException("path");
            }

            if (currentPath == null)
            {
                throw new System.ArgumentNullException("currentPath");
            }

            if (currentPath.Length == 0)
            {
                throw new System.ArgumentException("Path cannot be empty.", "currentPath");
            }

            if (separators == null)
            {
                throw new System.ArgumentNullException("separators");
            }

            if (separators.Length == 0)
            {
                throw new System.ArgumentException("Array cannot be empty.", "separators");
            }

            // An empty path means "stay where you are". The current path is returned exactly as
            // given and is not normalized.
            if (path.Length == 0)
            {
                return currentPath;
            }

            // A path that begins with any of the separators is taken as absolute, and currentPath
            // is ignored. For example, "/x" under "/a" gives "/x".
            if (System.Array.IndexOf(separators, path[0]) >= 0)
            {
                return NormalizePath(path, separators, resolveDots, keepTrailingSeparator);
            }

            // Example: path "b/../c" under "/a" with resolveDots gives "/a/b/../c", which
            // normalizes to "/a/c".
            return NormalizePath(string.Concat(currentPath, separators[0], path), separators, resolveDots, keepTrailingSeparator);
        }

        /// <summary>
        /// Splits the path on any of the separators and drops empty segments, which collapses
        /// repeated separators. It then rebuilds the path with separators[0]. If resolveDots is
        /// set, '.' segments are dropped and each '..' cancels the previous kept segment.
        /// </summary>
        public static string NormalizePath(string path, char[] separators, bool resolveDots, bool keepTrailingSeparator)
        {
            if (path == null)
            {
                throw new System.ArgumentNullException("path");
            }

            if (path.Length == 0)
            {
                throw new System.ArgumentException("Path cannot be empty.", "path");
            }

            if (separators == null)
            {
                throw new System.ArgumentNullException("separators");
            }

            if (separators.Length == 0)
            {
                throw new System.ArgumentException("Array cannot be empty.", "separators");
            }

            string separator = separators[0].ToString();
            // Absoluteness is taken from the first character before trimming. As a result, a path
            // made only of separators is still absolute, and the early return below gives the
            // root.
            bool isAbsolute = System.Array.IndexOf(separators, path[0]) >= 0;
            int originalLength = path.Length;
            // Trailing separators are removed here and re-added only at the end, and only when
            // keepTrailingSeparator asks for it.
            path = path.TrimEnd(separators);
            if (path.Length == 0)
            {
                return separator;
            }

            // Set only if trimming actually removed something. For example, "a/b/" with
            // keepTrailingSeparator yields "a/b/", while "a/b" stays "a/b".
            bool appendSeparator = keepTrailingSeparator && path.Length < originalLength;
            // Counts '..' segments that had no earlier segment to cancel. A relative path keeps
            // them as leading '..' segments; an absolute path drops them.
            int skippedParents = 0;
            famgm<string, vequs<string>> parts = swoyx.nbnen<string>(8);
            string[] segments = path.Split(separators);
            for (int index = 0; index < segments.Length; index++)
            {
                switch (segments[index])
                {
                    // Empty segments come from doubled or leading separators, such as the two in
                    // "//a". They carry no name and are skipped.
                    case "":
                        continue;
                    case ".":
                        if (resolveDots)
                        {
                            continue;
                        }

                        parts.dipco(segments[index]);
                        continue;
                    case "..":
                        if (!resolveDots)
                        {
                            parts.dipco(segments[index]);
                            continue;
                        }

                        // With resolveDots, a '..' takes back the last kept segment. For example,
                        // "a/b/../c" keeps a and c.
                        if (parts.cuxol > 0)
                        {
                            parts.axrzn(parts.cuxol - 1);
                            continue;
                        }
                        else
                        {
                            // Nothing is left to cancel, so the '..' is counted instead of kept.
                            // For example, "../../x" counts 2 and keeps only x.
                            skippedParents++;
                        }

                        continue;
                }

                parts.dipco(segments[index]);
            }
            // Puts the counted '..' segments back at the front of a relative path, so "../../x"
            // stays "../../x". For an absolute path, "/../x" becomes "/x", because there is
            // nothing above the root.
            if (!isAbsolute)
            {
                for (int index = 0; index < skippedParents; index++)
                {
                    parts.kzqof(index, "..");
                }
            }

            // If every segment was cancelled, an absolute path becomes the root and a relative one
            // becomes ".". For example, "/a/.." gives "/" and "a/.." gives ".".
            if (parts.cuxol == 0)
            {
                if (isAbsolute)
                {
                    parts.ukppj();
                    return separator;
                }

                path = ".";
            }
            else if (parts.cuxol == 1)
            {
                path = parts[0];
            }
            else
            {
                path = string.Join(separator, parts.rueoc());
            }

            parts.ukppj();
            // The root separator is added back here because splitting lost the leading empty
            // segment. For example, "/a/./b" with resolveDots gives "/a/b".
            if (isAbsolute)
            {
                path = separator + path;
            }

            if (appendSeparator)
            {
                return path + separator;
            }

            return path;
        }

        /// <summary>
        /// Compares two optional times at the requested precision and returns the CompareTo result.
        /// A missing value on either side gives null instead of a comparison.
        /// </summary>
        public static System.Nullable<int> CompareTimes(System.Nullable<System.DateTime> first, System.Nullable<System.DateTime> second, Rebex.TimeComparisonGranularity granularity)
        {
            if (!first.HasValue || !second.HasValue)
            {
                return default(System.Nullable<int>);
            }

            System.DateTime left = first.Value;
            System.DateTime right = second.Value;
            // Converts both values to UTC only when both have a known Kind and the Kinds differ.
            // An Unspecified value is compared by its raw ticks, without any shift.
            if (left.Kind != System.DateTimeKind.Unspecified && right.Kind != System.DateTimeKind.Unspecified && left.Kind != right.Kind)
            {
                left = left.ToUniversalTime();
                right = right.ToUniversalTime();
            }

            switch (granularity)
            {
                case Rebex.TimeComparisonGranularity.Seconds:
                    // Truncating drops milliseconds and smaller ticks. For example, 10:00:05.900
                    // and 10:00:05.100 compare as equal.
                    left = new System.DateTime(left.Year, left.Month, left.Day, left.Hour, left.Minute, left.Second);
                    right = new System.DateTime(right.Year, right.Month, right.Day, right.Hour, right.Minute, right.Second);
                    goto case Rebex.TimeComparisonGranularity.None;
                case Rebex.TimeComparisonGranularity.TwoSeconds:
                    // Clearing the lowest bit rounds the second down to an even number. For
                    // example, 13 and 12 both become 12 and compare equal, while 13 and 14 do not.
                    left = new System.DateTime(left.Year, left.Month, left.Day, left.Hour, left.Minute, left.Second & unchecked((int)0xfffffffe));
                    right = new System.DateTime(right.Year, right.Month, right.Day, right.Hour, right.Minute, right.Second & unchecked((int)0xfffffffe));
                    goto case Rebex.TimeComparisonGranularity.None;
                case Rebex.TimeComparisonGranularity.Days:
                    // Keeps only the calendar date, so any two times on the same day compare
                    // equal.
                    left = left.Date;
                    right = right.Date;
                    goto case Rebex.TimeComparisonGranularity.None;
                // Any value outside the four handled granularities is rejected instead of being
                // compared at some default precision.
                default:
                    throw caavl.tomrt("granularity", granularity, "Invalid enum value.");
                case Rebex.TimeComparisonGranularity.None:
                    return new System.Nullable<int>(left.CompareTo(right));
            }
        }

        public static bool IsWindows
        {
            get
            {
                // Windows is identified only by a "\r\n" newline. The invalid-character tables and
                // UsesWindowsPaths both depend on this test.
                return !HasUnixNewLine;
            }
        }

        /// <summary>
        /// True for NT version 6.2 or higher within major version 6, and for any major version
        /// above 6.
        /// </summary>
        public static bool IsWindows8OrAbove
        {
            get
            {
                System.OperatingSystem os = System.Environment.OSVersion;
                return os.Platform == System.PlatformID.Win32NT && (os.Version.Major > 6 || os.Version.Major == 6 && os.Version.Minor >= 2);
            }
        }
        private static bool CheckWindows10OrAbove()
        {
            System.OperatingSystem os = System.Environment.OSVersion;
            return os.Platform == System.PlatformID.Win32NT && os.Version.Major >= 10;
        }

        /// <summary>
        /// Goes through the cached lookup, so only the first call pays for the reflection lookup.
        /// </summary>
        public static bool IsMono
        {
            get { return GetMonoRuntimeType() != null; }
        }

        public static bool IsMacOs
        {
            get { return macOsCheck.Value; }
        }

        public static bool IsMobileMono
        {
            get { return mobileMonoCheck.Value; }
        }

        public static bool IsAndroid
        {
            get { return androidCheck.Value; }
        }

        public static bool IsIos
        {
            get { return iosCheck.Value; }
        }

        private static bool CheckMobileMono()
        {
            // Requires Mono and also an exact version of the core library assembly. Any other core
            // version, or a non-Mono runtime, gives false.
            return IsMono && typeof(object).Assembly.GetName().Version == new System.Version(2, 0, 5, 0);
        }

        /// <summary>
        /// Checks the runtime identifier first, then the Linux platform test combined with mobile
        /// Mono, and last the OS description prefix. Any exception along the way gives false.
        /// </summary>
        private static bool CheckAndroid()
        {
            try
            {
                if (System.Runtime.InteropServices.RuntimeInformation.RuntimeIdentifier.StartsWith("android-", System.StringComparison.Ordinal))
                {
                    return true;
                }

                if (System.Runtime.InteropServices.RuntimeInformation.IsOSPlatform(System.Runtime.InteropServices.OSPlatform.Linux))
                {
                    return IsMobileMono;
                }

                // Reached only when the platform is not reported as Linux. The description prefix
                // is then the last clue that is tried.
                return System.Runtime.InteropServices.RuntimeInformation.OSDescription.Trim().StartsWith("Linux ", System.StringComparison.Ordinal);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Mirrors the Android check: the "ios-" identifier, then OSX combined with mobile Mono,
        /// then a "Darwin " description prefix. Any exception gives false.
        /// </summary>
        private static bool CheckIos()
        {
            try
            {
                if (System.Runtime.InteropServices.RuntimeInformation.RuntimeIdentifier.StartsWith("ios-", System.StringComparison.Ordinal))
                {
                    return true;
                }

                if (System.Runtime.InteropServices.RuntimeInformation.IsOSPlatform(System.Runtime.InteropServices.OSPlatform.OSX))
                {
                    return IsMobileMono;
                }

                return System.Runtime.InteropServices.RuntimeInformation.OSDescription.Trim().StartsWith("Darwin ", System.StringComparison.Ordinal);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// macOS means an OSX platform that is not mobile Mono. This is the opposite of the iOS
        /// decision made on OSX in CheckIos.
        /// </summary>
        private static bool CheckMacOs()
        {
            try
            {
                // Only PlatformNotSupportedException is absorbed here, and it is treated as "not
                // macOS". Any other exception is not caught by this method.
                if (System.Runtime.InteropServices.RuntimeInformation.IsOSPlatform(System.Runtime.InteropServices.OSPlatform.OSX))
                {
                    return !IsMobileMono;
                }
            }
            catch (System.PlatformNotSupportedException)
            {
            }

            return false;
        }

        public static bool IsRestrictedPlatform
        {
            get
            {
                return false;
            }
        }

        public static bool UsesWindowsPaths
        {
            get
            {
                return IsWindows;
            }
        }

        /// <summary>
        /// Derives a worker count from the processor count, capped by the thread pool's minimum
        /// worker threads. It takes about a third of that value, limited to between 1 and 8.
        /// </summary>
        public static int GetWorkerCount()
        {
            int workerThreads, completionPortThreads;
            System.Threading.ThreadPool.GetMinThreads(out workerThreads, out completionPortThreads);
            int available = System.Math.Min(System.Environment.ProcessorCount, workerThreads);
            // Examples: 4 available gives (4+2)/3 = 2. 16 gives 6. 30 or more gives 8 because of
            // the cap. 1 gives 1, and 0 still gives 1 because of the lower bound.
            return System.Math.Max(1, System.Math.Min(8, (available + 2) / 3));
        }

        public static System.IDisposable ScheduleOnce(System.Action action, System.Action<System.Exception> errorHandler, int milliseconds)
        {
            // The milliseconds are turned into a TimeSpan. A value of 1500, for example, becomes
            // 1.5 seconds.
            System.TimeSpan delay = new System.TimeSpan(0, 0, 0, 0, milliseconds);
            return ScheduleOnce(action, errorHandler, delay);
        }
        /// <summary>
        /// Wraps a Timer that fires once and then removes and disposes itself. Disposing it early
        /// cancels it; a second Dispose does nothing.
        /// </summary>
        private class OneShotTimer : System.IDisposable
        {
            private readonly System.Threading.Timer timer;
            private System.Collections.Generic.LinkedListNode<System.Threading.Timer> node;
            private int disposed;
            public OneShotTimer(System.Threading.TimerCallback callback)
            {
                // Created with infinite due time and period, so it can't fire before it has been
                // registered and Start has set its delay.
                timer = new System.Threading.Timer(state =>
                    {
                        try
                        {
                            // Removes the timer from the shared list before running the callback.
                            // The finally block then disposes the timer even if the callback
                            // throws.
                            Unregister();
                            callback(state);
                        }
                        finally
                        {
                            Dispose();
                        }
                    }, null, System.Threading.Timeout.Infinite, System.Threading.Timeout.Infinite);
                // Adds the timer to the static activeTimers list, which keeps a reference to it
                // while it is pending.
                Register();
            }

            private void Register()
            {
                lock (activeTimers)
                {
                    node = activeTimers.AddLast(timer);
                }
            }

            private void Unregister()
            {
                // The atomic swap makes sure that only one caller gets the node. A tick racing
                // with Dispose can't remove the list entry twice.
                System.Collections.Generic.LinkedListNode<System.Threading.Timer> current = System.Threading.Interlocked.Exchange(ref node, null);
                if (current != null)
                {
                    lock (activeTimers)
                    {
                        activeTimers.Remove(current);
                    }
                }
            }

            public void Start(System.TimeSpan delay)
            {
                // Sets the due time to the requested delay. Until this call the timer stays idle.
                timer.Change(delay, lkjse.fogip);
            }

            public void Dispose()
            {
                // The first caller flips the flag from 0 to 1 and does the work. Every later call,
                // whether from user code or from the timer's own finally block, returns at once.
                if (System.Threading.Interlocked.CompareExchange(ref disposed, 1, 0) != 0)
                {
                    return;
                }

                try
                {
                    Unregister();
                }
                finally
                {
                    timer.Dispose();
                }
            }
        }

        /// <summary>
        /// Runs action once after the delay on a timer thread. Disposing the returned object before
        /// then cancels it.
        /// </summary>
        public static System.IDisposable ScheduleOnce(System.Action action, System.Action<System.Exception> errorHandler, System.TimeSpan delay)
        {
            OneShotTimer scheduled = new OneShotTimer(state =>
                {
                    try
                    {
                        action();
                    }
                    catch (System.Exception error)
                    {
                        // Exceptions from the action go to errorHandler when one is given. Without
                        // a handler they are swallowed and do not reach the timer thread.
                        if (errorHandler != null)
                        {
                            errorHandler(error);
                        }
                    }
                });
            scheduled.Start(delay);
            return scheduled;
        }

        /// <summary>
        /// Returns the value as UTC. A Local value is converted. An Unspecified value is assumed to
        /// be UTC already: its ticks are kept and only its Kind changes, so no offset is applied.
        /// </summary>
        public static System.DateTime ToUniversal(System.DateTime value)
        {
            if (value.Kind == System.DateTimeKind.Utc)
            {
                return value;
            }

            if (value.Kind == System.DateTimeKind.Unspecified)
            {
                return new System.DateTime(value.Ticks, System.DateTimeKind.Utc);
            }

            return value.ToUniversalTime();
        }
        /// <summary>
        /// Shared by every OneShotTimer and locked on itself during each add and remove. It holds
        /// only the timers that are still pending.
        /// </summary>
        private static readonly System.Collections.Generic.LinkedList<System.Threading.Timer> activeTimers = new System.Collections.Generic.LinkedList<System.Threading.Timer>();
        public static void Swap<T>(ref T first, ref T second)
        {
            T temp = first;
            first = second;
            second = temp;
        }

        /// <summary>
        /// Returns false for null and for values that are not disposable. Otherwise it disposes the
        /// value and returns true.
        /// </summary>
        public static bool TryDispose(object value)
        {
            System.IDisposable disposable = value as System.IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
                return true;
            }

            return false;
        }

        /// <summary>
        /// A 64-bit millisecond count, so it doesn't wrap the way the 32-bit TickCount does.
        /// </summary>
        internal static long TickCount
        {
            get
            {
                return System.Environment.TickCount64;
            }
        }

        public static bool IsDynamicCodeSupported
        {
            get { return System.Runtime.CompilerServices.RuntimeFeature.IsDynamicCodeSupported; }
        }

        /// <summary>
        /// Every table gets the control characters 0 through 31. Windows also gets '"', '&lt;',
        /// '&gt;' and '|'; other platforms add only '|'.
        /// </summary>
        private static System.Collections.Generic.List<char> CreateInvalidPathChars(bool windows)
        {
            System.Collections.Generic.List<char> chars = new System.Collections.Generic.List<char>();
            if (windows)
            {
                chars.Add('"');
                chars.Add('<');
                chars.Add('>');
                chars.Add('|');
            }
            else
            {
                chars.Add('|');
            }

            for (int code = 0; code < 32; code++)
            {
                chars.Add((char)code);
            }

            return chars;
        }

        /// <summary>
        /// Starts from a copy of the path table and adds '/'. On Windows it also adds '\\', ':',
        /// '*' and '?'. This means a file name can never contain a directory separator.
        /// </summary>
        private static System.Collections.Generic.List<char> CreateInvalidFileNameChars(bool windows)
        {
            // Reads the invalidPathChars field, which is already set, because that field's
            // initializer runs first.
            System.Collections.Generic.List<char> chars = new System.Collections.Generic.List<char>(invalidPathChars);
            chars.Add('/');
            if (windows)
            {
                chars.Add('\\');
                chars.Add(':');
                chars.Add('*');
                chars.Add('?');
            }

            return chars;
        }
    }

    /// <summary>
    /// Carries a single value of type T0 with an event, fixed at construction.
    /// </summary>
    internal class ValueEventArgs<T0> : System.EventArgs
    {
        private readonly T0 value;
        public T0 Value
        {
            get { return value; }
        }

        public ValueEventArgs(T0 value)
        {
            this.value = value;
        }
    }

    [System.Diagnostics.DebuggerStepThrough]
    internal static class ExceptionExtensions
    {
        /// <summary>
        /// Throws the exception again through ExceptionDispatchInfo. The stack trace recorded where
        /// the exception was first thrown is kept instead of being reset to this call site.
        /// </summary>
        public static void Rethrow(this System.Exception exception)
        {
            RethrowPreservingStack(exception);
        }

        public static int GetHResult(this System.Exception exception)
        {
            return exception.HResult;
        }

        private static void RethrowPreservingStack(System.Exception exception)
        {
            System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(exception).Throw();
        }

        /// <summary>
        /// The message is treated as a format string with the actual value as {0}. For example,
        /// "Bad value {0}." with 7 produces "Bad value 7.".
        /// </summary>
        public static void ThrowOutOfRange(string paramName, object actualValue, string message)
        {
            throw new System.ArgumentOutOfRangeException(paramName, actualValue, qugru.pvzkw(message, actualValue));
        }
    }

    /// <summary>
    /// Callers use the string values, not the field names, as category tags. Some of these values
    /// differ from the field names, for example Certificate is "CERT".
    /// </summary>
    internal class LogCategory
    {
        /// <summary>
        /// Generic info about miscellaneous stuff.
        /// </summary>
        public const string Info = "Info";
        /// <summary>
        /// Commands as they are being sent to and received from the server.
        /// </summary>
        public const string Command = "Command";
        /// <summary>
        /// Server responses.
        /// </summary>
        public const string Response = "Response";
        /// <summary>
        /// SocksServer messages.
        /// </summary>
        public const string SocksServer = "SocksServer";
        /// <summary>
        /// ZipNet batch operations.
        /// </summary>
        public const string Batch = "Batch";
        /// <summary>
        /// Proxy information.
        /// </summary>
        public const string Proxy = "Proxy";
        /// <summary>
        /// Deflate information.
        /// </summary>
        public const string Deflate = "DEFLATE";
        /// <summary>
        /// Diagnostic messages when checking X.509 certificates.
        /// </summary>
        public const string Certificate = "CERT";
        /// <summary>
        /// Diagnostic messages in HTTP protocol.
        /// </summary>
        public const string Http = "HTTP";
        /// <summary>
        /// Certificate revocation list exceptions and messages.
        /// </summary>
        public const string Crl = "CRL";
        /// <summary>
        /// Online certificate status protocol exceptions and messages.
        /// </summary>
        public const string Ocsp = "OCSP";
        /// <summary>
        /// Exchange Mail messages
        /// </summary>
        public const string Ews = "EWS";
        /// <summary>
        /// TLS and DTLS exceptions and messages
        /// </summary>
        public const string Tls = "TLS";
        /// <summary>
        /// Secure shell protocol messages
        /// </summary>
        public const string Ssh = "SSH";
        /// <summary>
        /// ZIP exceptions and messages
        /// </summary>
        public const string Zip = "ZIP";
        /// <summary>
        /// WebSocket exceptions and messages
        /// </summary>
        public const string WebSocket = "WebSocket";
        /// <summary>
        /// File transfer messages
        /// </summary>
        public const string FileTransfer = "FileTransfer";
        /// <summary>
        /// Scripting - generate code for any operation/call
        /// </summary>
        public const string Scripting = "Scripting";
        /// <summary>
        /// Graph operations
        /// </summary>
        public const string Graph = "Graph";
    }

    /// <summary>
    /// Defines Rebex component.
    /// </summary>
    internal class ComponentInfo
    {
        /// <summary>
        /// Length of plain (unhashed) activation code.
        /// </summary>
        private const int ActivationCodeLength = 8;
        /// <summary>
        /// Subscription type: subscription is assigned to single developer.
        /// </summary>
        private const int SingleDeveloperSubscription = 0;
        /// <summary>
        /// Assembly of this component.
        /// </summary>
        private System.Reflection.Assembly assembly;
        /// <summary>
        /// Licensed features.
        /// </summary>
        private zsjzo features;
        /// <summary>
        /// Full name of this component.
        /// </summary>
        private string fullName;
        /// <summary>
        /// Numeric identifier of this component.
        /// </summary>
        private int id;
        /// <summary>
        /// Version of this component.
        /// </summary>
        private System.Version version;
        /// <summary>
        /// Activation code of this component.
        /// </summary>
        private string activationCode;
        /// <summary>
        /// Encodes the activation code of this component.
        /// </summary>
        private nfcgd activationEncoder;
        /// <summary>
        /// Null when the component is created under mobile Mono, or when the calling assembly can't
        /// be obtained.
        /// </summary>
        public System.Reflection.Assembly Assembly
        {
            get
            {
                return assembly;
            }

            private set
            {
                assembly = value;
            }
        }

        /// <summary>
        /// Gets licensed features in this component.
        /// </summary>
        public zsjzo Features
        {
            get
            {
                return features;
            }

            private set
            {
                features = value;
            }
        }

        /// <summary>
        /// Gets the full name of this component.
        /// </summary>
        public string FullName
        {
            get
            {
                return fullName;
            }

            private set
            {
                fullName = value;
            }
        }

        /// <summary>
        /// Gets the numeric identifier of this component.
        /// </summary>
        public int Id
        {
            get
            {
                return id;
            }

            private set
            {
                id = value;
            }
        }

        /// <summary>
        /// Gets the string version of this component
        /// </summary>
        public System.Version Version
        {
            get
            {
                return version;
            }

            private set
            {
                version = value;
            }
        }

        /// <summary>
        /// Gets the activation code of this component.
        /// </summary>
        public string ActivationCode
        {
            get
            {
                return activationCode;
            }

            private set
            {
                activationCode = value;
            }
        }

        /// <summary>
        /// Gets the encoded activation code.
        /// </summary>
        public nfcgd ActivationEncoder
        {
            get
            {
                return activationEncoder;
            }

            private set
            {
                activationEncoder = value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="xaaom.ComponentInfo"/> class.
        /// </summary>
        public ComponentInfo(zsjzo features, string name, int id, string extra, string activationCode, nfcgd activationEncoder)
        {
            // The calling assembly is looked up only outside mobile Mono. Any failure leaves
            // Assembly null instead of failing the constructor.
            if (!PlatformUtils.IsMobileMono)
            {
                try
                {
                    Assembly = System.Reflection.Assembly.GetCallingAssembly();
                }
                catch
                {
                    this.Assembly = null;
                }
            }

            Features = features;
            // For example, the name "Net" gives the full name "Rebex.Net", which ToString also
            // returns.
            FullName = "Rebex." + name;
            // The id serves as both the identifier and the build part of the version. For example,
            // id 42 gives version 8.0.42. A negative id makes the Version constructor throw.
            Version = new System.Version(8, 0, id);
            ActivationCode = activationCode;
            ActivationEncoder = activationEncoder;
            Id = id;
        }

        public override string ToString()
        {
            return FullName;
        }

        /// <summary>
        /// Gets major, minor and build version, omits revision part of this component version
        /// </summary>
        /// <returns>Major, minor and build version, omits revision part, i.e "2.2.6"</returns>
        public string GetShortVersion()
        {
            // Leaves out the revision part. The version built in the constructor, for example,
            // gives "8.0.42".
            return qugru.mumuv("{0}.{1}.{2}", Version.Major, Version.Minor, Version.Build);
        }
    }
}

namespace xaaom
{
    /// <summary>
    /// Turns product values into combined feature masks. A value that matches no single product is
    /// treated as a set of flags, and each flag's features are merged.
    /// </summary>
    internal static class FeatureMap
    {
        /// <summary>
        /// Returns the fixed feature mask for a single product. Unknown values give zero.
        /// </summary>
        private static zsjzo GetFeatures(vxyxr product)
        {
            switch (product)
            {
                case vxyxr.bpwbg:
                    return zsjzo.aaxtz | zsjzo.xfdrt;
                case vxyxr.nnofm:
                    return zsjzo.aaxtz | zsjzo.zccrg;
                case vxyxr.uoufa:
                    return zsjzo.aaxtz | zsjzo.iuyss;
                case vxyxr.hhawt:
                    return zsjzo.aaxtz | zsjzo.yqgdr | zsjzo.rujgf;
                case vxyxr.qkmdy:
                    return zsjzo.aaxtz | zsjzo.rujgf | zsjzo.xskql;
                case vxyxr.vxakc:
                    return zsjzo.aaxtz | zsjzo.dmqjm | zsjzo.rujgf | zsjzo.nzwnh;
                case vxyxr.ldokr:
                    return zsjzo.aaxtz | zsjzo.krigb | zsjzo.pujck | zsjzo.avnzw | zsjzo.rujgf | zsjzo.ojkhi | zsjzo.vogga | zsjzo.vcrik | zsjzo.qgtqi;
                case vxyxr.doqcg:
                    return zsjzo.aaxtz | zsjzo.rujgf | zsjzo.qebtt | zsjzo.oqmib | zsjzo.thvda;
                case vxyxr.zunnj:
                    return zsjzo.aaxtz | zsjzo.rujgf | zsjzo.epffo;
                case vxyxr.rmjrn:
                    return zsjzo.aaxtz | zsjzo.rujgf | zsjzo.ivugg;
                case vxyxr.aicyy:
                    return zsjzo.aaxtz | zsjzo.rujgf | zsjzo.rxprn;
                case vxyxr.nburs:
                    return zsjzo.aaxtz | zsjzo.rujgf | zsjzo.kjpfl;
                case vxyxr.dfftn:
                    return zsjzo.aaxtz | zsjzo.avnzw | zsjzo.vcrik;
                case vxyxr.jdegf:
                    return zsjzo.aaxtz | zsjzo.avnzw | zsjzo.rujgf | zsjzo.vogga | zsjzo.qgtqi;
                case vxyxr.qwdfx:
                    return zsjzo.aaxtz | zsjzo.pujck | zsjzo.avnzw | zsjzo.rujgf | zsjzo.vogga;
                case vxyxr.halmi:
                    return zsjzo.aaxtz | zsjzo.avnzw | zsjzo.rujgf | zsjzo.ojkhi | zsjzo.vogga;
                case vxyxr.orzkq:
                    return zsjzo.aaxtz | zsjzo.krigb | zsjzo.avnzw | zsjzo.rujgf | zsjzo.vogga;
                case vxyxr.ufotv:
                    return zsjzo.aaxtz | zsjzo.avnzw | zsjzo.rujgf | zsjzo.vogga;
                case vxyxr.wocbi:
                    return zsjzo.aaxtz | zsjzo.dmqjm | zsjzo.rujgf | zsjzo.xskql | zsjzo.qebtt | zsjzo.oqmib | zsjzo.thvda | zsjzo.nzwnh;
                case vxyxr.jrshk:
                    return zsjzo.aaxtz | zsjzo.dmqjm | zsjzo.vmmhm | zsjzo.yqgdr | zsjzo.rujgf | zsjzo.xskql | zsjzo.nzwnh;
                case vxyxr.ltgog:
                    // Sets every bit except the sign bit, so this product's mask includes every
                    // feature value that fits in those bits.
                    return (zsjzo)int.MaxValue;
                default:
                    return (zsjzo)0;
            }
        }

        /// <summary>
        /// Tries a direct lookup first, so a product that has its own entry is never split into
        /// bits.
        /// </summary>
        public static zsjzo ResolveFeatures(vxyxr products)
        {
            zsjzo features = GetFeatures(products);
            // Zero means there was no direct entry. The value is then read as a set of product
            // flags.
            if (features == 0)
            {
                for (int flag = 1; flag <= 1073741824; flag <<= 1)
                {
                    // For each set bit, the features of that bit alone are ORed into the result.
                    // For example, a value with bits 1 and 4 set gives GetFeatures(1) |
                    // GetFeatures(4).
                    if ((flag & (int)products) == flag)
                    {
                        features |= GetFeatures((vxyxr)flag);
                    }
                }
            }

            return features;
        }
    }
}
