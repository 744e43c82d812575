// Written from its callers (rjwlq here, 008 qhyky/kbfzs, 034 jrsyk; the batch engine hvecm and jrqzw), after the readable
// twin Rebex/DJB.cs: the file-set filter base that turns a path or mask into a przdo.PathPatternSet and matches items.
using System;
using Rebex.IO;
using FileSet = przdo.PathPatternSet;
using PlatformUtils = hlyiy.PlatformUtils;

namespace idwzl
{
    /// <summary>
    /// Base of the file sets that the batch engine walks: a path or mask with a traversal mode,
    /// or a ready-made set, matched against the paths of the items found under its base path.
    /// </summary>
    internal abstract class fiqaw
    {
        /// <summary>
        /// Include/Exclude filters.
        /// </summary>
        private FileSet fileSet;

        /// <summary>
        /// Set when the configured path names a directory without a trailing separator (and not the
        /// working directory), so that directory itself is recreated under the target.
        /// </summary>
        public bool iOverwriteSubdirectory;

        /// <summary>
        /// Creates the filter over a ready-made set; subclasses that build the set from a path pass
        /// null and call uogmc.
        /// </summary>
        protected fiqaw(FileSet fileSet)
        {
            this.fileSet = fileSet;
        }

        /// <summary>
        /// Gets the directory from which path matching is made.
        /// </summary>
        public string BasePath
        {
            get { return fileSet.BasePath; }
        }

        /// <summary>
        /// Gets the set of include/exclude patterns.
        /// </summary>
        protected FileSet qjyfw
        {
            get { return fileSet; }
        }

        /// <summary>
        /// Determines whether the specified path is matched by the filter.
        /// </summary>
        /// <param name="path">A path under the base path (the base path included).</param>
        /// <param name="separators">Chars used as path separators.</param>
        /// <param name="matchMode">Kind of item to match.</param>
        public bool zbnhy(string path, char[] separators, FileSetMatchMode matchMode)
        {
            // A path no longer than BasePath is the base directory itself: file and directory
            // matching accept it, and it is traversed when the set holds any pattern.
            if (path.Length <= BasePath.Length)
            {
                switch (matchMode)
                {
                    case FileSetMatchMode.MatchDirectory:
                    case FileSetMatchMode.MatchFile:
                        return true;
                    case FileSetMatchMode.TraverseDirectory:
                        return fileSet.IsMatch(".", matchMode);
                    default:
                        throw przdo.khwxb.sirmd("matchMode", matchMode, "Unsupported value.");
                }
            }

            // trim base path
            // E.g. BasePath "/data" and path "/data/a/b.txt" with '/' give "a/b.txt".
            string newPath = path.Substring(BasePath.Length).TrimStart(separators);
            return fileSet.IsMatch(newPath, matchMode);
        }

        /// <summary>
        /// Builds the set from a path or mask for the given traversal mode and transfer action.
        /// </summary>
        /// <param name="path">The path or mask.</param>
        /// <param name="traversalMode">The traversal mode.</param>
        /// <param name="transferAction">The transfer action.</param>
        protected void uogmc(string path, TraversalMode traversalMode, TransferAction transferAction)
        {
            char[] separators = GetSeparators(transferAction);
            string inputPath = path;

            bool startsWithSeparator;
            bool endsWithSeparator;
            string trimmedPath = TrimPath(path, separators, out startsWithSeparator, out endsWithSeparator);

            // Match modes take the path as a pattern, so leading or trailing separators are
            // rejected rather than trimmed.
            if (traversalMode == TraversalMode.MatchFilesDeep || traversalMode == TraversalMode.MatchFilesShallow)
            {
                if (startsWithSeparator || endsWithSeparator)
                    throw new ArgumentException("FileSet cannot contain starting/trailing slashes.", "traversalPath");
            }

            trimmedPath = przdo.nihiu.kotga(trimmedPath, "..", ".");

            fileSet = new FileSet(trimmedPath, separators);
            int firstIndex = inputPath.IndexOfAny(PlatformUtils.WildcardChars);
            if (firstIndex >= 0)
            {
                // there are wildcards: the last segment is the pattern, the rest the base path
                int lastSlash = trimmedPath.LastIndexOf(separators[0]);
                string pattern;

                // With no separator the whole path is the pattern and matching starts at an empty
                // base, e.g. "*.txt".
                if (lastSlash < 0)
                {
                    pattern = trimmedPath;
                    trimmedPath = "";
                }
                else
                {
                    if (firstIndex < lastSlash)
                        throw new ArgumentException("Wild-cards in directory part of the path are not supported.", "traversalPath");

                    pattern = trimmedPath.Substring(lastSlash + 1);
                    trimmedPath = (lastSlash == 0) ? trimmedPath.Substring(0, 1) : trimmedPath.Substring(0, lastSlash);
                }
                fileSet.BasePath = trimmedPath;
                fileSet.Include(pattern, traversalMode);
                return;
            }

            // there are no wildcards
            switch (traversalMode)
            {
                case TraversalMode.NonRecursive:
                    SetOverwriteSubdirectory(trimmedPath, transferAction, endsWithSeparator, true);
                    break;

                case TraversalMode.Recursive:
                    // Everything under the base path, whatever the action ("*" in this mode also
                    // matches all that lies below it).
                    fileSet.Include("*", TraversalMode.Recursive);
                    SetOverwriteSubdirectory(trimmedPath, transferAction, endsWithSeparator, false);
                    break;

                case TraversalMode.MatchFilesShallow:
                case TraversalMode.MatchFilesDeep:
                    // Without wildcards the match modes split at the last separator as the
                    // wildcard branch does. With no separator the whole path is the pattern.
                    int lastSeparator = trimmedPath.LastIndexOf(separators[0]);
                    if (lastSeparator < 0)
                    {
                        fileSet.BasePath = "";
                        fileSet.Include(trimmedPath, traversalMode);
                    }
                    else
                    {
                        fileSet.BasePath = (lastSeparator == 0) ? trimmedPath.Substring(0, 1) : trimmedPath.Substring(0, lastSeparator);
                        fileSet.Include(trimmedPath.Substring(lastSeparator + 1), traversalMode);
                    }
                    break;

                default:
                    throw przdo.khwxb.sirmd("matchMode", traversalMode, "Unsupported value.");
            }
        }

