using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

using Rebex.Utils;

namespace Rebex.IO.FileSystem.Internal
{
    /// <summary>
    /// Represents path for Vfs API
    /// </summary>
    /// <remarks>
    /// <para>
    /// VFS path format:
    /// <example>
    ///     protocol:/direcory1/directory2/file.name
    ///     or
    ///     protocol:
    /// </example>
    /// </para>
    /// <para>
    /// Relative paths are not supported.
    /// </para>
    /// <para>
    /// Directory separator is represented by slash ("/") always.<br/>
    /// Slash is not defined in the Windows as directory separator.<br/>
    /// Directory separator should not be used as part of the directory name.
    /// </para>
    /// <para>
    /// Protocol separator is represented by colon(':') always.<br/>
    /// Protocol and colon is respent only in the root directory.<br/>
    /// So paths:
    /// <example>
    ///     protocol:a.txt
    /// </example>
    ///  or
    /// <example>
    ///     protocol:protocol2:a.txt
    /// </example>
    /// are not valid.
    /// </para>
    /// <para>
    /// File extension separator is represented by dot('.') always.<br/>
    /// </para>
    /// </remarks>
    internal sealed class VfsPath : 
        IEquatable<VfsPath>,
        IEnumerable<string>
    {
        #region Public consts

        /// <summary>
        ///     Directory name separator. Actually, directory separator in the VSF path.
        /// </summary>
        public const char DIRECTORY_SEPARATOR = '/';

        /// <summary>
        ///     Protocol in the VSF path.
        /// </summary>
        public const char PROTOCOL_SEPARATOR = ':';

        /// <summary>
        ///     Extension in the vsf path.
        /// </summary>
        public const char FILE_EXTENSION_SEPARATOR = '.';

        /// <summary>
        ///     Prefix of the invalid path error message.
        /// </summary>
        public const string INVALID_PATH_ERROR = "Invalid Path - ";

        #endregion

        /// <summary>
        /// Creates new <see cref="VfsPath"/> object for the given path string.
        /// </summary>
        /// <param name="stringPath">
        /// Absolute path including the protocol, or an empty string.
        /// </param>
        /// <exception cref="NodePathException">Path is not valid.</exception>
        /// <remarks>
        /// Path is case-insensitive.
        /// </remarks>
        public VfsPath(string stringPath)
            : this(stringPath, null)
        {
        }

        /// <summary>
        /// An empty string gives the empty path; in that case AbsolutePath and ToRPath return null
        /// and only NormalizedPath and RelativePath are set.
        /// </summary>
        internal VfsPath(string stringPath, NodePath nodePath)
        {
            if (stringPath == null)
            {
                throw new ArgumentNullException("stringPath");
            }

            if (stringPath.Equals(string.Empty))
            {
                IsEmpty = true;
                NormalizedPath = String.Empty;
                _relativePath = String.Empty;
            }
            else
            {
                // Validation and NormalizedPath both use the result of
                // EnsurePathEndSeparatorPresent, not the given string.
                var path = stringPath.EnsurePathEndSeparatorPresent();

                if (!RPathExtensions.IsValidAbsolutePath(path))
                {
                    throw new NodePathException(StringUtil.Format("{0}{1}.", INVALID_PATH_ERROR, stringPath));
                }

                _originalPath = stringPath;
                _isRootPath = path.IsProtocolOnlyPath();
                NormalizedPath = path;
                // RemoveProtocol reads IsEmpty and _originalPath, so both must be assigned before
                // this call.
                _relativePath = RemoveProtocol();

                // RelativePath keeps a trailing separator only if the caller wrote one, while a
                // root path always keeps one.
                _relativePath = stringPath.IsLastCharDirectorySeparator() || _isRootPath
                                    ? _relativePath.EnsurePathEndSeparatorPresent()
                                    : _relativePath.EnsurePathEndSeparatorDeleted();
                // For a root path AbsolutePath is the normalized form rather than the caller's
                // text.
                if (_isRootPath)
                {
                    _originalPath = path;
                }

                // A NodePath passed in is kept as is; otherwise one is built from this fully
                // initialized instance.
                _nodePath = nodePath ?? new NodePath(this);
            }
        }

        #region Properties

        /// <summary>
        /// Gets file name.
        /// </summary>
        public string FileName
        {
           get
           {
              if (IsEmpty)
              {
                 return string.Empty;
              }
              
              if (IsRootPath)
              {
                  return DIRECTORY_SEPARATOR.ToString();
              }

              // The last part is the name; with no parts the name is empty.
              var pathParts = GetPathParts();
              return pathParts.Length == 0
                            ? string.Empty
                            : pathParts[pathParts.Length - 1];
           }
        }

        /// <summary>
        /// Gets file name without extension.
        /// </summary>
        public string FileNameWithoutExtension
        {
            get
            {
                if (IsEmpty)
                {
                    return string.Empty;
                }

                if (IsRootPath)
                {
                    return DIRECTORY_SEPARATOR.ToString();
                }
                
                var fileName = NormalizedPath.GetLastPathPartWithoutExtension();
                
                // A last part equal to this marker, compared ignoring case, is reported as having
                // no name.
                const string eofString = "*______EOF______*"; 

                if (fileName.Equals(eofString, StringComparison.OrdinalIgnoreCase))
                {
                    return string.Empty;
                }

                return fileName;
            }
        }

        /// <summary>
        /// Gets path to the top-level directory the same protocol.
        /// </summary>
        public VfsPath Root
        {
            get
            {
                // The string conversion parses the result again, so Root goes through the same
                // validation as any other path.
                return IsEmpty
                    ? Empty
                    : (VfsPath)(Protocol + PROTOCOL_SEPARATOR).EnsurePathEndSeparatorPresent();
            }
        }

        /// <summary>
        /// Gets a value indicating whether path has extension.
        /// </summary>
        /// <returns></returns>
        public bool HasExtension
        {
            get
            {
                return !string.IsNullOrEmpty(this.Extension);
            }
        }

        /// <summary>
        /// Gets all path parts from the current path.
        /// </summary>
        public IEnumerable<string> PathParts
        {
            get
            {
                return GetPathParts();
            }
        }

        /// <summary>
        /// Gets parent path, i.e. <see cref="VfsPath.Root"/> if there is only one part at most.
        /// </summary>
        public VfsPath ParentPath
        {
            get
            {
                // Both the empty path and a root path have Empty as their parent.
                if (IsEmpty || NormalizedPath.IsProtocolOnlyPath())
                {
                    return Empty;
                }

                // The implicit string conversion parses the result, which must be a valid absolute
                // path or NodePathException is thrown.
                return NormalizedPath.RemoveLastPathPart();
            }
        }

        /// <summary>
        /// Gets file extension from the path. Extension always starts with a dot, i.e. ".txt".
        /// </summary>
        public string Extension
        {
            get
            {
                return IsEmpty ? string.Empty : NormalizedPath.GetExtension();
            }
        }

        /// <summary>
        /// Empty path.
        /// </summary>
        public static VfsPath Empty = new VfsPath(String.Empty);

        /// <summary>
        /// Comparer that compares paths.
        /// </summary>
        public static IEqualityComparer<VfsPath> VfsPathComparer
        {
            get
            {
                return VfsPathComparerInstance;
            }
        }

        /// <summary>
        /// Whether the file name is allowed to contain backslash('\') character.
        /// </summary>
        public static bool IsBackslashInFileNameAllowed
        {
            get
            {
                // This setting is static and shared, so changing it affects every path in the
                // process, not only this one.
                return RPathExtensions.IsBackslashInNodeNameAllowed;
            }

            set
            {
                RPathExtensions.IsBackslashInNodeNameAllowed = value;
            }
        }

        /// <summary>
        /// Whether the Vfs path object is Empty.
        /// </summary>
        public bool IsEmpty { get; private set; }

        /// <summary>
        /// Normalized Vfs path string.
        /// </summary>
        public string NormalizedPath { get; set; }

        /// <summary>
        /// Path protocol(left part of the path before ':') or <see cref="string.Empty"/>.
        /// </summary>
        public string Protocol
        {
            get
            {
                return IsEmpty ? String.Empty : NormalizedPath.GetProtocol();
            }
        }

        /// <summary>
        /// Whether path is root path, i.e. "protocol:/"
        /// </summary>
        public bool IsRootPath
        {
            get
            {
                return _isRootPath;
            }
        }

        /// <summary>
        /// Relative path that the current abslute path has.
        /// </summary>
        public string RelativePath
        {
            get
            {
                return _relativePath;
            }
        }

        /// <summary>
        /// Returns the absolute path string as it was given.
        /// </summary>
        public string AbsolutePath
        {
            get
            {
                return _originalPath;
            }
        }

        /// <summary>
        /// Returns new instance of char array with characters that are not allowed in the path name.
        /// </summary>
        public static char[] InvalidCharsInName
        {
            get
            {
                return RPathExtensions.EffectiveInvalidChars;
            }
        }

        /// <summary>
        ///     Gets path part with the specified <paramref name="index"/>.
        /// </summary>
        /// <param name="index">Path part index.</param>
        /// <returns>Path part.</returns>
        public string this[int index]
        {
            get
            {
                // Throws for an index outside the parts array.
                return GetPathParts()[index];
            }
        }
        #endregion

        #region IEnumerable<string> Implementation

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public IEnumerator<string> GetEnumerator()
        {
            return GetPathParts().AsEnumerable().GetEnumerator();
        }

        #endregion

        #region Equality members

        /// <summary>
        /// Compares NormalizedPath ordinally, ignoring case, which matches GetHashCode; both must
        /// change together or hashed collections will miss equal paths.
        /// </summary>
        public bool Equals(VfsPath other)
        {
            return other != null && other.NormalizedPath.Equals(this.NormalizedPath, StringComparison.OrdinalIgnoreCase);
        }

        #endregion
        
        #region Other public methods

        /// <summary>
        /// Gets count of path parts in the current path.
        /// </summary>
        /// <returns></returns>
        public int GetPathPartsCount()
        {
            return IsEmpty ? 0 : GetPathParts().Length;
        }


        /// <summary>
        /// Gets part of the current path until the part index.
        /// </summary>
        /// <param name="subPathIndex">0-based index.</param>
        /// <returns></returns>
        public VfsPath GetSubPath(int subPathIndex)
        {
            // The empty path has no parts, yet index 0 returns it instead of throwing.
            if (IsEmpty && subPathIndex == 0)
            {
                return this;
            }

            var lastPartIndex = GetPathPartsCount() - 1;

            if (subPathIndex < 0 || subPathIndex > lastPartIndex)
            {
                throw new ArgumentOutOfRangeException("subPathIndex");
            }

            if (subPathIndex == lastPartIndex)
            {
                return this;
            }

            var partsToTake = subPathIndex + 1;
            var pathParts = GetPathParts();

            // The length of the first n parts plus the n-1 separators between them; e.g. parts of
            // lengths 4, 3 and 5 with index 1 give 4 + 3 + 1 = 8 characters. This requires the
            // parts to appear in NormalizedPath from offset 0, each followed by exactly one
            // separator.
            var substringIndex = (partsToTake - 1);
            for (var i = 0; i < partsToTake; i++)
            {
                    substringIndex += pathParts[i].Length;
                }

            // The prefix is parsed again by the implicit conversion.
            return NormalizedPath.Substring(0, substringIndex);
        }

        /// <summary>
        /// Tests whether the current path instance is equal to the passed path
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // Only an object of exactly this type can be equal.
            return ReferenceEquals(this, obj)
                || obj.GetType() == GetType() && Equals((VfsPath)obj);
        }

