using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography;

namespace Rebex.IO.FileSystem
{
    internal sealed class FileObject : IFileObject
    {
        internal FileObject(IAbstractFile file) : base((IAbstractPath)file)
        {
        }

        public FileObject(string path) : base(path)
        {
        }

        /// <summary>
        /// A new directory object is built on each access; callers should not expect the same
        /// instance twice.
        /// </summary>
        public DirectoryObject Directory => new DirectoryObject(DirectoryName);

        /// <summary>
        /// The directory is taken from the parent of the base path, so it follows the stored path
        /// and does not depend on the file existing.
        /// </summary>
        public string DirectoryName => BasePath.Parent.FullPath;

        public bool IsReadOnly
        {
            get
            {
                // The node is refreshed on every read, so the flag reflects changes made outside
                // this object since the last access.
                RefreshNode();
                return node.Attributes.IsReadOnly;
            }
            set
            {
                RefreshNode();
                // The flag is changed by OR-ing in or masking out only ReadOnly, so every other
                // attribute bit is kept. The node is refreshed first so the new attributes are
                // built from the current state rather than a stale snapshot, and the reassignment
                // keeps the bound node for later reads.
                node = value
                    ? node.BindAttributes(new NodeAttributes(node.Attributes.FileAttributes | FileAttributes.ReadOnly))
                    : node.BindAttributes(new NodeAttributes(node.Attributes.FileAttributes & ~FileAttributes.ReadOnly));
            }
        }

        /// <summary>
        /// Gets the size, in bytes, of the current file.
        /// </summary>
        /// <value>The size of the current file in bytes.</value>
        public long Length
        {
            get
            {
                // The node is refreshed before each read, so the length reflects writes made
                // through streams this object handed out.
                RefreshNode();
                return node.Length;
            }
        }

        /// <summary>
        /// Creates a System.IO.StreamWriter that appends UTF-8 encoded text to the current file.
        /// </summary>
        /// <returns>A StreamWriter that appends to the current file.</returns>
        public StreamWriter AppendText()
        {
            // The writer appends to the end of the file and creates the file if it is missing.
            return File.AppendText(BasePath.FullPath);
        }

        /// <summary>
        /// The returned object wraps the destination path as given and is independent of this one.
        /// If File.Copy throws, no object is returned.
        /// </summary>
        public FileObject CopyTo(string destFileName, bool overwrite)
        {
            File.Copy(BasePath.FullPath, destFileName, overwrite);
            return new FileObject(destFileName);
        }

        public FileObject CopyTo(string destinationPath)
        {
            // This overload never overwrites, so an existing destination makes the copy fail.
            return CopyTo(destinationPath, false);
        }

        /// <summary>
        /// Creates a System.IO.Stream that encapsulates the file handle.
        /// </summary>
        /// <returns>A System.IO.FileStream is a System.IO.Stream that encapsulates
        ///     the file handle.</returns>
        public Stream Create()
        {
            // File.Create truncates an existing file, so any previous contents are lost.
            return File.Create(BasePath.FullPath);
        }

        /// <summary>
        /// Creates a System.IO.StreamWriter that writes a new text file using UTF-8
        ///     encoding.
        /// </summary>
        /// <returns>A StreamWriter that writes a new text file using UTF-8 encoding.</returns>
        public StreamWriter CreateText()
        {
            return File.CreateText(BasePath.FullPath);
        }

        /// <summary>
        /// Decrypts a file that was encrypted by the current account.
        /// </summary>
        public void Decrypt()
        {
            File.Decrypt(BasePath.FullPath);
        }

        /// <summary>
        /// Deletes the current file.
        /// </summary>
        public void Delete()
        {
            File.Delete(BasePath.FullPath);
        }

        /// <summary>
        /// Encrypts a file so that only the account used to encrypt the file can decrypt
        ///     it.
        /// </summary>
        public void Encrypt()
        {
            // Encrypt and Decrypt only succeed where the platform supports file-level encryption
            // for this path.
            System.IO.File.Encrypt(BasePath.FullPath);
        }

        /// <summary>
        /// Gets a System.Security.AccessControl.FileSecurity object that encapsulates
        ///     the access control list (ACL) entries for the current file.
        /// </summary>
        /// <returns>System.Security.AccessControl.FileSecurity object that encapsulates
        ///     the access control list (ACL) entries for the current file.</returns>
        public System.Security.AccessControl.FileSecurity GetAccessControl()
        {
            // This overload reads the default ACL sections. Use the overload with
            // AccessControlSections to choose which parts are read.
            return File.GetAccessControl(BasePath.FullPath);
        }

        /// <summary>
        /// Gets a System.Security.AccessControl.FileSecurity object that encapsulates
        ///     the specified type of access control list (ACL) entries for the current file.
        /// </summary>
        /// <param name="includeSections">One of the System.Security.AccessControl.AccessControlSections values that specifies
        ///     the type of access control list (ACL) information to receive.</param>
        /// <returns>System.Security.AccessControl.FileSecurity object that encapsulates
        ///     the access control list (ACL) entries for the current file.</returns>
        public System.Security.AccessControl.FileSecurity GetAccessControl(System.Security.AccessControl.AccessControlSections includeSections)
        {
            return File.GetAccessControl(BasePath.FullPath, includeSections);
        }

