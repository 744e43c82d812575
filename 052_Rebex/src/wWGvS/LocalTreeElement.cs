/*
 * Holds one local folder tree entry: its element, path, name, link and root flags, all fixed at
 * construction, plus a marked path that can change later. MarkReparsePoint adds a marker character
 * to the marked path. HasRepeatedSegment then scans that marked path for a repeating run of
 * trailing segments, so it needs a non-null marked path from the constructor or from
 * MarkReparsePoint.
 */
using System;

namespace wWGvS
{
    /// <summary>
    /// Represents a local folder tree element.
    /// </summary>
    internal class LocalTreeElement
    {
        private const char ReparsePointMark = '\uFFFF';
        private const string ReparsePointMarkString = "\uFFFF";

        private LFodUZ _element;
        private string _path;
        private string _name;
        private string _markedPath;
        private bool _isLink;
        private bool _isRoot;

        /// <summary>
        /// Gets the local element name.
        /// </summary>
        public string Name
        {
            get { return _name; }
        }

        /// <summary>
        /// Gets the local element type.
        /// </summary>
        public LFodUZ Element
        {
            get { return _element; }
        }

        /// <summary>
        /// Gets the element path.
        /// </summary>
        public string Path
        {
            get { return _path; }
        }

        /// <summary>
        /// Gets the element marked path.
        /// </summary>
        public string MarkedPath
        {
            get { return _markedPath; }
        }

        /// <summary>
        /// Gets a value indicating whether the local element is a link.
        /// </summary>
        public bool IsLink
        {
            get { return _isLink; }
        }

        /// <summary>
        /// Gets a value indicating whether the local element is the root element.
        /// </summary>
        public bool IsRoot
        {
            get { return _isRoot; }
        }

        public LocalTreeElement(LFodUZ element, string path, string name, string markedPath, bool isLink)
            : this(element, path, name, markedPath, isLink, false)
        {
        }

        public LocalTreeElement(LFodUZ element, string path, string name, string markedPath, bool isLink, bool isRoot)
        {
            _element = element;
            _path = path;
            _name = name;
            _markedPath = markedPath;
            _isLink = isLink;
            _isRoot = isRoot;
        }

        /// <summary>
        /// When there is no marked path yet, it is built from Path; otherwise the existing one is
        /// reused. Trailing separators are trimmed first, so C:\a\b\ becomes C:\a\b followed by the
        /// mark.
        /// </summary>
        public void MarkReparsePoint(char[] separators)
        {
            if (_markedPath == null)
            {
                _markedPath = _path.TrimEnd(separators) + ReparsePointMark;
            }
            else
            {
                _markedPath = _markedPath.TrimEnd(separators);
                // The mark is appended only when it is not already last, so calling this twice
                // still leaves a single mark.
                if (!_markedPath.EndsWith(ReparsePointMarkString, StringComparison.OrdinalIgnoreCase))
                {
                    _markedPath = _markedPath + ReparsePointMark;
                }
            }
        }

        /// <summary>
        /// Returns true when the final segment text appears twice earlier with the same text
        /// between each pair. For /r/a/b/a/b/a/b: the suffix is /b and rootPath is /r/a/b/a/b/a.
        /// The last /b in rootPath gives /b/a, and the previous /b, found in /r/a/b/a, also gives
        /// /b/a, so they match. Matching is an ordinal substring search that includes the leading
        /// separator and any mark.
        /// </summary>
        public bool HasRepeatedSegment(char[] separators)
        {
            var lastSeparatorIndex = _markedPath.LastIndexOfAny(separators);
            // With no separator, or only a leading one, there is no earlier segment to compare
            // against.
            if (lastSeparatorIndex <= 0)
            {
                return false;
            }

            var suffix = _markedPath.Substring(lastSeparatorIndex);
            var rootPath = _markedPath.Substring(0, lastSeparatorIndex);
            var lastRootSeparatorIndex = rootPath.LastIndexOf(suffix, StringComparison.Ordinal);
            if (lastRootSeparatorIndex <= 0)
            {
                return false;
            }

            var wwwPath = rootPath.Substring(lastRootSeparatorIndex);
            var wPath = rootPath.Substring(0, lastRootSeparatorIndex);
            var lastWPathIndex = wPath.LastIndexOf(suffix, StringComparison.Ordinal);
            if (lastWPathIndex < 0)
            {
                return false;
            }

            var wPath2 = wPath.Substring(lastWPathIndex);
            return wwwPath == wPath2;
        }
    }
}