        public override int GetHashCode()
        {
            // Uses the same comparer as Equals, so equal paths hash alike.
            return StringComparer.OrdinalIgnoreCase.GetHashCode(NormalizedPath);
        }

        /// <summary>
        /// Creates new path with the specified part added to it.
        /// </summary>
        /// <param name="pathPart">New part of path that will be added to the current path.</param>
        /// <returns>VFS path with the specified part.</returns>
        public VfsPath AddPathPart(string pathPart)
        {
            // The empty path is returned as is, before pathPart is checked, so a null or empty
            // part is not rejected here.
            if (IsEmpty)
            {
                return this;
            }

            if (string.IsNullOrEmpty(pathPart))
            {
                throw new ArgumentException("pathPart");
            }
            
            return RPathExtensions.Combine(NormalizedPath, pathPart);
        }

        private static readonly string[] EMPTY_STRING_ARRAY = new string[0];

        /// <summary>
        /// Creates new path with the specified extension.
        /// </summary>
        /// <param name="extension">If extension does not start with a dot, then it will be added automatically.</param>
        /// <returns>New VFS path with extension.</returns>
        /// <remarks>
        /// Root path could not be extended.
        /// </remarks>
        public VfsPath AddExtension(string extension)
        {
            // The empty path is returned before the root and argument checks, so a null extension
            // is accepted here.
            if (IsEmpty)
            {
                return this;
            }

            if (_isRootPath)
            {
                throw new NodePathException(ADD_EXTENSION_ON_ROOT_ERROR);
            }

            if (string.IsNullOrEmpty(extension))
            {
                throw new ArgumentException("extension");
            }

            var extensionToMerge = extension;
            // A dot is added when missing, so "txt" and ".txt" both become ".txt".
            if (extensionToMerge[0] != FILE_EXTENSION_SEPARATOR)
            {
                extensionToMerge = FILE_EXTENSION_SEPARATOR + extensionToMerge;
            }
            
            var normalizedPath = NormalizedPath.EnsurePathEndSeparatorDeleted();
            // A trailing dot is dropped so that "a." plus ".txt" gives "a.txt" rather than
            // "a..txt".
            if (normalizedPath[normalizedPath.Length - 1] == FILE_EXTENSION_SEPARATOR)
            {
                normalizedPath = normalizedPath.Substring(0, normalizedPath.Length - 1);
            }
          
            return normalizedPath + extensionToMerge;
        }