        /// <summary>
        /// Whether the named directory itself is recreated under the target; listing sets it only
        /// when not recursive.
        /// </summary>
        private void SetOverwriteSubdirectory(string trimmedPath, TransferAction transferAction, bool endsWithSeparator, bool listingOverwrites)
        {
            switch (transferAction)
            {
                case TransferAction.Uploading:
                case TransferAction.Downloading:
                    if (!endsWithSeparator)
                        iOverwriteSubdirectory = !IsWorkingDir(trimmedPath, transferAction);
                    break;
                case TransferAction.Deleting:
                    iOverwriteSubdirectory = !IsWorkingDir(trimmedPath, transferAction) && !endsWithSeparator;
                    break;
                case TransferAction.Listing:
                    if (listingOverwrites)
                        iOverwriteSubdirectory = true;
                    break;
                default:
                    throw przdo.khwxb.sirmd("traverseParam", transferAction, "Unsupported value.");
            }
        }

        /// <summary>
        /// Folds the other separators into the first one and removes trailing separators (a root
        /// keeps its one separator), telling whether the path had a leading or trailing one.
        /// </summary>
        private static string TrimPath(string path, char[] separators, out bool startsWithSeparator, out bool endsWithSeparator)
        {
            char separator = separators[0];
            for (int i = 1; i < separators.Length; i++)
                path = path.Replace(separators[i], separator);

            startsWithSeparator = path.Length > 0 && path[0] == separator;
            endsWithSeparator = path.Length > 0 && path[path.Length - 1] == separator;

            string trimmed = path.TrimEnd(separator);
            return (trimmed.Length == 0 && path.Length > 0) ? separator.ToString() : trimmed;
        }

        /// <summary>
        /// For uploads, the local root or a path equal to its own root counts as the working
        /// directory. Other actions need an exact match with the root path of the storage.
        /// </summary>
        private bool IsWorkingDir(string trimmedPath, TransferAction transferAction)
        {
            if (transferAction == TransferAction.Uploading)
            {
                if (trimmedPath.Length == 1 && trimmedPath[0] == PlatformUtils.DirectorySeparatorChar)
                    return true;
                trimmedPath = System.IO.Path.GetFullPath(trimmedPath);
                return trimmedPath == System.IO.Path.GetPathRoot(trimmedPath);
            }
            return trimmedPath == ugjlk;
        }

        /// <summary>
        /// Gets separator chars for the transfer action: uploads read local paths.
        /// </summary>
        private char[] GetSeparators(TransferAction transferAction)
        {
            return transferAction == TransferAction.Uploading ? PlatformUtils.DirectorySeparators : izhpm;
        }

        /// <summary>
        /// Input separators for the storage.
        /// </summary>
        protected abstract char[] izhpm { get; }

        /// <summary>
        /// Gets the root path of the storage.
        /// </summary>
        protected abstract string ugjlk { get; }
    }
}
