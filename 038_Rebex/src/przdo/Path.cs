using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace przdo
{
    /// <summary>
    /// Path entry holder.
    /// </summary>
    public sealed class Path : IEnumerable<string>, IEquatable<Path>
    {
        private const int FirstSegmentOffset = 1;

        private const int DepthOffset = 1;

        private const string PlaceholderName = "placeholder";

        /// <summary>Default separator, <see cref="F:Rebex.IO.Path.DefaultSeparatorChar" /></summary>
        public const char DefaultSeparatorChar = '/';

        /// <summary>Default separator, <see cref="F:Rebex.IO.Path.DefaultSeparator" /></summary>
        public const string DefaultSeparator = "/";

        /// <summary>
        /// Path as string
        /// </summary>
        private string normalizedPath;

        /// <summary>
        /// Storage for all nodes in the path.
        /// </summary>
        private xtvnw root;

        /// <summary>
        /// Minimalistic constructor to create Path from String without any extra functions.
        /// </summary>
        /// <param name="path">String value containing entire path (using "/" or "\" as separator).</param>
        public Path(string path)
        {
            if (path == null)
            {
                throw new ArgumentNullException(bg.ck(46922));
            }

            // The empty string skips validation and parsing and shares the special root, so it
            // never reaches Initialize.
            if (path.Equals(string.Empty))
            {
                // special case for the empty path
                Root = xtvnw.bpdii;
                // Set here so NormalizedPath never has to build it for the empty path.
                normalizedPath = string.Empty;

                return;
            }

            // Left null so NormalizedPath builds and caches it on first use.
            normalizedPath = null;

            Initialize(path);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="T:Rebex.IO.Path" /> class.
        /// </summary>
        /// <param name="rootNode">The root node.</param>
        /// <exception cref="T:System.ArgumentNullException"></exception>
        internal Path(xtvnw rootNode)
        {
            if (rootNode != null)
            {
                Root = rootNode;

                return;
            }
            throw new ArgumentNullException(bg.ck(46961));
        }

        /// <summary>
        /// Gets path special root name. For example in path "C:/windows", special root name is "C:".
        /// Returns empty string when not set.
        /// </summary>
        public string RootName
        {
            get
            {
                if (Root.yxeij)
                {
                    return string.Empty;
                }
                return Root.jbfde;
            }
        }

        /// <summary>
        /// Gets the last segment of the path. For example in path "/Folder/file.txt", name is "file.txt".
        /// </summary>
        /// <returns>The part of path that refers to a file or a directory</returns>
        public string Name
        {
            get
            {
                if (Root.yxeij)
                {
                    return string.Empty;
                }
                return Root.cbxxw;
            }
        }

        /// <summary>
        /// Specifies whether the path is absolute or relative. Absolute path starts with '/'.
        /// </summary>
        public bool IsAbsolute => Root.paqvg;

        /// <summary>Gets segment enumerator.</summary>
        public IEnumerable<string> Segments
        {
            get
            {
                if (Root.hjavd)
                {
                    return Enumerable.Empty<string>();
                }

                // Skips the first node, which holds the root rather than a named segment; the
                // indexer and SubPath shift by one for the same reason.
                return bijxv.iosum(Root.dghji(), 1);
            }
        }

        /// <summary>
        /// Gets the path of the parent directory. For example for path "/Furin/Maple/file.txt", return value is "/Furin/Maple/".
        /// </summary>
        /// <value>Path of the parent directory.</value>
        public Path Parent => new Path(Root.wyodb);

        /// <summary>
        /// Gets a string that is used to separate directories within this <see cref="T:Rebex.IO.Path" />.
        /// </summary>
        /// <value>String representation of separator.</value>
        public string Separator => Root.zplpw;

        /// <summary>
        /// Specifies whether the path is empty.
        /// </summary>
        public bool IsEmpty => Root.hjavd;

        /// <summary>Gets the full path as string.</summary>
        /// <returns>The full path.</returns>
        public string FullPath => Root.cscyo;

        /// <summary>
        /// Specifies whether the path refers to the <see cref="F:Rebex.IO.Path.Empty" /> path.
        /// </summary>
        public bool IsEmptyPath => Root.yxeij;

        /// <summary>
        /// Get the segment at specified index. Indexing starts from the zero. For example in path "/dir/file.txt", index of "dir" is 0.
        /// </summary>
        /// <exception cref="T:System.ArgumentOutOfRangeException">Thrown when index exceed number of segments in the path.</exception>
        public string this[int index] => Root.dghji()[index + 1];

        /// <summary>
        /// Determines whether the specified Path instances are considered equal.
        /// </summary>
        public static IEqualityComparer<Path> Comparer => DefaultComparer;

        /// <summary>
        /// Array of characters that are invalid in a path.
        ///  </summary>
        /// <value>The array of invalid characters for a path.</value>
        public static char[] GetInvalidPathChars()
        {
            return krlqf.xesob.ToArray();
        }


        /// <summary>
        /// Gets the directory deep of the path.
        /// </summary>
        public int Depth
        {
            get
            {
                var a = Root.ggjkd();

                // The node count includes the root node, so it is reduced by one; a count of 0
                // stays 0 rather than going to -1.
                return 0 == a ? 0 : (a - 1);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether path is case-insensitive.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if case-insensitive; otherwise, <c>false</c>.
        /// </value>
        public static bool IsCaseInsensitive
        {
            // Static, so a change applies to all paths in the process, including ones already
            // created.
            get { return krlqf.cclrk; }

            set { krlqf.cclrk = value; }
        }

        private string NormalizedPath
        {
            get
            {
                var a = normalizedPath;

                if (a == null)
                {
                    if (IsEmpty)
                    {
                        a = string.Empty;
                    }
                    else if (Root.yxeij)
                    {
                        a = bg.ck(572);
                    }
                    else
                    {
                        // Equality and hashing compare this form rather than FullPath, so two
                        // spellings that normalize alike count as the same path.
                        a = krlqf.zqjya(krlqf.cmera(FullPath));
                    }

                    // Several threads may compute the string at once; only the first result is
                    // stored, and later callers get their own equal copy, so no lock is needed.
                    Interlocked.CompareExchange(ref normalizedPath, a, null);
                }

                return a;
            }
        }

        /// <summary>
        /// Segments of the path.
        /// </summary>
        private xtvnw Root
        {
            get { return root; }
            set { root = value; }
        }

        /// <summary>
        /// Returns an enumerator over the segments of the path.
        /// </summary>
        public IEnumerator<string> GetEnumerator()
        {
            return Segments.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// Null safe equality check implementation.
        /// </summary>
        /// <returns>True if <paramref name="other" /> equals <see langword="this" />, false otherwise.</returns>
        public bool Equals(Path other)
        {
            // Comparison ignores case always, whatever IsCaseInsensitive is set to; GetHashCode
            // uses the same ignore-case comparer so equal paths hash alike.
            return (other != null) && NormalizedPath.Equals(other.NormalizedPath, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Gets new path starting from specified index. For example in path "/dir/file.txt", trimmed path starting from 1 is "file.txt". Zero based.
        /// </summary>
        /// <returns>New path consists of rest of the segments.</returns>
        public Path SubPath(int index)
        {
            // Converts the zero-based segment index to the node index, for example 1 becomes 2.
            var a = index + 1;

            return new Path(Root.witih(a));
        }

        /// <summary>
        ///See the <see cref="M:System.Object.Equals(System.Object)"></see> topic.
        /// </summary>
        /// <param name="obj">The obj.</param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj.GetType() == GetType())
            {
                return Equals((Path)obj);
            }
            return false;
        }

        /// <summary>
        /// Combines two paths, current and new one.
        /// </summary>
        /// <param name="other">Other path to add.</param>
        /// <returns>New path entry containing current plus new path starting one after specified separator.</returns>
        public Path Concat(string other)
        {
            return new Path(Root.lnqcc(other));
        }

        /// <summary>
        /// Combines two paths, current and new one using specified separator.
        /// </summary>
        /// <param name="other">Other path to add.</param>
        /// <returns>New path entry containing current plus new path.</returns>
        public Path Combine(string other)
        {
            return new Path(Root.ncotg(other));
        }

        /// <summary>
        /// Concatenates path with another directory name.
        /// </summary>
        /// <param name="otherDirectoryName">String representing the directory name.</param>
        /// <returns>New path.</returns>
        public Path CombineDirectory(string otherDirectoryName)
        {
            // The trailing separator is removed first so Combine does not add a second separator
            // between the parts.
            var a = WithoutTrailingSeparator();

            return a.Combine(otherDirectoryName);
        }

        /// <summary>
        /// Clone the path without the trailing separator.
        /// </summary>
        /// <returns>New path.</returns>
        public Path WithoutTrailingSeparator()
        {
            // The special empty root has no separator to strip, so the same instance is returned.
            if (Root.yxeij)
            {
                return this;
            }

            return new Path(Root.skpyj());
        }

        /// <summary>
        /// Check whether path starts with the path. /path/to/file.txt starts with /path/.
        /// </summary>
        /// <param name="other">Other path.</param>
        /// <returns>True when path starts with the directory path</returns>
        public bool StartsWith(Path other)
        {
            if (other == null)
            {
                throw new ArgumentNullException(bg.ck(46946));
            }

            // An empty path starts with nothing but another empty path, and nothing starts with an
            // empty path; without this, every path would start with the empty string.
            if (IsEmpty || other.IsEmpty)
            {
                return IsEmpty && other.IsEmpty;
            }

            // This is a plain string prefix test on the normalized form, so "/dir" also matches
            // "/directory"; only a trailing separator on the other path limits the match to whole
            // segments.
            return NormalizedPath.StartsWith(other.NormalizedPath, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Implements the operator ==.
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="right">The right.</param>
        /// <returns>
        /// The result of the operator.
        /// </returns>
        public static bool operator ==(Path left, Path right)
        {
            // Object.Equals(left, right) handles null on either side and then calls the Equals
            // override, so == never throws on null.
            return Equals(left, right);
        }

        /// <summary>
        /// Implements the operator !=.
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="right">The right.</param>
        /// <returns>
        /// The result of the operator.
        /// </returns>
        public static bool operator !=(Path left, Path right)
        {
            return !Equals(left, right);
        }

        /// <summary>Returns path as string.</summary>
        /// <returns>Path as String.</returns>
        public override string ToString()
        {
            return FullPath;
        }

        /// <summary>
        /// Performs an explicit conversion from <see cref="T:Rebex.IO.Path" /> to <see cref="System.String" />.
        /// </summary>
        /// <param name="path"> The path. </param>
        /// <returns> result </returns>
        public static explicit operator string(Path path)
        {
            // Throws NullReferenceException when path is null.
            return path.FullPath;
        }

        /// <summary>
        /// Performs an implicit conversion from <see cref="System.String" /> to <see cref="Rebex.IO.Path" />.
        /// </summary>
        /// <param name="path"> The path. </param>
        public static implicit operator Path(string path)
        {
            // Null throws ArgumentNullException and invalid text throws PathException, so an
            // implicit conversion can throw.
            return new Path(path);
        }

        /// <summary>
        /// Creates a new path by appending the given segments.
        /// </summary>
        /// <param name="segments">Segements of new path.</param>
        public static Path Create(params string[] segments)
        {
            return (Path)krlqf.tybpq(segments);
        }

        /// <summary>
        /// Tests, if <paramref name="path" /> is <see langword="null" />, empty, or contains whitespace only.
        /// </summary>
        /// <param name="path">Path to test for emptyness.</param>
        public static bool IsNullOrEmpty(Path path)
        {
            // Only null and IsEmpty count; a path of whitespace reaches the parser like any other
            // string.
            if (path == null)
            {
                return true;
            }
            return path.IsEmpty;
        }

        /// <summary>
        /// See the <see cref="M:System.Object.GetHashCode"></see> topic.
        /// </summary>
        public override int GetHashCode()
        {
            return StringComparer.OrdinalIgnoreCase.GetHashCode(NormalizedPath);
        }

        internal xtvnw GetRootNode()
        {
            return Root;
        }

        /// <summary>
        /// Initialieze Path from string.
        /// </summary>
        /// <param name="path">Path as string value.</param>
        private void Initialize(string path)
        {
            // Invalid input is rejected before parsing, so the node builder only sees strings that
            // passed this check.
            var isValid = krlqf.bhtqm(path);

            if (!isValid)
            {
                ThrowInvalidPath(path);
            }

            try
            {
                Root = xtvnw.atyps(bg.ck(46952), krlqf.kljlk(path), this);
            }
            catch (PathException)
            {
                ThrowInvalidPath(path);
            }
        }

        private static void ThrowInvalidPath(string path)
        {
            throw new PathException(roihn.ozcij(bg.ck(46868), bg.ck(46876), path));
        }
        /// <summary>
        /// Represents an empty path.
        /// </summary>
        public static readonly Path Empty = new Path(string.Empty);

        /// <summary>Default equality comparer.</summary>
        private static readonly IEqualityComparer<Path> DefaultComparer = new PathEqualityComparer();

        /// <summary>
        /// Follows the same rules as Path.Equals and GetHashCode, and also treats two nulls as
        /// equal, with null hashing to 0.
        /// </summary>
        private sealed class PathEqualityComparer : IEqualityComparer<Path>
        {
            /// <summary>
            /// Implementation of <see cref="T:IEqualityComparer{Path}"/> interface.
            /// </summary>
            public bool Equals(Path firstPath, Path secondPath)
            {
                if (ReferenceEquals(firstPath, secondPath))
                {
                    return true;
                }

                if (firstPath == null)
                {
                    return false;
                }

                if (secondPath == null)
                {
                    return false;
                }

                if (firstPath.GetType() != secondPath.GetType())
                {
                    return false;
                }

                return string.Equals(firstPath.NormalizedPath, secondPath.NormalizedPath, StringComparison.OrdinalIgnoreCase);
            }

            /// <summary>
            /// Implementation of <see cref="T:IEqualityComparer{Path}"/> interface.
            /// </summary>
            public int GetHashCode(Path obj)
            {
                if (!(obj != null))
                {
                    return 0;
                }
                return StringComparer.OrdinalIgnoreCase.GetHashCode(obj.NormalizedPath);
            }
        }
    }
}