        /// <summary>
        /// Changes the current path extension to the specidied. 
        /// </summary>
        /// <param name="extension">New extension.</param>
        /// <returns>New Vfs path with modified extension.</returns>
        /// <remarks>
        /// Root path could not be extended.
        /// </remarks>
        public VfsPath ChangeExtension(string extension)
        {
            // For a root path RemoveExtension returns the path unchanged, and AddExtension then
            // throws NodePathException.
            return this.RemoveExtension().AddExtension(extension);
        }

        private const int SUBSTRACT_LAST_PART = 1;
        private const int SUBPART_TAKE_OFFSET = 1;
        private const string ADD_EXTENSION_ON_ROOT_ERROR = "Could not add extension to the root path.";

        /// <summary>
        /// Removes last path extension in the current path.
        /// </summary>
        /// <returns></returns>
        public VfsPath RemoveExtension()
        {
            // Paths without an extension and root paths are returned unchanged.
            if (!HasExtension || NormalizedPath.IsProtocolOnlyPath())
            {
                return this;
            }
            
            // Rebuilds parent, separator and last name without its extension, e.g. "p:/d/a.txt"
            // gives "p:/d/a".
            return NormalizedPath.RemoveLastPathPart().EnsurePathEndSeparatorPresent() + NormalizedPath.GetLastPathPartWithoutExtension();
        }

