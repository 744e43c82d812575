/*
 * Supplies platform helpers shared across the library: argument checks, wildcard-to-regex
 * conversion, path combining and normalization, time comparison, OS and runtime detection,
 * one-shot delayed actions and a millisecond counter that survives tick-count wraparound. The
 * static constructor builds the invalid-character and separator tables from the host's newline
 * convention and path separators, and seeds the tick counter, before any member is used. OS and
 * runtime checks are computed once through Lazy values that chain into each other: macOS, Android
 * and iOS detection read the Xamarin check, which reads the cached Mono type lookup. Scheduled
 * actions run on System.Threading.Timer instances that sit in a shared, locked list from
 * scheduling until they fire or are disposed. Path helpers take the separator set as a parameter
 * and use separators[0] when rebuilding a path.
 */
using Rebex;
using ecsrc = tzguv.ilden;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace hlyiy
{
    internal static class PlatformUtils
    {
        /// <summary>
        /// One-shot timer wrapper returned by ScheduleAction. The timer is created disabled,
        /// entered in the static activeTimers list, and armed only by Start, so it stays referenced
        /// from static state while it waits. Firing or disposing removes it from the list and
        /// disposes the timer.
        /// </summary>
        private sealed class DelayedAction : IDisposable
        {
            private readonly Timer timer;

            /// <summary>
            /// The timer's node in activeTimers, or null once removed; swapped out atomically so
            /// the callback and Dispose cannot both remove it.
            /// </summary>
            private LinkedListNode<Timer> node;

            /// <summary>
            /// 0 until Dispose first runs, then 1; it makes Dispose idempotent across threads.
            /// </summary>
            private int disposed;

            public DelayedAction(TimerCallback action)
            {
                // Due time and period of -1 (infinite) keep the timer from firing until Start
                // calls Change, so Register has set node before the callback can ever run.
                timer = new Timer(state =>
                {
                    try
                    {
                        // Removing the node before running the action means the list no longer
                        // holds the timer while user code runs, even if that code throws.
                        Unregister();
                        action(state);
                    }
                    finally
                    {
                        // Every firing ends in Dispose, making the timer single-use; the disposed
                        // flag makes any later Dispose from the caller a no-op.
                        Dispose();
                    }
                }, null, -1, -1);
                // Registration comes after the timer exists but before Start, so there is no
                // window in which a fired callback sees a null node and leaves the timer listed.
                Register();
            }

            private void Register()
            {
                // The static list is shared by all DelayedAction instances on all threads, so adds
                // and removes are serialized on the list object itself.
                LinkedList<Timer> linkedList = activeTimers;
                bool lockTaken = false;
                try
                {
                    Monitor.Enter(linkedList, ref lockTaken);
                    node = activeTimers.AddLast(timer);
                }
                finally
                {
                    if (lockTaken)
                    {
                        Monitor.Exit(linkedList);
                    }
                }
            }

            private void Unregister()
            {
                // Only the first caller to swap node to null gets the node and removes it; a later
                // call from the callback or from Dispose sees null and skips the lock entirely.
                LinkedListNode<Timer> registeredNode = Interlocked.Exchange(ref node, null);
                if (registeredNode != null)
                {
                    LinkedList<Timer> linkedList = activeTimers;
                    bool lockTaken = false;
                    try
                    {
                        Monitor.Enter(linkedList, ref lockTaken);
                        activeTimers.Remove(registeredNode);
                    }
                    finally
                    {
                        if (lockTaken)
                        {
                            Monitor.Exit(linkedList);
                        }
                    }
                }
            }

            /// <summary>
            /// Arms the timer for a single firing after delay milliseconds; -1 leaves it disabled,
            /// and other negative values make Timer.Change throw ArgumentOutOfRangeException.
            /// </summary>
            public void Start(int delay)
            {
                timer.Change(delay, -1);
            }

            public void Dispose()
            {
                // The first caller flips 0 to 1 and proceeds; every later caller returns at once,
                // so the timer is unregistered and disposed exactly once.
                if (Interlocked.CompareExchange(ref disposed, 1, 0) != 0)
                {
                    return;
                }
                try
                {
                    Unregister();
                }
                finally
                {
                    // Disposed in finally so the timer is released even if removal from the list
                    // throws.
                    timer.Dispose();
                }
            }
        }

        public const string PasswordMask = "**********";

        /// <summary>
        /// Built once in the static constructor and handed out only as copies; the file-name set is
        /// a superset of this one.
        /// </summary>
        private static readonly char[] invalidPathChars;

        private static readonly char[] invalidFileNameChars;

        public static readonly char[] DirectorySeparators;

        public static readonly char[] DirectoryAndVolumeSeparators;

        public static readonly char[] SlashChars;

        public static readonly char[] WildcardChars;

        /// <summary>
        /// Each runtime and OS flag is evaluated on first read and cached for the process lifetime.
        /// </summary>
        private static readonly Lazy<bool> isNetCoreLazy;

        /// <summary>
        /// Cached result of looking up the Mono.Runtime type; monoRuntimeTypeResolved records that
        /// the lookup has already run, since null is also a valid cached answer.
        /// </summary>
        private static Type monoRuntimeType;

        private static bool monoRuntimeTypeResolved;

        private static readonly Lazy<bool> isXamarinLazy;

        private static readonly Lazy<bool> isAndroidLazy;

        private static readonly Lazy<bool> isIosLazy;

        private static readonly Lazy<bool> isMacOsLazy;

        /// <summary>
        /// Holds every pending DelayedAction timer; guarded by locking on the list instance.
        /// </summary>
        private static readonly LinkedList<Timer> activeTimers;

        private static readonly object tickLock;

        /// <summary>
        /// Last Environment.TickCount seen, as unsigned, and the running 64-bit total built from
        /// it; both are read and written only under tickLock after startup.
        /// </summary>
        private static uint lastTickCount;

        private static long tickTotal;

        /// <summary>
        /// 2^32, the period of a 32-bit tick counter; it is added when the unsigned count has
        /// wrapped past zero.
        /// </summary>
        private const long TickCountWrap = 4294967296L;

        /// <summary>
        /// Runs once before first use and fills every static table; later members read these arrays
        /// and lazies without further checks.
        /// </summary>
        static PlatformUtils()
        {
            SlashChars = new char[] { '/', '\\' };
            WildcardChars = new char[] { '*', '?' };
            isNetCoreLazy = new Lazy<bool>(DetectNetCore);
            isXamarinLazy = new Lazy<bool>(DetectXamarin);
            isAndroidLazy = new Lazy<bool>(DetectAndroid);
            isIosLazy = new Lazy<bool>(DetectIos);
            isMacOsLazy = new Lazy<bool>(DetectMacOs);
            activeTimers = new LinkedList<Timer>();
            tickLock = new object();
            List<char> pathChars = new List<char>();
            // The quote and angle-bracket characters are added only when the newline is CRLF
            // (IsWindows); the pipe and control characters are added on every platform.
            if (IsWindows)
            {
                pathChars.Add('"');
                pathChars.Add('<');
                pathChars.Add('>');
            }
            pathChars.Add('|');
            // Adds control characters 0 through 31 to both the path and file-name sets.
            for (int i = 0; i < 32; i++)
            {
                pathChars.Add((char)i);
            }
            // The file-name set starts as a copy of the path set and adds '/', plus '\\', ':', '*'
            // and '?' on Windows, so a name that passes IsValidFileName has none of the path
            // characters either.
            List<char> fileNameChars = new List<char>(pathChars);
            fileNameChars.Add('/');
            if (IsWindows)
            {
                fileNameChars.Add('\\');
                fileNameChars.Add(':');
                fileNameChars.Add('*');
                fileNameChars.Add('?');
            }
            invalidPathChars = pathChars.ToArray();
            invalidFileNameChars = fileNameChars.ToArray();
            // When the primary and alternate separators coincide, the arrays avoid listing the
            // same character twice, so one-character and two-character separator sets are both
            // possible.
            if (DirectorySeparatorChar == AltDirectorySeparatorChar)
            {
                DirectorySeparators = new char[] { DirectorySeparatorChar };
                DirectoryAndVolumeSeparators = new char[] { DirectorySeparatorChar, VolumeSeparatorChar };
            }
            else
            {
                DirectorySeparators = new char[] { DirectorySeparatorChar, AltDirectorySeparatorChar };
                DirectoryAndVolumeSeparators = new char[] { DirectorySeparatorChar, AltDirectorySeparatorChar, VolumeSeparatorChar };
            }
            // The total starts at the current tick count read as unsigned, so MonotonicTickCount
            // continues from it rather than from zero.
            int tickCount = Environment.TickCount;
            lastTickCount = (uint)tickCount;
            tickTotal = (uint)tickCount;
        }

        public static CultureInfo InvariantCulture => CultureInfo.InvariantCulture;

        public static Regex WildcardToRegex(string pattern, bool ignoreCase)
        {
            return WildcardToRegex(pattern, ignoreCase, startOfInput: true, endOfInput: true);
        }

        /// <summary>
        /// Regex.Escape turns '*' into "\*" and '?' into "\?", which are then widened to ".*" and
        /// "."; every other character stays literal. Example: "*.txt" escapes to "\*\.txt", becomes
        /// ".*\.txt", and with both anchors "^.*\.txt$".
        /// </summary>
        public static Regex WildcardToRegex(string pattern, bool ignoreCase, bool startOfInput, bool endOfInput)
        {
            RegexOptions options = ((!ignoreCase) ? RegexOptions.None : RegexOptions.IgnoreCase);
            pattern = Regex.Escape(pattern);
            pattern = pattern.Replace("\\*", ".*").Replace("\\?", ".");
            if (startOfInput)
            {
                pattern = "^" + pattern;
            }
            if (endOfInput)
            {
                pattern += "$";
            }
            return new Regex(pattern, options);
        }

        public static string TrimTrailingSeparators(string path)
        {
            // Strips every trailing primary or alternate separator; a path made only of
            // separators, or an empty path, becomes a single DirectorySeparatorChar rather than
            // "". Example: "/a/b//" gives "/a/b", and "///" gives "/".
            string trimmed = path.TrimEnd(DirectorySeparators);
            if (trimmed.Length == 0)
            {
                return DirectorySeparatorChar.ToString();
            }
            return trimmed;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void CheckNotNull(object value, string paramName)
        {
            if (value == null)
            {
                throw new ArgumentNullException(paramName);
            }
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void CheckHostname(string hostname, string paramName)
        {
            if (hostname == null)
            {
                throw new ArgumentNullException(paramName);
            }
            // Whitespace-only hostnames are rejected as well as empty ones; the hostname itself is
            // not trimmed or otherwise changed.
            if (hostname.Trim().Length == 0)
            {
                throw new ArgumentException("Hostname cannot be empty.", paramName);
            }
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void CheckPort(int port, string paramName)
        {
            // Accepts 1 through 65535; 0 and negative values are rejected.
            if (port < 1 || port > 65535)
            {
                throw ExceptionUtils.CreateArgumentOutOfRangeException(paramName, port, "Port is out of range of valid values.");
            }
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void CheckArraySegment(ArraySegment<byte> segment, string paramName)
        {
            // Only a segment whose Array is null (the default ArraySegment) is rejected; offset
            // and count are not checked here.
            if (segment.Array == null)
            {
                throw new ArgumentException(paramName);
            }
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void CheckBufferArguments(byte[] buffer, int offset, int count)
        {
            CheckBufferArguments(buffer, "buffer", offset, "offset", count, "count");
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void CheckBufferArguments(byte[] buffer, string bufferName, int offset, string offsetName, int count, string countName)
        {
            if (buffer == null)
            {
                throw new ArgumentNullException(bufferName);
            }
            if (offset < 0 || offset > buffer.Length)
            {
                throw ExceptionUtils.CreateArgumentOutOfRangeException(offsetName, offset, "Buffer offset is out of range.");
            }
            if (count < 0)
            {
                throw ExceptionUtils.CreateArgumentOutOfRangeException(countName, count, "Count is negative.");
            }
            // Computing the end separately catches int overflow: offset 10 with count int.MaxValue
            // wraps to a negative end and is rejected instead of passing the bounds test.
            int end = offset + count;
            if (end < 0 || end > buffer.Length)
            {
                throw ExceptionUtils.CreateArgumentOutOfRangeException(countName, count, "Count is greater than the number of elements from index to the end of the array.");
            }
        }

        public static Version GetAssemblyVersion(Assembly assembly)
        {
            if (assembly == null)
            {
                throw new ArgumentNullException("assembly");
            }
            return assembly.GetName().Version;
        }

        /// <summary>
        /// Reads the version from the type's assembly-qualified name rather than from the Assembly
        /// object, returning 0.0 when no "ersion=" marker is present.
        /// </summary>
        public static Version GetAssemblyVersion(Type type)
        {
            if (type == null)
            {
                throw new ArgumentNullException("type");
            }
            string assemblyQualifiedName = type.AssemblyQualifiedName;
            int start = assemblyQualifiedName.IndexOf("ersion=");
            if (start < 0)
            {
                return new Version(0, 0);
            }
            start += 7;
            int end = assemblyQualifiedName.IndexOf(",", start);
            if (start < 0)
            {
                return new Version(0, 0);
            }
            return new Version(assemblyQualifiedName.Substring(start, end - start).Trim());
        }

        public static Version GetLibraryVersion()
        {
            return GetAssemblyVersion(typeof(PlatformUtils));
        }

        /// <summary>
        /// Combines the current culture's two-letter language name with the default encoding's web
        /// name, substituting "unknown" for either one when it is null.
        /// </summary>
        public static string GetLocaleDescription()
        {
            Encoding @default = Rebex.EncodingTools.Default;
            CultureInfo currentCulture = CultureInfo.CurrentCulture;
            return ecsrc.pwzla("{0}; {1}", (currentCulture != null) ? currentCulture.TwoLetterISOLanguageName : "unknown", (@default != null) ? @default.WebName : "unknown");
        }

        internal static bool IsMacOsOnNetCore()
        {
            return IsMacOs && IsNetCore;
        }

        /// <summary>
        /// Builds an "OS architecture; CLR" line from RuntimeInformation. If the OS query throws
        /// PlatformNotSupportedException, only a fixed .NET Standard 2.1 line with the pointer
        /// width is returned.
        /// </summary>
        public static string GetPlatformDescription()
        {
            string osName;
            try
            {
                string osDescription = RuntimeInformation.OSDescription.Trim();
                if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
                {
                    osName = "Windows";
                    osDescription = osDescription.Replace("Microsoft ", "");
                    // Descriptions starting "Windows 10.0.2" are renamed to Windows 11. Example:
                    // "Microsoft Windows 10.0.22631" loses "Microsoft ", becomes "Windows 11
                    // (Build 22631)", and since it contains "Windows" it is used as the whole OS
                    // name.
                    string windows11Prefix = "Windows 10.0.2";
                    if (osDescription.StartsWith(windows11Prefix, StringComparison.Ordinal))
                    {
                        osDescription = "Windows 11 (Build 2" + osDescription.Substring(windows11Prefix.Length) + ")";
                    }
                }
                else if (RuntimeInformation.IsOSPlatform(OSPlatform.Linux))
                {
                    osName = "Linux";
                    // A Linux or OSX result under Xamarin is reported as Android or iOS instead.
                    if (IsXamarin)
                    {
                        osName = "Android";
                    }
                }
                else if (RuntimeInformation.IsOSPlatform(OSPlatform.OSX))
                {
                    osName = "macOS";
                    if (IsXamarin)
                    {
                        osName = "iOS";
                    }
                }
                else if (osDescription.StartsWith("Darwin ", StringComparison.Ordinal))
                {
                    osName = "iOS";
                }
                else if (osDescription.StartsWith("Linux ", StringComparison.Ordinal))
                {
                    osName = "Android";
                }
                else
                {
                    osName = "Unknown";
                }
                // If the description already contains the chosen name it is used alone; otherwise
                // it is appended in parentheses, e.g. "Linux (Ubuntu 22.04 LTS)".
                if (osDescription.Contains(osName))
                {
                    osName = osDescription;
                }
                else
                {
                    osName = osName + " (" + osDescription + ")";
                }
            }
            catch (PlatformNotSupportedException)
            {
                return ecsrc.mviln("Platform: .NET Standard 2.1 {0}-bit", IntPtr.Size * 8);
            }
            string architecture;
            // Named architectures map to fixed labels; any other falls back to the pointer width,
            // e.g. 8 bytes gives "64-bit".
            switch (RuntimeInformation.ProcessArchitecture)
            {
                case Architecture.X86:
                    architecture = "32-bit";
                    break;
                case Architecture.X64:
                    architecture = "64-bit";
                    break;
                case Architecture.Arm:
                    architecture = "32-bit ARM";
                    break;
                case Architecture.Arm64:
                    architecture = "64-bit ARM";
                    break;
                default:
                    architecture = ecsrc.mviln("{0}-bit", IntPtr.Size * 8);
                    break;
            }
            string framework = RuntimeInformation.FrameworkDescription.Trim();
            // Early .NET Core reported itself as ".NET Core 4.6.<build>"; such strings are mapped
            // back to 2.x names, and every other framework description is passed through
            // unchanged.
            if (framework.StartsWith(".NET Core ", StringComparison.OrdinalIgnoreCase))
            {
                string legacyPrefix = ".NET Core 4.6.";
                if (framework.StartsWith(legacyPrefix, StringComparison.OrdinalIgnoreCase))
                {
                    string build = framework.Substring(legacyPrefix.Length);
                    int dotIndex = build.IndexOf('.');
                    string buildMajor = ((dotIndex < 0) ? build : build.Substring(0, dotIndex));
                    // The part of the build before its first dot selects the version. Example:
                    // ".NET Core 4.6.26919.02" gives build "26919.02", buildMajor "26919", and
                    // finally ".NET Core 2.1 (26919.02)".
                    switch (buildMajor)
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
                    if (framework == null)
                    {
                        // When the leading number is not recognised, the full build string is
                        // tried, and anything still unknown is reported as ".NET Core 2.x".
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
            return ecsrc.eekxi("Platform: {0} {1}; CLR: {2}", osName, architecture, framework);
        }

        /// <summary>
        /// Has an empty body; calling it still forces the static constructor to have run, since any
        /// access to a static member triggers it.
        /// </summary>
        public static void EnsureInitialized()
        {
        }

        public static string NewLine => Environment.NewLine;

        public static char DirectorySeparatorChar => Path.DirectorySeparatorChar;

        public static char AltDirectorySeparatorChar => Path.AltDirectorySeparatorChar;

        public static char VolumeSeparatorChar => Path.VolumeSeparatorChar;

        public static int CurrentThreadId => Environment.CurrentManagedThreadId;

        public static char[] GetInvalidPathChars()
        {
            // Returns a copy so callers cannot change the shared table used by IsValidFileName.
            return (char[])invalidPathChars.Clone();
        }

        public static char[] GetInvalidFileNameChars()
        {
            return (char[])invalidFileNameChars.Clone();
        }

        public static bool IsValidFileName(string value)
        {
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }
            // True when no invalid file-name character occurs; an empty string therefore returns
            // true.
            return value.IndexOfAny(invalidFileNameChars) < 0;
        }

        public static string CombinePath(string path, string currentPath, char[] separators)
        {
            return CombinePath(path, currentPath, separators, removeRedundant: false, keepTrailingSeparator: false);
        }

        /// <summary>
        /// A path starting with any of the separators is treated as absolute and normalized alone,
        /// ignoring currentPath; otherwise it is appended to currentPath with separators[0]. An
        /// empty path returns currentPath as given, without normalization.
        /// </summary>
        public static string CombinePath(string path, string currentPath, char[] separators, bool removeRedundant, bool keepTrailingSeparator)
        {
            if (path == null)
            {
                throw new ArgumentNullException("path");
            }
            if (currentPath == null)
            {
                throw new ArgumentNullException("currentPath");
            }
            if (currentPath.Length == 0)
            {
                throw new ArgumentException("Path cannot be empty.", "currentPath");
            }
            if (separators == null)
            {
                throw new ArgumentNullException("separators");
            }
            if (separators.Length == 0)
            {
                throw new ArgumentException("Array cannot be empty.", "separators");
            }
            if (path.Length == 0)
            {
                return currentPath;
            }
            if (Array.IndexOf(separators, path[0]) < 0)
            {
                return NormalizePath(currentPath + separators[0] + path, separators, removeRedundant, keepTrailingSeparator);
            }
            return NormalizePath(path, separators, removeRedundant, keepTrailingSeparator);
        }

        /// <summary>
        /// Splits on every separator, drops empty parts (collapsing runs like "a//b" to "a/b"), and
        /// rejoins with separators[0], so "a\b" with separators {'/', '\\'} comes out as "a/b".
        /// With removeRedundant, "." is dropped and ".." pops the previous segment.
        /// </summary>
        public static string NormalizePath(string path, char[] separators, bool removeRedundant, bool keepTrailingSeparator)
        {
            if (path == null)
            {
                throw new ArgumentNullException("path");
            }
            if (path.Length == 0)
            {
                throw new ArgumentException("Path cannot be empty.", "path");
            }
            if (separators == null)
            {
                throw new ArgumentNullException("separators");
            }
            if (separators.Length == 0)
            {
                throw new ArgumentException("Array cannot be empty.", "separators");
            }
            string separator = separators[0].ToString();
            // Absoluteness is decided before trimming and comes only from the first character
            // being a separator.
            bool isAbsolute = Array.IndexOf(separators, path[0]) >= 0;
            int originalLength = path.Length;
            // A path made only of separators trims to empty and returns a single separator,
            // whatever the flags are.
            path = path.TrimEnd(separators);
            if (path.Length == 0)
            {
                return separator;
            }
            // A trailing separator is restored only when keepTrailingSeparator is set and
            // something was actually trimmed.
            bool addTrailingSeparator = keepTrailingSeparator && path.Length < originalLength;
            int parentCount = 0;
            List<string> segments = new List<string>(8);
            string[] parts = path.Split(separators);
            for (int i = 0; i < parts.Length; i++)
            {
                string part = parts[i];
                // Empty parts come from leading, doubled or trailing separators and are skipped.
                if (part == null || part.Length == 0)
                {
                    continue;
                }
                switch (part)
                {
                    case ".":
                        if (!removeRedundant)
                        {
                            segments.Add(parts[i]);
                        }
                        break;
                    // In redundant-removal mode a ".." with nothing left to pop is counted
                    // instead. Example: "a/../../b" pops "a", counts one, keeps "b", and becomes
                    // "../b".
                    case "..":
                        if (!removeRedundant)
                        {
                            segments.Add(parts[i]);
                        }
                        else if (segments.Count > 0)
                        {
                            segments.RemoveAt(segments.Count - 1);
                        }
                        else
                        {
                            parentCount++;
                        }
                        break;
                    default:
                        segments.Add(parts[i]);
                        break;
                }
            }
            // Leading ".." segments are kept only for relative paths; for absolute ones they are
            // dropped, so "/../a" becomes "/a".
            if (!isAbsolute)
            {
                for (int j = 0; j < parentCount; j++)
                {
                    segments.Insert(j, "..");
                }
            }
            // An absolute path that collapses to nothing returns a bare separator, and a relative
            // one returns ".". Example: "/a/./b/../c/" with both flags set gives segments [a, c],
            // then "/a/c", then "/a/c/".
            if (segments.Count == 0)
            {
                if (isAbsolute)
                {
                    segments.Clear();
                    return separator;
                }
                path = ".";
            }
            else if (segments.Count == 1)
            {
                path = segments[0];
            }
            else
            {
                path = string.Join(separator, segments.ToArray());
            }
            segments.Clear();
            if (isAbsolute)
            {
                path = separator + path;
            }
            if (addTrailingSeparator)
            {
                return path + separator;
            }
            return path;
        }

        /// <summary>
        /// Returns null if either time is missing, otherwise the CompareTo sign after both values
        /// are cut to the chosen granularity. An unknown granularity value throws.
        /// </summary>
        public static int? CompareTimes(DateTime? first, DateTime? second, TimeComparisonGranularity granularity)
        {
            if (!first.HasValue || !second.HasValue)
            {
                return null;
            }
            DateTime firstTime = first.Value;
            DateTime secondTime = second.Value;
            // Both values are converted to UTC only when both kinds are known and differ; if
            // either is Unspecified, the raw clock values are compared as they are.
            if (firstTime.Kind != DateTimeKind.Unspecified && secondTime.Kind != DateTimeKind.Unspecified && firstTime.Kind != secondTime.Kind)
            {
                firstTime = firstTime.ToUniversalTime();
                secondTime = secondTime.ToUniversalTime();
            }
            switch (granularity)
            {
                case TimeComparisonGranularity.None:
                    break;
                case TimeComparisonGranularity.Seconds:
                    firstTime = new DateTime(firstTime.Year, firstTime.Month, firstTime.Day, firstTime.Hour, firstTime.Minute, firstTime.Second);
                    secondTime = new DateTime(secondTime.Year, secondTime.Month, secondTime.Day, secondTime.Hour, secondTime.Minute, secondTime.Second);
                    break;
                case TimeComparisonGranularity.TwoSeconds:
                    // Clearing the low bit of the seconds rounds down to an even second, e.g. 37
                    // becomes 36, so 12:00:36 and 12:00:37 compare equal. The rebuilt values also
                    // drop sub-second ticks.
                    firstTime = new DateTime(firstTime.Year, firstTime.Month, firstTime.Day, firstTime.Hour, firstTime.Minute, firstTime.Second & -2);
                    secondTime = new DateTime(secondTime.Year, secondTime.Month, secondTime.Day, secondTime.Hour, secondTime.Minute, secondTime.Second & -2);
                    break;
                case TimeComparisonGranularity.Days:
                    firstTime = firstTime.Date;
                    secondTime = secondTime.Date;
                    break;
                default:
                    throw ExceptionUtils.CreateArgumentOutOfRangeException("granularity", granularity, "Invalid enum value.");
            }
            return firstTime.CompareTo(secondTime);
        }

        public static bool IsWindows => !IsUnix;

        /// <summary>
        /// True for Win32NT versions 6.2 and above, or any major version above 6; false on every
        /// other platform ID.
        /// </summary>
        public static bool IsWindows8OrNewer
        {
            get
            {
                OperatingSystem osVersion = Environment.OSVersion;
                if (osVersion.Platform == PlatformID.Win32NT)
                {
                    if (osVersion.Version.Major > 6)
                    {
                        return true;
                    }
                    if (osVersion.Version.Major == 6)
                    {
                        return osVersion.Version.Minor >= 2;
                    }
                }
                return false;
            }
        }

        public static bool IsWindowsVista
        {
            get
            {
                OperatingSystem osVersion = Environment.OSVersion;
                if (osVersion.Platform == PlatformID.Win32NT && osVersion.Version.Major == 6)
                {
                    return osVersion.Version.Minor == 0;
                }
                return false;
            }
        }

        /// <summary>
        /// Only descriptions starting ".NET 5." through ".NET 9." or ".NET Core " count as .NET
        /// Core; any other description yields false.
        /// </summary>
        private static bool DetectNetCore()
        {
            string frameworkDescription = RuntimeInformation.FrameworkDescription;
            if (frameworkDescription.StartsWith(".NET 5.", StringComparison.Ordinal) || frameworkDescription.StartsWith(".NET 6.", StringComparison.Ordinal) || frameworkDescription.StartsWith(".NET 7.", StringComparison.Ordinal) || frameworkDescription.StartsWith(".NET 8.", StringComparison.Ordinal) || frameworkDescription.StartsWith(".NET 9.", StringComparison.Ordinal))
            {
                return true;
            }
            return frameworkDescription.StartsWith(".NET Core ", StringComparison.Ordinal);
        }

        public static bool IsNetCore => isNetCoreLazy.Value;

        /// <summary>
        /// Any newline other than CRLF is taken to mean a Unix-like system, and IsWindows is simply
        /// its negation.
        /// </summary>
        public static bool IsUnix => Environment.NewLine != "\r\n";

        /// <summary>
        /// The lookup runs until it has completed once; a failed or throwing lookup is cached as
        /// null, so IsMono stays false afterwards.
        /// </summary>
        private static Type GetMonoRuntimeType()
        {
            if (!monoRuntimeTypeResolved)
            {
                try
                {
                    monoRuntimeType = Type.GetType("Mono.Runtime", throwOnError: false);
                }
                catch
                {
                    monoRuntimeType = null;
                }
                monoRuntimeTypeResolved = true;
            }
            return monoRuntimeType;
        }

        public static bool IsMono => GetMonoRuntimeType() != null;

        public static bool IsMacOs => isMacOsLazy.Value;

        public static bool IsXamarin => isXamarinLazy.Value;

        public static bool IsAndroid => isAndroidLazy.Value;

        public static bool IsIos => isIosLazy.Value;

        /// <summary>
        /// True only on Mono when the core library's assembly version is exactly 2.0.5.0.
        /// </summary>
        private static bool DetectXamarin()
        {
            if (IsMono)
            {
                return typeof(object).Assembly.GetName().Version == new Version(2, 0, 5, 0);
            }
            return false;
        }

        /// <summary>
        /// When the runtime reports Linux, Android is assumed exactly when Xamarin is detected;
        /// otherwise a description starting "Linux " is used. Any exception yields false.
        /// </summary>
        private static bool DetectAndroid()
        {
            try
            {
                if (RuntimeInformation.IsOSPlatform(OSPlatform.Linux))
                {
                    return IsXamarin;
                }
                return RuntimeInformation.OSDescription.Trim().StartsWith("Linux ", StringComparison.Ordinal);
            }
            catch
            {
                return false;
            }
        }

        private static bool DetectIos()
        {
            try
            {
                if (RuntimeInformation.IsOSPlatform(OSPlatform.OSX))
                {
                    return IsXamarin;
                }
                return RuntimeInformation.OSDescription.Trim().StartsWith("Darwin ", StringComparison.Ordinal);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// macOS means an OSX platform not running under Xamarin. Only
        /// PlatformNotSupportedException is caught here, unlike the Android and iOS checks, which
        /// catch every exception.
        /// </summary>
        private static bool DetectMacOs()
        {
            try
            {
                if (RuntimeInformation.IsOSPlatform(OSPlatform.OSX))
                {
                    return !IsXamarin;
                }
            }
            catch (PlatformNotSupportedException)
            {
            }
            return false;
        }

        public static bool IsCompactFramework => false;

        public static bool IsWindowsDesktop => IsWindows;

        public static bool IsUniversalWindows => false;

        /// <summary>
        /// Takes the smaller of processor count and minimum worker threads, divides by 3 rounding
        /// up, and clamps to 1 through 8. Example: 8 and 8 give (8+2)/3 = 3; 32 gives 11, clamped
        /// to 8; 1 gives 1.
        /// </summary>
        public static int GetDefaultParallelism()
        {
            ThreadPool.GetMinThreads(out var workerThreads, out var completionPortThreads);
            int value = Math.Min(Environment.ProcessorCount, workerThreads);
            return Math.Max(1, Math.Min(8, (value + 2) / 3));
        }

        public static IDisposable ScheduleAction(Action action, int delay)
        {
            return ScheduleAction(action, null, delay);
        }

        /// <summary>
        /// Exceptions from action are passed to onError, or discarded when onError is null, so
        /// nothing escapes onto the timer thread. Disposing the returned object before the delay
        /// elapses removes and disposes the timer.
        /// </summary>
        public static IDisposable ScheduleAction(Action action, Action<Exception> onError, int delay)
        {
            DelayedAction delayedAction = new DelayedAction(delegate
            {
                try
                {
                    action();
                }
                catch (Exception obj)
                {
                    onError?.Invoke(obj);
                }
            });
            // Start runs after construction has registered the timer, so the callback never fires
            // before registration.
            delayedAction.Start(delay);
            return delayedAction;
        }

        /// <summary>
        /// Unspecified values are relabelled as UTC with the same ticks rather than converted,
        /// while Local values are converted with ToUniversalTime.
        /// </summary>
        public static DateTime ToUtc(DateTime value)
        {
            return value.Kind switch
            {
                DateTimeKind.Utc => value,
                DateTimeKind.Unspecified => new DateTime(value.Ticks, DateTimeKind.Utc),
                _ => value.ToUniversalTime(),
            };
        }

        public static void Swap<T>(ref T first, ref T second)
        {
            T val = first;
            first = second;
            second = val;
        }

        /// <summary>
        /// Disposes the value only if it implements IDisposable and reports whether it did; null
        /// returns false.
        /// </summary>
        public static bool TryDispose(object value)
        {
            if (value is IDisposable disposable)
            {
                disposable.Dispose();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns milliseconds as a 64-bit total that keeps increasing across the 32-bit tick
        /// count's wrap. It must be read at least once per 2^32 ms, about 49.7 days, or a wrap goes
        /// unseen.
        /// </summary>
        internal static long MonotonicTickCount
        {
            get
            {
                int tickCount = Environment.TickCount;
                uint currentTick = (uint)tickCount;
                bool lockTaken = false;
                try
                {
                    Monitor.Enter(tickLock, ref lockTaken);
                    // Unsigned differences handle the wrap. Example: last 4294967000, current 200
                    // gives 4294967296 + 200 - 4294967000 = 496 ms.
                    long elapsed = ((currentTick >= lastTickCount) ? (currentTick - lastTickCount) : (TickCountWrap + currentTick - lastTickCount));
                    // The state changes only when time has moved; a zero difference returns the
                    // same total unchanged.
                    if (elapsed > 0)
                    {
                        lastTickCount = currentTick;
                        tickTotal += elapsed;
                    }
                    return tickTotal;
                }
                finally
                {
                    if (lockTaken)
                    {
                        Monitor.Exit(tickLock);
                    }
                }
            }
        }

        public static bool IsThreadingSupported => true;
    }
}
