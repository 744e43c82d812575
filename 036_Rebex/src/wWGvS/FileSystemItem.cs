/*
 * Describes one source path with a target path, a root-creation flag and an optional name filter,
 * all public and writable. Two items are equal when their SourcePath strings match exactly
 * (case-sensitive), which is what SourcePathCollection.Contains relies on.
 */
using System;
using System.Text.RegularExpressions;

namespace wWGvS
{
    /// <summary>
    /// File System item
    /// </summary>
    internal class FileSystemItem
    {
        public bool CreateRoot;
        public string SourcePath;
        public string TargetPath;
        public Regex NameFilter;

        public FileSystemItem(string sourcePath)
        {
            SourcePath = sourcePath;
        }

        public override bool Equals(object obj)
        {
            FileSystemItem other = obj as FileSystemItem;
            if (other == null) return false;
            return SourcePath.Equals(other.SourcePath);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