        /// <summary>
        /// Returns the string without protocol.
        /// </summary>
        /// <returns></returns>
        public string RemoveProtocol()
        {
            if (IsEmpty)
            {
                return string.Empty;
            }

            // Works on the caller's text rather than NormalizedPath, so the constructor adjusts
            // the trailing separator afterwards.
            return DIRECTORY_SEPARATOR + _originalPath.RemoveProtocol();
        }

        /// <summary>
        /// Tests whether the current path starts with the specified path.
        /// </summary>
        /// <param name="otherPath">Possible prefix of this path</param>
        /// <returns>Whether the current path starts with the specified path.</returns>
        public bool StartsWith(VfsPath otherPath)
        {
            if (otherPath == null)
            {
                throw new ArgumentNullException("otherPath");
            }

            // An empty prefix matches only the empty path; a non-empty path never starts with
            // Empty.
            if (otherPath.IsEmpty)
            {
                return IsEmpty;
            }

            // A prefix test on characters, ignoring case; it does not check that the match ends at
            // a separator.
            return !IsEmpty && NormalizedPath.StartsWith(otherPath.NormalizedPath, StringComparison.OrdinalIgnoreCase);
        }

        #endregion

        public static bool operator ==(VfsPath left, VfsPath right)
        {
            // object.Equals handles nulls before calling the override, so two null paths are equal
            // and a null never equals a path.
            return Equals(left, right);
        }

        public static bool operator !=(VfsPath left, VfsPath right)
        {
            return !Equals(left, right);
        }
        
        public override string ToString()
        {
            return this.AbsolutePath;
        }

        /// <summary>
        /// Returns absolute path.
        /// </summary>
        /// <returns></returns>
        public static explicit operator string(VfsPath path)
        {
            // path must not be null.
            return path.AbsolutePath;
        }

        /// <summary>
        /// Creates new instance of VfsPath from string
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static implicit operator VfsPath(string path)
        {
            // Every string-to-path conversion validates: an invalid path throws NodePathException
            // and null throws ArgumentNullException.
            return new VfsPath(path);
        }

        /// <summary>
        /// Creates new instance of VfsPath that is the combination of 'pathParts' strings.
        /// Path separators will be inserted between 'pathParts'
        /// </summary>
        public static VfsPath Combine(params string[] pathParts)
        {
            return RPathExtensions.Combine(pathParts);
        }

        /// <summary>
        /// Creates new instance of VfsPath that is the combination of 'pathParts' strings.
        /// Path separators will be inserted between 'pathParts'
        /// </summary>
        public static VfsPath Combine(VfsPath pathStart, params string[] pathParts)
        {
            // pathStart's AbsolutePath becomes the first part; pathStart must not be null.
            return RPathExtensions.Combine(LinqExtensions.Prepend(pathParts, pathStart.AbsolutePath).ToArray());
        }

