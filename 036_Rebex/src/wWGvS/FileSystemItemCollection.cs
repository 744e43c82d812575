/*
 * Keeps an ordered list of FileSystemItem objects built from source paths, plus a case-insensitive
 * map from each path's final name to that path, so no two added paths end in the same name. Add
 * normalizes a path with ShortenPath before checking the map; the Paths view and the enumerators
 * read the same list directly. SetTarget records the put flag and target path, and GetArchivePath
 * and GetLocalPath use that flag to choose between each item's SourcePath and TargetPath. Clone
 * copies the list and optionally the name map, but not the items themselves.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Collections;

namespace wWGvS
{
    /// <summary>
    /// Collection holding File System items.
    /// </summary>
    internal class FileSystemItemCollection : System.Collections.Generic.IEnumerable<FileSystemItem>
    {
        /// <summary>
        /// When true, an item's TargetPath is its archive-side path and SourcePath its local one;
        /// when false the roles swap.
        /// </summary>
        private bool _putFile;
        public string TargetPath;
        private SourcePathCollection _paths;
        private IList<FileSystemItem> _collection;
        /// <summary>
        /// Final path name to shortened path, compared with OrdinalIgnoreCase, so "a/Data" and
        /// "b/data" conflict in Add. Items added through the dirty constructor or copied by
        /// Clone(false) have no entry here.
        /// </summary>
        private Dictionary<string, string> _names;

        private static readonly char[] DirectorySeparators = new char[] { Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar };

        public FileSystemItemCollection()
        {
            _collection = new List<FileSystemItem>();
            _names = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            _paths = new SourcePathCollection(_collection);
        }

        /// <summary>
        /// With dirty true the path is stored as given: no ShortenPath, no empty or wildcard checks
        /// and no name entry; otherwise it goes through Add.
        /// </summary>
        public FileSystemItemCollection(string sourcePath, bool dirty) : this()
        {
            if (sourcePath == null) throw new ArgumentNullException("sourcePath", "Path cannot be null.");
            if (dirty)
            {
                _collection.Add(new FileSystemItem(sourcePath));
            }
            else
            {
                Add(sourcePath);
            }
        }

        public FileSystemItemCollection(IEnumerable<string> collection)
            : this()
        {
            if (collection == null) throw new ArgumentNullException("collection", "Collection cannot be null.");

            foreach (string item in collection)
            {
                Add(item);
            }

        }

        /// <summary>
        /// The clone gets its own list and its own Paths view but shares the FileSystemItem
        /// instances, so changing an item's fields shows in both. Without copyNames the clone's
        /// name map starts empty and a later Add cannot detect clashes with the copied items.
        /// </summary>
        internal FileSystemItemCollection Clone(bool copyNames)
        {
            FileSystemItemCollection clone = new FileSystemItemCollection();
            clone._putFile = _putFile;
            clone.TargetPath = TargetPath;
            ((List<FileSystemItem>)clone._collection).AddRange(_collection);
            if (copyNames)
            {
                foreach (System.Collections.Generic.KeyValuePair<string, string> pair in _names)
                {
                    clone._names.Add(pair.Key, pair.Value);
                }
            }
            return clone;
        }

        public void SetTarget(bool putFile, string targetPath)
        {
            _putFile = putFile;
            TargetPath = targetPath;
        }

        public bool PutFile
        {
            get { return _putFile; }
        }

        // Gets the file system collection
        public ICollection<string> Paths
        {
            // A read-only live view over the same list that yields each item's SourcePath; items
            // added later appear in it.
            get { return _paths; }
        }

        // Gets the number of items in file system collection 
        public int Count
        {
            get { return _collection.Count; }
        }

        // Gets the file system item at specified index 
        public FileSystemItem this[int idx]
        {
            get { return _collection[idx]; }
            set { throw new Exception("The method or operation is not implemented."); }
        }

        /// <summary>
        /// Adds item to the collection.
        /// </summary>
        /// <param name="sourcePath">Path to add.</param>
        public void Add(string sourcePath)
        {
            if (sourcePath == null) throw new ArgumentNullException("sourcePath", "Path cannot be null.");
            if (sourcePath.Trim().Length == 0) throw new ArgumentException("Path cannot be empty.", "sourcePath");

            string path = ShortenPath(sourcePath);

            string name;
            // ShortenPath returns empty when only separators and dot components remain, e.g. "/"
            // or "a/.."; such a path becomes a single separator, used as both path and name.
            if (path.Length == 0)
            {
                path = name = Path.DirectorySeparatorChar.ToString();
            }
            else
            {
                name = Path.GetFileName(path);
                if (name.Length == 0) throw new ArgumentException("Invalid path.", "sourcePath");
            }

            string conflict;
            // Duplicate names are rejected before anything is stored, so a failed Add leaves both
            // the map and the list unchanged.
            if (_names.TryGetValue(name, out conflict))
            {
                throw new InvalidOperationException(string.Format("Cannot add path ({0}), because File name already added ({1}).", path, conflict));
            }

            _names.Add(name, path);
            _collection.Add(new FileSystemItem(path));
        }

        /// <summary>
        /// Shortens file path by removing . and .. components.
        /// </summary>
        /// <param name="path">Path to shorten.</param>
        /// <returns>The shorten path.</returns>
        /// <exception cref="ArgumentException">Path contains wildcards.</exception>
        private string ShortenPath(string path)
        {
            // Any character from BUEiRZZ.Wildcards anywhere in the path is rejected, reported
            // under the caller's parameter name.
            if (path.LastIndexOfAny(BUEiRZZ.Wildcards) >= 0) throw new ArgumentException("Wildcards not supported.", "sourcePath");

            int i, dotCount = 0;
            // Scans backward over trailing separators and dot runs only, stopping at the first
            // other character, so dots inside names and earlier components such as in "a/../b" are
            // kept. At a separator preceded by ".." the helper drops the component before it and
            // scanning resumes there; a lone "." is simply skipped. Examples: "a/b/c/.." gives
            // "a/b", "a/b/." gives "a/b", "x/" gives "x".
            for (i = path.Length - 1; i >= 0; i--)
            {
                if (path[i] == Path.DirectorySeparatorChar || path[i] == Path.AltDirectorySeparatorChar)
                {
                    if (dotCount == 2)
                    {
                        i = ShortenPath(path, i);
                    }
                    dotCount = 0;
                }
                else if (path[i] == '.')
                {
                    if (dotCount == 2) // threre were three dots "..." -> just file name like "data..."
                    {
                        // i + 2 points back at the last dot, so the whole dot run stays: "x..." is
                        // returned unchanged.
                        i += 2;
                        break;
                    }
                    dotCount++;
                }
                else
                {
                    break;
                }
            }

            // i is the last index to keep; it can be -1 or lower after the helper reached the path
            // start, hence the clamp to zero.
            return path.Substring(0, Math.Max(i + 1, 0));
        }

        /// <summary>
        /// Given the index of the separator that ends a ".." component, returns the index of the
        /// separator before the component that ".." cancels, or -1 when the start is reached. A "."
        /// component is passed over by looping; a nested ".." runs two recursive steps, one for
        /// what it cancels and one for the outer "..". Example: "a/b/./.." with slash 5 passes "."
        /// and "b" and returns 1, so the caller keeps "a".
        /// </summary>
        private int ShortenPath(string path, int slash)
        {
            string sub;

            do
            {
                if (slash <= 0) return -1;
                // Searches backward from slash - 1 across slash characters, which covers indices 0
                // through slash - 1.
                int previous = path.LastIndexOfAny(DirectorySeparators, slash - 1, slash);
                if (previous < 0)
                {
                    return previous;
                }
                sub = path.Substring(previous + 1, slash - previous - 1);
                if (sub == "..")
                {
                    previous = ShortenPath(path, previous);
                    previous = ShortenPath(path, previous);
                }
                slash = previous;
            }
            while (sub == "."); // "./x"

            return slash;
        }

        /// <summary>
        /// With PutFile set the archive side is TargetPath and the local side SourcePath; otherwise
        /// reversed. The index must lie in 0 to Count - 1.
        /// </summary>
        internal string GetArchivePath(int index)
        {
            if (!_putFile) return _collection[index].SourcePath;
            return _collection[index].TargetPath;
        }

        internal string GetLocalPath(int index)
        {
            if (!_putFile) return _collection[index].TargetPath;
            return _collection[index].SourcePath;
        }

        IEnumerator<FileSystemItem> System.Collections.Generic.IEnumerable<FileSystemItem>.GetEnumerator()
        {
            return _collection.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return _collection.GetEnumerator();
        }
    }
}