        /// <summary>
        /// Moves a specified file to a new location and potentially a new file name.
        /// </summary>
        /// <param name="destFileName">The path of the new file location.</param>
        public void MoveTo(string destFileName)
        {
            // This object is not repointed after the move, so its path still names the old
            // location, where no file remains.
            File.Move(BasePath.FullPath, destFileName);
        }

        /// <summary>
        /// Opens the current file with the specified mode.
        /// </summary>
        /// <param name="mode">A System.IO.FileMode value that specifies whether a file
        ///     is created if one does not exist, and determines whether the contents of
        ///     existing files are retained or overwritten.</param>
        /// <returns>A stream opened on the current file.</returns>
        public Stream Open(FileMode mode)
        {
            // Each Open overload returns a new stream that the caller owns and must dispose.
            // Holding one open may block other operations on the same path.
            return File.Open(BasePath.FullPath, mode);
        }

        /// <summary>
        /// Opens the current file with the specified mode and access.
        /// </summary>
        /// <param name="mode">A System.IO.FileMode value that specifies whether a file
        ///     is created if one does not exist, and determines whether the contents of
        ///     existing files are retained or overwritten.</param>
        /// <param name="access">A System.IO.FileAccess value that specifies whether the
        ///     file will be read or written.</param>
        /// <returns>A stream opened on the current file.</returns>
        public Stream Open(FileMode mode, FileAccess access)
        {
            return File.Open(BasePath.FullPath, mode, access);
        }

        /// <summary>
        /// Opens the current file with the specified mode, access, and sharing
        ///     permission.
        /// </summary>
        /// <param name="mode">A System.IO.FileMode value that specifies whether a file
        ///     is created if one does not exist, and determines whether the contents of
        ///     existing files are retained or overwritten.</param>
        /// <param name="access">A System.IO.FileAccess value that specifies whether the
        ///     file will be read or written.</param>
        /// <param name="share">A System.IO.FileShare value that specifies the type of
        ///     access other FileStream objects have to this file.</param>
        /// <returns>A stream opened on the current file.</returns>
        public Stream Open(FileMode mode, FileAccess access, FileShare share)
        {
            return File.Open(BasePath.FullPath, mode, access, share);
        }

        /// <summary>
        /// Opens an existing file for reading.
        /// </summary>
        /// <returns>A read-only stream on the current file.</returns>
        public Stream OpenRead()
        {
            return File.OpenRead(BasePath.FullPath);
        }

        /// <summary>
        /// Opens an existing UTF-8 encoded text file for reading.
        /// </summary>
        /// <returns>A System.IO.StreamReader on the specified path, using UTF-8 encoding
        ///     and the default buffer size.</returns>
        public StreamReader OpenText()
        {
            return File.OpenText(BasePath.FullPath);
        }

        /// <summary>
        /// Creates a write-only System.IO.FileStream.
        /// </summary>
        /// <returns>A write-only stream on the current file.</returns>
        public Stream OpenWrite()
        {
            // File.OpenWrite does not truncate, so writing fewer bytes than the file holds leaves
            // the old tail in place.
            return File.OpenWrite(BasePath.FullPath);
        }

        /// <summary>
        /// Replaces the contents of a specified file with the contents of another file,
        ///     deleting the original file, and creating a backup of the replaced file.
        /// </summary>
        /// <param name="destinationFileName">The name of a file to replace with the current
        ///     file.</param>
        /// <param name="destinationBackupFileName">The name of a file with which to
        ///     create a backup of the file described by the destinationFileName parameter.</param>
        /// <returns>A file object that describes the replaced destination file.</returns>
        public FileObject Replace(string destinationFileName, string destinationBackupFileName)
        {
            // The returned object wraps the destination path, because the current path no longer
            // holds a file once the replace succeeds.
            File.Replace(BasePath.FullPath, destinationFileName, destinationBackupFileName);

            return new FileObject(destinationFileName);
        }

        /// <summary>
        /// Replaces the contents of a specified file with the contents of another file,
        ///     deleting the original file, and creating a backup of the replaced file. You
        ///     can also specify whether to ignore merge errors.
        /// </summary>
        /// <param name="destinationFileName">The name of a file to replace with the
        ///     current file.</param>
        /// <param name="destinationBackupFileName">The name of a file with which to
        ///     create a backup of the file described by the destinationFileName parameter.</param>
        /// <param name="ignoreMetadataErrors">true to ignore merge errors (such as attributes
        ///     and access control lists) from the replaced file to the replacement file;
        ///     otherwise, false.</param>
        /// <returns>A file object that describes the replaced destination file.</returns>
        public FileObject Replace(string destinationFileName, string destinationBackupFileName, bool ignoreMetadataErrors)
        {
            // The returned object wraps the destination path for the same reason as the
            // two-argument overload. The ignoreMetadataErrors value is handed to File.Replace
            // unchanged.
            File.Replace(BasePath.FullPath, destinationFileName, destinationBackupFileName, ignoreMetadataErrors);

            return new FileObject(destinationFileName);
        }

        /// <summary>
        /// Applies access control list (ACL) entries described by a System.Security.AccessControl.FileSecurity
        ///     object to the current file.
        /// </summary>
        /// <param name="fileSecurity">A System.Security.AccessControl.FileSecurity object
        ///     that describes an access control list (ACL) entry to apply to the current
        ///     file.</param>
        public void SetAccessControl(System.Security.AccessControl.FileSecurity fileSecurity)
        {
            // The given security object is applied as supplied to the file at the current path.
            File.SetAccessControl(BasePath.FullPath, fileSecurity);
        }
    }
}
