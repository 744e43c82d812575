/*
 * Holds a file-system entry whose path, name, size and kind are fixed at creation; only the size
 * can change later. The two factories pick the kind: files take a length, directories start at
 * zero. Timestamps always come back null, and the entry never reports being a link.
 */
using System;

namespace Rebex.IO
{
    class PhysicalSystemItem : Rebex.IO.FileSystemItem
    {
        string itemPath;
        string itemName;
        long itemLength;
        bool itemIsFile;
        /// <summary>
        /// Private, so entries are built only through the factories below.
        /// </summary>
        PhysicalSystemItem(bool isFile, string path, string name, long length)
        {
            itemPath = path;
            itemName = name;
            itemLength = length;
            itemIsFile = isFile;
        }
        public static PhysicalSystemItem CreateFile(string path, string name, long length) { return new PhysicalSystemItem(true, path, name, length); }
        public static PhysicalSystemItem CreateDirectory(string path, string name) { return new PhysicalSystemItem(false, path, name, default(long)); }
        /// <summary>
        /// Works on directories too.
        /// </summary>
        public void SetLength(long length) { itemLength = length; }
        public override string Name { get { return itemName; } }
        public override string Path { get { return itemPath; } }
        public override long Length { get { return itemLength; } }
        protected override DateTime? GetLastWriteTime() { return default(DateTime?); }
        protected override DateTime? GetLastAccessTime() { return default(DateTime?); }
        protected override DateTime? GetCreationTime() { return default(DateTime?); }
        public override bool IsFile { get { return itemIsFile; } }
        /// <summary>
        /// Negating the flag means exactly one of IsFile and IsDirectory is true.
        /// </summary>
        public override bool IsDirectory { get { return !itemIsFile; } }
        public override bool IsLink { get { return default(bool); } }
    }
}
