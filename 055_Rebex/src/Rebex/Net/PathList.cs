using System;
using System.Collections.Generic;
using System.IO;

namespace Rebex.Net
{
    /// <summary>
    /// Represents collection of paths. Supports local and remote file system paths. Used by BatchTransfer.
    /// </summary>
    internal class PathList : IEnumerable<PathElement>
    {
        /// <summary>
        /// These are the separators that ResolveDirectoryUp searches between when it removes path
        /// segments.
        /// </summary>
        private static readonly char[] DirectorySeparators = new char[] { Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar };

        #region Fields

        // Flag, indicating if right directory should be put/get
        private bool _putFile;

        /// <summary>
        /// Target directory. Optional, if not specified, the sources are not preserved and are added to the same directory.
        /// </summary>
        public string TargetPath;

        // Read-only collection of paths
        private PathCollection _paths;

        // Collection used for internal storage
        private IList<PathElement> _collection;
        /// <summary>
        /// Maps the final name of each path to its full path, ignoring case, so two sources that
        /// would land on the same target name are rejected.
        /// </summary>
        private Dictionary<string, string> _names;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the PathList class.
        /// </summary>
        /// <remarks>
        /// This constructor creates a new, empty path list.
        /// </remarks>
        public PathList()
        {
            _collection = new List<PathElement>();
            // The case-insensitive comparer makes "A.txt" and "a.TXT" count as duplicates.
            _names = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            _paths = new PathCollection(_collection);
        }

        /// <summary>
        /// Initializes a new instance of the PathList class that contains source path.
        /// </summary>
        /// <param name="sourcePath">The path to initially insert into the list.</param>
        /// <param name="dirty">
        /// If <see langword="false" />, <i>path</i> is properly parsed checked for duplicities and if valid,
        /// it is stored in <b>SourcePath</b> property. If <see langword="true" />, the <i>path</i> is stored as supplied.
        /// The value of <i>dirty</i> parameter is used for transferring file to/from the server.
        /// </param>
        /// <remarks>
        /// This constructor creates a new path list, initialized to contain the source path supplied.
        /// </remarks>
        public PathList(string sourcePath, bool dirty)
            : this()
        {
            if (sourcePath == null)
            {
                throw new ArgumentNullException("sourcePath", "Path cannot be null.");
            }

            // A dirty path skips normalization and the name check, and it is not recorded in
            // _names, so a later Add of the same name is not detected.
            if (dirty)
            {
                _collection.Add(new PathElement(sourcePath));
            }
            else
            {
                Add(sourcePath);
            }
        }

        /// <summary>
        /// Initializes a new instance of the PathList class that contains source paths from specified collection.
        /// </summary>
        /// <param name="collection">Collection of paths to initially insert in a new class.</param>
        /// <remarks>
        /// This constructor creates a new path list, initialized to contain the source paths from the specified collection.
        /// </remarks>
        public PathList(IEnumerable<string> collection)
            : this()
        {
            if (collection == null)
            {
                throw new ArgumentNullException("collection", "Collection cannot be null.");
            }

            foreach (string path in collection)
            {
                Add(path);
            }
        }

        #endregion

        /// <summary>
        /// A shallow clone shares the PathElement instances, and without fullClone the name map
        /// starts empty, so duplicate checks do not carry over to the copy.
        /// </summary>
        internal PathList Clone(bool fullClone)
        {
            PathList pathList = new PathList();
            pathList._putFile = _putFile;
            pathList.TargetPath = TargetPath;
            ((List<PathElement>)pathList._collection).AddRange(_collection);
            if (fullClone)
            {
                foreach (KeyValuePair<string, string> pair in _names)
                    pathList._names.Add(pair.Key, pair.Value);
            }
            return pathList;
        }

        #region Functions

        /// <summary>
        /// Initializes this collection of paths.
        /// </summary>
        /// <param name="putFile">If <i>true</i>, SourcePath is taken as an 
        /// upload source, TargetPath is taken as a destination. 
        /// If <i>false</i>, SourcePath and TargetPath are reversed.</param>
        /// <param name="targetPath">Where all source directories will be transferred. If <i>SourcePath</i> is empty,
        /// only content of the source directory is transferred to the <i>TargetPath</i>.</param>
        public void Initialize(bool putFile, string targetPath)
        {
            _putFile = putFile;
            TargetPath = targetPath;
        }

        /// <summary>
        /// Gets a value indicating whether the files are uploaded to or downloaded from.
        /// </summary>
        /// <value><b>True</b>, files and directories are uploaded, otherwise (<b>false</b>) they are downloaded.</value>
        public bool PutFile
        {
            get { return _putFile; }
        }

        /// <summary>
        /// Gets collection of paths already added in this collection.
        /// </summary>
        /// <value>Source paths of already added items.</value>
        public ICollection<string> Paths
        {
            get { return _paths; }
        }

        #endregion

        #region Add as IList

