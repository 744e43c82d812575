/*
 * Describes one directory: its FileSystemItem, path, name, link and root flags, plus a marked path
 * in which reparse-point components end in the U+FFFF marker. MarkAsReparsePoint appends the
 * marker to the end of the marked path, starting from Path if none was given, and IsCycle reads
 * the marked path's tail to detect a repeated loop. MarkedPath must be non-null, via the
 * constructor or MarkAsReparsePoint, before IsCycle is called.
 */
namespace wWGvS
{
    internal class PendingDirectory
    {
        /// <summary>
        /// U+FFFF is a Unicode noncharacter, so it does not normally occur in file names and cannot
        /// be confused with them.
        /// </summary>
        private const char ReparsePointMark = '\uFFFF';
        private const string ReparsePointMarkString = "\uFFFF";

        private FileSystemItem _element;
        private string _path;
        private string _name;
        private string _markedPath;
        private bool _isLink;
        private bool _isRoot;

        public string Name
        {
            get { return _name; }
        }

        public FileSystemItem Element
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

        public PendingDirectory(FileSystemItem element, string path, string name, string markedPath, bool isLink)
            : this(element, path, name, markedPath, isLink, false)
        {
        }

        public PendingDirectory(FileSystemItem element, string path, string name, string markedPath, bool isLink, bool isRoot)
        {
            _element = element;
            _path = path;
            _name = name;
            _markedPath = markedPath;
            _isLink = isLink;
            _isRoot = isRoot;
        }

        public void MarkAsReparsePoint(char[] directorySeparators)
        {
            if (_markedPath == null)
            {
                // Trailing separators are removed first so the marker sits right after the last
                // name, e.g. "r/a/" becomes "r/a" plus the marker.
                _markedPath = _path.TrimEnd(directorySeparators) + ReparsePointMark;
            }
            else
            {
                _markedPath = _markedPath.TrimEnd(directorySeparators);
                // Prevents marking twice; the check uses EndsWith with ignoreCase true and
                // crxgKKZ.BEdPum as the culture.
                if (!_markedPath.EndsWith(ReparsePointMarkString, true, crxgKKZ.BEdPum)) _markedPath += ReparsePointMark;
            }
        }

        /// <summary>
        /// Reports a cycle when the last component of MarkedPath, with its leading separator,
        /// occurs twice earlier and the text following each of those two occurrences is identical,
        /// meaning the same loop has been walked twice. Example with M as marker: "r/aM/aM/aM"
        /// gives sub "/aM" and both parentSub and secondParentSub "/aM", so true; "r/aM/aM" has
        /// only one earlier occurrence and returns false. Matches at index 0 do not count.
        /// </summary>
        public bool IsCycle(char[] directorySeparators)
        {
            int slash = _markedPath.LastIndexOfAny(directorySeparators);
            if (slash <= 0)
            {
                return false;
            }

            string sub = _markedPath.Substring(slash);
            string path = _markedPath.Substring(0, slash);

            int parentSlash = path.LastIndexOf(sub, System.StringComparison.Ordinal);
            if (parentSlash <= 0)
            {
                return false;
            }

            string parentSub = path.Substring(parentSlash);
            string parentPath = path.Substring(0, parentSlash);

            int secondParentSlash = parentPath.LastIndexOf(sub, System.StringComparison.Ordinal);
            if (secondParentSlash < 0)
            {
                return false;
            }

            string secondParentSub = parentPath.Substring(secondParentSlash);

            return parentSub == secondParentSub;
        }
    }
}
