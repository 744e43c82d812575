/*
 * Describes items for a batch transfer as records that are read-only after construction.
 * TransferItemInfo carries the PathElement an item came from, its source path and its file name;
 * its two subclasses fix IsFile to true for files, which also carry an item object and a length,
 * or to false for directories. DirectoryPathInfo describes a directory and can keep a marked path
 * in which a directory recognised as a reparse point ends with a mark character. IsInfiniteLoop
 * reads that marked path, so one must have been set, either by the constructor or by
 * MarkAsReparsePoint.
 */
using System;

namespace Rebex.Net
{
    internal abstract class TransferItemInfo
    {
        protected bool _isFile;

        protected PathElement _element;

        private string _sourcePath;
        private string _fileName;

        public bool IsFile
        {
            get { return _isFile; }
        }

        public PathElement Element
        {
            get { return _element; }
        }

        public string SourcePath
        {
            get { return _sourcePath; }
        }

        public string FileName
        {
            get { return _fileName; }
        }

        protected TransferItemInfo(PathElement element, string sourcePath, string fileName, bool isFile)
        {
            _isFile = isFile;
            _element = element;
            _sourcePath = sourcePath;
            _fileName = fileName;
        }
    }

    internal class TransferFileInfo : TransferItemInfo
    {
        private object _item;
        private long _length;

        public object Item
        {
            get { return _item; }
        }

        public long Length
        {
            get { return _length; }
        }

        public TransferFileInfo(object item, PathElement element, string sourcePath, string fileName, long length)
            : base(element, sourcePath, fileName, true)
        {
            _item = item;
            _length = length;
        }
    }

    internal class TransferDirectoryInfo : TransferItemInfo
    {
        public TransferDirectoryInfo(PathElement element, string sourcePath, string fileName)
            : base(element, sourcePath, fileName, false)
        {
        }
    }

    internal class DirectoryPathInfo
    {
        private PathElement _element;
        private string _path;
        private string _name;
        private string _markedPath;
        private bool _isLink;
        private bool _isRoot;

        public string Name
        {
            get { return _name; }
        }

        public PathElement Element
        {
            get { return _element; }
        }

        public string Path
        {
            get { return _path; }
        }

        public string MarkedPath
        {
            get { return _markedPath; }
        }

        public bool IsLink
        {
            get { return _isLink; }
        }

        public bool IsRoot
        {
            get { return _isRoot; }
        }

        public DirectoryPathInfo(PathElement element, string path, string name, string markedPath, bool isLink)
            : this(element, path, name, markedPath, isLink, false)
        {
        }

        public DirectoryPathInfo(PathElement element, string path, string name, string markedPath, bool isLink, bool isRoot)
        {
            _element = element;
            _path = path;
            _name = name;
            _markedPath = markedPath;
            _isLink = isLink;
            _isRoot = isRoot;
        }

        /// <summary>
        /// The mark is appended to the end of a name rather than added as its own segment, so a
        /// marked "b" no longer equals an unmarked "b" when IsInfiniteLoop compares segments.
        /// </summary>
        private const char ReparsePointMark = '\uffff';
        private const string ReparsePointMarkString = "\uffff";

        /// <summary>
        /// Trailing separators are trimmed first so the mark sits directly on the last name; with
        /// no marked path yet, "/a/b/" becomes "/a/b" plus the mark, and a second call appends
        /// nothing because the path already ends with the mark.
        /// </summary>
        public void MarkAsReparsePoint(char[] directorySeparators)
        {
            if (_markedPath == null)
            {
                _markedPath = 
                    _path.TrimEnd(directorySeparators) + ReparsePointMark;
                return;
            }
            
            _markedPath = _markedPath.TrimEnd(directorySeparators);
            if (!_markedPath.EndsWith(ReparsePointMarkString, true, BatchTransfer.Culture))
                _markedPath += ReparsePointMark;
        }

        /// <summary>
        /// Returns true only when the last three segments of the marked path are identical, each
        /// compared with its leading separator and any mark; for "/a/x/x/x" all three end segments
        /// are "/x", so the result is true, while "/a/x/x" gives false.
        /// </summary>
        public bool IsInfiniteLoop(char[] directorySeparators)
        {
            int index = _markedPath.LastIndexOfAny(directorySeparators);
            // A result of 0 means the only separator is the leading one, so the path has a single
            // segment and cannot repeat.
            if (index <= 0) return false;

            string file_name = _markedPath.Substring(index);
            string parent_path = _markedPath.Substring(0, index);
            int index_of_prev = parent_path.LastIndexOf(file_name, StringComparison.Ordinal);
            // A match at position 0 means the parent holds only that one segment, so three repeats
            // are impossible.
            if (index_of_prev <= 0) return false;

            string prev_name = parent_path.Substring(index_of_prev);
            // LastIndexOf finds the last occurrence, so this check passes only when the parent
            // path ends with the same segment.
            if (prev_name != file_name) return false;

            string prev_path = parent_path.Substring(0, index_of_prev);
            int index_of_parent = prev_path.LastIndexOf(file_name, StringComparison.Ordinal);
            if (index_of_parent < 0) return false;

            string parent_name = prev_path.Substring(index_of_parent);
            return prev_name == parent_name;
        }
    }
}
