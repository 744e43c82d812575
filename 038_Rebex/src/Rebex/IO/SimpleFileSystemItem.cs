/*
 * Holds a file or directory entry as a stored name, path and length, with no timestamps, and never
 * reports a link. Items come from the two factory methods, which fix the file-or-directory kind.
 * Only the length can change afterwards, through SetLength.
 */
using System;
using System.IO;
using System.Security.AccessControl;
using System.Security.Cryptography.X509Certificates;
using System.Net.Sockets;
namespace Rebex.IO {
    internal class SimpleFileSystemItem : Rebex.IO.FileSystemItem {
        private string itemPath;
        private string itemName;
        private long itemLength;
        private bool itemIsFile;
        /// <summary>
        /// Private, so callers must pick the kind through CreateFile or CreateDirectory.
        /// </summary>
        private SimpleFileSystemItem( bool isFile , string path , string name , long length ) {
            itemPath = path;
            itemName = name;
            itemLength = length;
            itemIsFile = isFile;
        }
        public static SimpleFileSystemItem CreateFile( string path , string name , long length ) {
            return new SimpleFileSystemItem( true , path , name , length );
        }
        public static SimpleFileSystemItem CreateDirectory( string path , string name ) {
            // A directory starts with length 0.
            return new SimpleFileSystemItem( false , path , name , 0 );
        }
        /// <summary>
        /// Accepts any value, including negative ones. It does not check IsFile, so it also changes
        /// a directory's length.
        /// </summary>
        public void SetLength( long length ) {
            itemLength = length;
        }
        public override string Name {
            get {
                return itemName;
            }
        }
        public override string Path {
            get {
                return itemPath;
            }
        }
        public override long Length {
            get {
                return itemLength;
            }
        }
        /// <summary>
        /// All three timestamp overrides return null, meaning no time is available.
        /// </summary>
        protected override DateTime? GetLastWriteTime() {
            return null;
        }
        protected override DateTime? GetLastAccessTime() {
            return null;
        }
        protected override DateTime? GetCreationTime() {
            return null;
        }
        public override bool IsFile {
            get {
                return itemIsFile;
            }
        }
        public override bool IsDirectory {
            get {
                // Read from the same flag as IsFile, so each item is exactly one of file or
                // directory.
                return !itemIsFile;
            }
        }
        public override bool IsLink {
            get {
                return false;
            }
        }
    }
}