        /// <summary>
        /// Creates Vfs path instance from the part.
        /// </summary>
        /// <param name="protocol">Protocol.</param>
        /// <param name="pathParts">Path parts without protocols.</param>
        /// <returns></returns>
        public static VfsPath Create(string protocol, params string[] pathParts)
        {
            return RPathExtensions.BuildAbsolutePath(LinqExtensions.Prepend(pathParts, protocol).ToArray());
        }

        /// <summary>
        /// Creates Vfs path instance from the part.
        /// </summary>
        /// <param name="protocol">Protocol.</param>
        /// <param name="part1">Part1 without protocol.</param>
        /// <param name="part2">Part2 without protocol.</param>
        /// <returns></returns>
        public static VfsPath Create(string protocol, string part1, string part2)
        {
            return RPathExtensions.BuildAbsolutePath(protocol, part1, part2);
        }

        /// <summary>
        /// Creates Vfs path instance from the part.
        /// </summary>
        /// <param name="protocol">Protocol.</param>
        /// <param name="part1">Part without protocol.</param>
        /// <returns></returns>
        public static VfsPath Create(string protocol, string part1)
        {
            return RPathExtensions.BuildAbsolutePath(protocol, part1);
        }

        /// <summary>
        /// Creates Vfs path instance from the part.
        /// </summary>
        /// <param name="protocol">Protocol.</param>
        /// <param name="part1">Part1 without protocol.</param>
        /// <param name="nodePath">Rebex path instance for Rebex adapters. Could be null.</param>
        /// <returns></returns>
        public static VfsPath Create(string protocol, string part1, NodePath nodePath)
        {
            // When nodePath is null, the constructor creates one from the new path.
            return new VfsPath(RPathExtensions.BuildAbsolutePath(protocol, part1), nodePath);
        }

        public NodePath ToRPath()
        {
            return _nodePath;
        }

        public static bool IsNullOrEmpty(VfsPath path)
        {
            return path == null || path.IsEmpty;
        }

        #region non-public methods

        #region private fields

        private static readonly IEqualityComparer<VfsPath>
            VfsPathComparerInstance = new StringPathEqualityComparer();


        private string[] _pathParts;
        #endregion

        private readonly bool _isRootPath;
        private readonly string _originalPath;
        private readonly string _relativePath;
        private readonly NodePath _nodePath;

        internal string[] GetPathParts()
        {
            // The cached array is shared with all callers, who must not modify it. If
            // NormalizedPath is reassigned later, the cache is not refreshed.
            var pathParts = _pathParts;
            if (pathParts != null)
            {
                return pathParts;
            }

            // Concurrent callers may each compute the parts; only the first array is stored, and
            // the others return their own copies with the same contents.
            var pathPartsView = RPathExtensions.GetPathParts(NormalizedPath);

            // Store the result
            pathParts = pathPartsView.IsEmpty ? EMPTY_STRING_ARRAY : pathPartsView.AsArray();
           
            // The purpose of interlocked is the consistency of _pathParts
            Interlocked.CompareExchange(ref _pathParts, pathParts, null);

            return pathParts;
        }
        #endregion

        #region Private nested class: StringPathEqualityComparer

        /// <summary>
        /// Applies the same rule as VfsPath.Equals: nulls equal only nulls, and different types
        /// never match.
        /// </summary>
        private sealed class StringPathEqualityComparer : IEqualityComparer<VfsPath>
        {
            public bool Equals(VfsPath firstPath, VfsPath secondPath)
            {
                if (ReferenceEquals(firstPath, secondPath))
                {
                    return true;
                }

                if (ReferenceEquals(firstPath, null))
                {
                    return false;
                }

                if (ReferenceEquals(secondPath, null))
                {
                    return false;
                }

                if (firstPath.GetType() != secondPath.GetType())
                {
                    return false;
                }

                // VFS path is always case-insensitive
                return string.Equals(firstPath.NormalizedPath, secondPath.NormalizedPath, StringComparison.OrdinalIgnoreCase);
            }

            public int GetHashCode(VfsPath obj)
            {
                // A null NormalizedPath hashes to 0 instead of throwing.
                return obj.NormalizedPath == null ? 0 : StringComparer.OrdinalIgnoreCase.GetHashCode(obj.NormalizedPath);
            }
        }

        #endregion

    }
}