        /// <summary>
        /// Returns count of paths in the collection.
        /// </summary>
        /// <value>Count of paths in the collection.</value>
        public int Count
        {
            get { return _collection.Count; }
        }

        #endregion

        #region IEnumerable<PathElement> Members

        System.Collections.Generic.IEnumerator<PathElement> System.Collections.Generic.IEnumerable<PathElement>.GetEnumerator()
        {
            return _collection.GetEnumerator();
        }

        #endregion

        #region IEnumerable Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return _collection.GetEnumerator();
        }

        #endregion

        #region Indexer

        public PathElement this[int index]
        {
            get { return _collection[index]; }
            set { throw new Exception("The method or operation is not implemented."); }
        }

        #endregion

        #region Adding path to model

        /// <summary>
        /// Adds specified path into the collection, if valid.
        /// </summary>
        /// <param name="sourcePath">Path to be added into the collection.</param>
        public void Add(string sourcePath)
        {
            if (sourcePath == null)
            {
                throw new ArgumentNullException("sourcePath", "Path cannot be null.");
            }
            // Paths made only of whitespace are rejected, but a path that is not blank is added
            // untrimmed.
            if (sourcePath.Trim().Length == 0)
            {
                throw new ArgumentException("Path cannot be empty.", "sourcePath");
            }

            // Trailing separators and "." or ".." segments are stripped first, so "dir/" and "dir"
            // resolve to the same name.
            sourcePath = Normalize(sourcePath);

            string name;
            // If normalizing leaves nothing (for example "/" or "a/.."), the entry becomes the
            // root separator, and that separator is used as its name.
            if (sourcePath.Length == 0)
            {
                name = sourcePath = Path.DirectorySeparatorChar.ToString();
            }
            else
            {
                name = Path.GetFileName(sourcePath);
                // A path that still ends in a separator after normalizing has no final name and is
                // rejected.
                if (name.Length == 0)
                    throw new ArgumentException("Invalid path.", "sourcePath");
            }

            string origPath;
            // The check runs before anything is stored, so a rejected path leaves both _names and
            // _collection unchanged.
            if (_names.TryGetValue(name, out origPath))
                throw new InvalidOperationException(string.Format("Cannot add path ({0}), because File name already added ({1}).", sourcePath, origPath));

            _names.Add(name, sourcePath);
            _collection.Add(new PathElement(sourcePath));
        }

        private string Normalize(string sourcePath)
        {
            // Wildcards are rejected, so each entry names exactly one item.
            if (sourcePath.LastIndexOfAny(Common.Wildcards) >= 0)
                throw new ArgumentException("Wildcards not supported.", "sourcePath");

            // This scans backward over the trailing part only and counts the dots since the last
            // separator, stopping at the first other character.
            int dotCount = 0;
            int i = sourcePath.Length - 1;
            while (i >= 0)
            {
                if (sourcePath[i] == Path.DirectorySeparatorChar || sourcePath[i] == Path.AltDirectorySeparatorChar)
                {
                    // A "/.." just seen at the end removes the segment before it, and scanning
                    // then resumes from the separator that is found.
                    if (dotCount == 2)
                        i = ResolveDirectoryUp(sourcePath, i);

                    dotCount = 0;
                }
                else if (sourcePath[i] == '.')
                {
                    if (dotCount == 2)
                    {
                        // Three dots in a row form an ordinary name, so the cut point moves back
                        // to keep the dots.
                        i += 2;
                        break;
                    }
                    dotCount++;
                }
                else
                {
                    break;
                }
                i--;
            }
            // Example: "a/b/.." is cut back to "a", and "a/b/." is cut back to "a/b".
            return sourcePath.Substring(0, Math.Max(i + 1, 0));
        }

        private int ResolveDirectoryUp(string sourcePath, int i)
        {
            string sub;
            do
            {
                if (i <= 0) return -1;
                // Searches the i characters before the separator at i, to find the separator that
                // starts the preceding segment.
                int j = sourcePath.LastIndexOfAny(DirectorySeparators, i - 1, i);
                // With no earlier separator, -1 is returned, which makes Normalize produce an
                // empty result (treated as the root).
                if (j < 0) return j;

                sub = sourcePath.Substring(j + 1, i - j - 1);
                // A nested ".." removes two more levels: one for itself and one for the segment it
                // cancels.
                if (sub == "..")
                {
                    j = ResolveDirectoryUp(sourcePath, j);
                    j = ResolveDirectoryUp(sourcePath, j);
                }
                i = j;
            } while (sub == ".");

            return i;
        }

        #region Distinction path depending on type of transfering file

        internal string GetRemotePath(int index)
        {
            // In an upload the remote side is the target, and in a download the remote side is the
            // source.
            return _putFile ? _collection[index].TargetPath : _collection[index].SourcePath;
        }

        internal string GetLocalPath(int index)
        {
            return _putFile ? _collection[index].SourcePath : _collection[index].TargetPath;
        }

        #endregion

        #endregion
    }
}
