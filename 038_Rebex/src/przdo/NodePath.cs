namespace przdo
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Security.Cryptography;
    using System.Threading;

    /// <summary>
    /// Represents a normalized path that is split into segments and compared case-insensitively.
    /// </summary>
    internal sealed class NodePath : IEquatable<NodePath>, IEnumerable<string>, IEnumerable
    {
        /// <summary>
        /// Path separator.
        /// </summary>
        public const char DirectorySeparator = '/';

        public const char VolumeSeparator = ':';

        /// <summary>
        /// File extension separator.
        /// </summary>
        public const char ExtensionSeparator = '.';

        private const string RootExtensionMessage = "Could not add extension to the root path.";
        private const int SeparatorLength = 1;
        private const int LeadingSeparatorLength = 1;
        public const string InvalidPathPrefix = "Invalid Path - ";

        private static readonly System.Collections.Generic.IEqualityComparer<NodePath> comparer = new PathComparer();
        private static readonly string[] noSegments = new string[0];

        /// <summary>
        /// The empty path.
        /// </summary>
        public static NodePath Empty = new NodePath(string.Empty);

        private readonly bool isRoot;
        private readonly string originalPath;
        private readonly string displayPath;
        private readonly nnpof descriptor;
        /// <summary>
        /// Filled lazily by GetSegments. Once set, the same array is shared by every reader.
        /// </summary>
        private string[] cachedSegments;
        private bool isEmpty;
        private string value;

        /// <summary>
        /// Initializes a new instance of the <see cref="NodePath"/> class from the specified path string.
        /// </summary>
        public NodePath(string path)
            : this(path, (nnpof)null)
        {
        }

        /// <summary>
        /// The empty string skips normalization and validation. Value and DisplayPath become empty,
        /// while OriginalPath and the descriptor stay null, so ToString and the string cast return
        /// null for it.
        /// </summary>
        internal NodePath(string path, nnpof descriptor)
        {
            if (path == null)
            {
                throw new ArgumentNullException(bg.ck(46922));
            }

            if (path.Equals(string.Empty))
            {
                IsEmpty = true;
                Value = string.Empty;
                displayPath = string.Empty;
                return;
            }

            // Validation runs on the normalized form, but the error reports the path as passed in.
            string normalized = krlqf.cmera(path);
            if (!krlqf.raeqf(normalized))
            {
                throw new lobkn(
                    roihn.ozcij(
                        bg.ck(46868),
                        bg.ck(46876),
                        path));
            }

            originalPath = path;
            isRoot = krlqf.zucxh(normalized);
            Value = normalized;
            // Order matters here. ToRootedString reads originalPath, so it must run after
            // originalPath is set. The root's originalPath is swapped for the normalized value
            // only after DisplayPath has been built from the input.
            displayPath = ToRootedString();
            displayPath = krlqf.bjian(originalPath) || isRoot ?
                    krlqf.cmera(displayPath) :
                    krlqf.yiwwk(displayPath);
            if (isRoot)
            {
                originalPath = normalized;
            }

            // Runs last, so the new nnpof receives an instance whose fields are already set.
            this.descriptor = descriptor ?? new nnpof(this);
        }

        /// <summary>
        /// Gets the last segment of the path.
        /// </summary>
        public string FileName
        {
            get
            {
                if (IsEmpty)
                {
                    return string.Empty;
                }

                if (IsRoot)
                {
                    return bg.ck(572);
                }

                string[] segments = GetSegments();
                if (segments.Length == 0)
                {
                    return string.Empty;
                }

                return segments.Last();
            }
        }

        /// <summary>
        /// Gets the name of the last segment without its extension.
        /// </summary>
        public string FileNameWithoutExtension
        {
            get
            {
                if (IsEmpty)
                {
                    return string.Empty;
                }

                if (IsRoot)
                {
                    return bg.ck(572);
                }

                string name = krlqf.yfgre(Value);
                if (!name.Equals(bg.ck(46093), StringComparison.OrdinalIgnoreCase))
                {
                    return name;
                }

                return string.Empty;
            }
        }

        public NodePath DirectoryPath
        {
            get
            {
                if (IsEmpty)
                {
                    return Empty;
                }

                // The string result goes back through the implicit conversion, so it is normalized
                // and validated again as a new NodePath.
                return (NodePath)krlqf.cmera(DirectoryName + bg.ck(849));
            }
        }

        /// <summary>
        /// Gets a value indicating whether the path has an extension.
        /// </summary>
        public bool HasExtension
        {
            get
            {
                return !string.IsNullOrEmpty(Extension);
            }
        }

        /// <summary>
        /// Enumerates all path segments.
        /// </summary>
        public System.Collections.Generic.IEnumerable<string> Segments
        {
            get
            {
                return GetSegments();
            }
        }

        /// <summary>
        /// Gets the parent path. For an empty path or the root an empty path is returned.
        /// </summary>
        public NodePath Parent
        {
            get
            {
                if (IsEmpty || krlqf.zucxh(Value))
                {
                    return Empty;
                }

                return (NodePath)krlqf.jnbpc(Value);
            }
        }

        /// <summary>
        /// Gets the extension of the path; empty for an empty path.
        /// </summary>
        public string Extension
        {
            get
            {
                if (!IsEmpty)
                {
                    return krlqf.kioow(Value);
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// Gets the comparer used to compare two paths.
        /// </summary>
        public static System.Collections.Generic.IEqualityComparer<NodePath> Comparer
        {
            get
            {
                return comparer;
            }
        }

        /// <summary>
        /// Static and stored in krlqf, so changing it affects every path in the process.
        /// </summary>
        public static bool UseExtendedLengthPaths
        {
            get => krlqf.cclrk;
            set => krlqf.cclrk = value;
        }

        /// <summary>
        /// Gets a value indicating whether the path is empty.
        /// </summary>
        public bool IsEmpty
        {
            get
            {
                return isEmpty;
            }

            private set
            {
                isEmpty = value;
            }
        }

        /// <summary>
        /// Gets the normalized value of this path.
        /// </summary>
        public string Value
        {
            get
            {
                return value;
            }

            // Setting Value does not refresh cachedSegments, IsRoot, DisplayPath or OriginalPath,
            // which were derived from the constructor's input. It does change the hash code.
            set
            {
                this.value = value;
            }
        }

        public string DirectoryName
        {
            get
            {
                if (!IsEmpty)
                {
                    return krlqf.ygyta(Value);
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the path is the root.
        /// </summary>
        public bool IsRoot
        {
            get
            {
                return isRoot;
            }
        }

        public string DisplayPath
        {
            get
            {
                return displayPath;
            }
        }

        /// <summary>
        /// Gets the path as it was passed to the constructor (the normalized value for the root).
        /// </summary>
        public string OriginalPath
        {
            get
            {
                return originalPath;
            }
        }

        /// <summary>
        /// Directory separators.
        /// </summary>
        public static char[] DirectorySeparators
        {
            get { return krlqf.xesob; }
        }

        /// <summary>
        /// Gets the segment at the specified index.
        /// </summary>
        public string this[int index]
        {
            // The cached array is indexed directly, so an index outside 0..count-1 throws
            // IndexOutOfRangeException.
            get { return GetSegments()[index]; }
        }

        System.Collections.IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// Returns an enumerator that iterates through the segments.
        /// </summary>
        public IEnumerator<string> GetEnumerator() { return ((IEnumerable<string>)GetSegments()).GetEnumerator(); }

        /// <summary>
        /// Indicates whether this path equals <paramref name="other"/>, comparing <see cref="Value"/> case-insensitively.
        /// </summary>
        public bool Equals(NodePath other)
        {
            return other != null && other.Value.Equals(Value, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Returns the number of segments in the path.
        /// </summary>
        public int GetSegmentCount()
        {
            if (!IsEmpty)
            {
                return GetSegments().Length;
            }

            return 0;
        }

        /// <summary>
        /// Returns the path made of the segments up to and including the specified index.
        /// </summary>
        public NodePath GetPrefix(int segmentIndex)
        {
            // An empty path has no segments, so 0 is its only accepted index and returns the path
            // itself. Otherwise the index must lie in 0..count-1.
            if (IsEmpty && segmentIndex == 0)
            {
                return this;
            }

            int lastIndex = GetSegmentCount() - 1;
            if (segmentIndex < 0 || segmentIndex > lastIndex)
            {
                throw new ArgumentOutOfRangeException(bg.ck(45576));
            }

            if (segmentIndex == lastIndex)
            {
                return this;
            }

            int count = segmentIndex + 1;
            string[] segments = GetSegments();
            // Counts one separator between each pair of kept segments, which assumes Value joins
            // segments with single separators and has no leading one. For segments a, bc, d and
            // index 1, the length is 1 + 1 + 2 = 4, giving "a/bc".
            int length = count - 1;
            for (int i = 0; i < count; i++)
            {
                length += segments[i].Length;
            }

            return (NodePath)Value.Substring(0, length);
        }

        /// <summary>
        /// Checks the values of two paths for equality.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if ((object)this == obj)
            {
                return true;
            }

            // Requires the exact same type before comparing values, ignoring case.
            if (obj.GetType() == GetType())
            {
                return Equals((NodePath)obj);
            }

            return false;
        }

        /// <summary>
        /// Uses the same ordinal ignore-case rule as Equals, so equal paths hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            return StringComparer.OrdinalIgnoreCase.GetHashCode(Value);
        }

        public NodePath Append(string text)
        {
            // The empty check comes first, so an empty path returns itself even for null or empty
            // text.
            if (IsEmpty)
            {
                return this;
            }

            if (!string.IsNullOrEmpty(text))
            {
                return (NodePath)krlqf.pvqpn(Value, text);
            }

            throw new ArgumentException(bg.ck(45621));
        }

        /// <summary>
        /// Returns a new path with the specified extension added to the last segment.
        /// </summary>
        /// <param name="extension">File extension (e.g. ".txt" or "txt").</param>
        /// <exception cref="lobkn">Thrown if the path is the root.</exception>
        public NodePath AddExtension(string extension)
        {
            // An empty path returns itself before the extension is checked, so any argument is
            // accepted there.
            if (IsEmpty)
            {
                return this;
            }

            if (isRoot)
            {
                throw new lobkn(bg.ck(45602));
            }

            if (string.IsNullOrEmpty(extension))
            {
                throw new ArgumentException(bg.ck(45768));
            }

            string suffix = extension;
            if (suffix[0] != '.')
            {
                suffix = bg.ck(22393) + suffix;
            }

            string trimmed = krlqf.yiwwk(Value);
            // A single trailing '.' is dropped before the suffix is added. For example, "a." with
            // ".txt" gives "a.txt".
            if (trimmed[trimmed.Length - 1] == '.')
            {
                trimmed = trimmed.Substring(0, trimmed.Length - 1);
            }

            return (NodePath)(trimmed + suffix);
        }

        /// <summary>
        /// Returns a new path with the extension of the last segment replaced by the specified one.
        /// </summary>
        public NodePath ChangeExtension(string extension)
        {
            // RemoveExtension leaves the root unchanged, so this still throws lobkn for the root.
            // An empty path returns itself.
            return RemoveExtension().AddExtension(extension);
        }

        /// <summary>
        /// Returns the path without the extension of its last segment.
        /// </summary>
        public NodePath RemoveExtension()
        {
            if (!HasExtension || krlqf.zucxh(Value))
            {
                return this;
            }

            // Rebuilds the path from the normalized parent and the last segment's name without its
            // extension.
            return (NodePath)(krlqf.cmera(krlqf.jnbpc(Value)) + krlqf.yfgre(Value));
        }

        public string ToRootedString()
        {
            if (IsEmpty)
            {
                return string.Empty;
            }

            // Built from originalPath rather than Value, so it follows the input as given. The
            // root is the exception, since its originalPath is already normalized.
            return bg.ck(572) + krlqf.nwsai(originalPath);
        }

        /// <summary>
        /// Determines whether this path starts with the specified path.
        /// </summary>
        /// <exception cref="ArgumentNullException"><paramref name="prefix"/> is <c>null</c>.</exception>
        public bool StartsWith(NodePath prefix)
        {
            if (prefix == null)
            {
                throw new ArgumentNullException(bg.ck(46946));
            }

            // An empty prefix matches only an empty path, and a non-empty prefix never matches an
            // empty path.
            if (prefix.IsEmpty)
            {
                return IsEmpty;
            }

            if (!IsEmpty)
            {
                // Compares characters, not segments. A Value of "a/bc" starts with a prefix Value
                // of "a/b".
                return Value.StartsWith(prefix.Value, StringComparison.OrdinalIgnoreCase);
            }

            return false;
        }

        /// <summary>
        /// Checks the values of two paths for equality ignoring case.
        /// </summary>
        public static bool operator ==(NodePath left, NodePath right)
        {
            // object.Equals handles null on either side before calling the virtual Equals.
            return object.Equals(left, right);
        }

        /// <summary>
        /// Checks the values of two paths for difference ignoring case.
        /// </summary>
        public static bool operator !=(NodePath left, NodePath right)
        {
            return !object.Equals(left, right);
        }

        public override string ToString()
        {
            return OriginalPath;
        }

        public static explicit operator string(NodePath path)
        {
            // Returns OriginalPath, not Value. A null path throws NullReferenceException.
            return path.OriginalPath;
        }

        public static implicit operator NodePath(string path)
        {
            // A null string throws ArgumentNullException, and any string that fails validation
            // throws lobkn.
            return new NodePath(path);
        }

        /// <summary>
        /// Returns a new path composed of a sequence of segments.
        /// </summary>
        public static NodePath Combine(params string[] parts)
        {
            return (NodePath)krlqf.tybpq(parts);
        }

        /// <summary>
        /// Returns a new path composed of an existing path followed by the specified segments.
        /// </summary>
        public static NodePath Concat(NodePath basePath, params string[] parts)
        {
            // Uses the base path's OriginalPath, so basePath must not be null.
            return (NodePath)krlqf.tybpq(parts.Prepend(basePath.OriginalPath).ToArray());
        }

        public static NodePath CombineRooted(string root, params string[] parts)
        {
            return (NodePath)krlqf.aeeww(parts.Prepend(root).ToArray());
        }

        public static NodePath Create(string directory, string name, string extension)
        {
            return (NodePath)krlqf.vcamy(directory, name, extension);
        }

        public static NodePath Join(string first, string second)
        {
            return (NodePath)krlqf.vbxwv(first, second);
        }

        /// <summary>
        /// For internal use only.
        /// </summary>
        public static NodePath JoinWithDescriptor(string first, string second, nnpof descriptor)
        {
            return new NodePath(krlqf.vbxwv(first, second), descriptor);
        }

        /// <summary>
        /// For internal use only.
        /// </summary>
        public nnpof GetDescriptor()
        {
            return descriptor;
        }

        /// <summary>
        /// Checks if a path is <c>null</c> or empty.
        /// </summary>
        public static bool IsNullOrEmpty(NodePath path)
        {
            return path == null || path.IsEmpty;
        }

        /// <summary>
        /// Runs without a lock. Racing threads may each build an array, but CompareExchange keeps
        /// only the first, and a losing thread returns its own copy with the same content. Callers
        /// must not modify the result, since Segments and the enumerator hand out the cached array
        /// itself.
        /// </summary>
        internal string[] GetSegments()
        {
            string[] segments = cachedSegments;
            if (segments != null)
            {
                return segments;
            }

            grzng<string> result = krlqf.fwhfw(Value);
            // When result.kmqvk is set, the shared empty array is used instead.
            segments = !result.kmqvk ? result.qcvmh() : noSegments;
            System.Threading.Interlocked.CompareExchange(ref cachedSegments, segments, (string[])null);
            return segments;
        }

        private sealed class PathComparer : System.Collections.Generic.IEqualityComparer<NodePath>
        {
            public bool Equals(NodePath firstPath, NodePath secondPath)
            {
                // Reference equality also covers the case where both are null.
                if ((object)firstPath == (object)secondPath)
                {
                    return true;
                }

                if ((object)firstPath == null)
                {
                    return false;
                }

                if ((object)secondPath == null)
                {
                    return false;
                }

                if (firstPath.GetType() != secondPath.GetType())
                {
                    return false;
                }

                return string.Equals(firstPath.Value, secondPath.Value, StringComparison.OrdinalIgnoreCase);
            }

            public int GetHashCode(NodePath obj)
            {
                // A null obj throws NullReferenceException; only a null Value hashes to 0.
                if (obj.Value == null)
                {
                    return 0;
                }

                return StringComparer.OrdinalIgnoreCase.GetHashCode(obj.Value);
            }
        }
    }
}
