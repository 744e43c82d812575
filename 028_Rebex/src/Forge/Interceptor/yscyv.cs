using System;
using System.IO;
using Rebex.IO;

namespace Forge.Interceptor
{
    /// <summary>
    /// Maps one virtual path to a physical path built from the base directory. The system path is
    /// computed on first read and cached in this struct value.
    /// </summary>
    internal struct VirtualPathMapping
    {
        private readonly string accountRoot;
        private readonly string basePathRoot;
        private readonly string basePath;
        private readonly FilesystemPathInfo basePathInfo;
        private string systemPath;

        /// <summary>
        /// Gets the absolute path requested by the client (e.g. "/home/user/index.html").
        /// </summary>
        public string VirtualPath => this.accountRoot;

        /// <summary>
        /// Gets the physical path on the file system ("C:\www\user\home\user\index.html").
        /// </summary>
        public string SystemPath
        {
            // The getter stores its result in the struct. A copy read through a readonly field or
            // a temporary computes it again and does not keep the cache.
            get
            {
                var path = this.systemPath;
                if (path == null)
                {
                    var absPath = this.accountRoot;
                    // Path.Combine discards the base when the second part is rooted, so the
                    // leading '/' is removed first. For example, base "\www" and "/home/a" combine
                    // to "\www" + "home/a".
                    if (absPath.StartsWith("/", StringComparison.Ordinal))
                        absPath = absPath.Substring(1);
                    var baseDir = this.basePath;
                    // "C:" alone is drive-relative, so a separator makes it the drive root.
                    if (baseDir.Length == 2 && baseDir[1] == ':')
                        baseDir += Path.DirectorySeparatorChar;
                    path = Path.Combine(baseDir, absPath);

                    // use separator characters of the underlying filesystem
                    path = path.Replace(this.basePathInfo.DirectorySeparatorChar, this.basePathInfo.AltDirectorySeparatorChar);

                    // prepend the root, if any
                    if (this.basePathRoot != null)
                        path = this.basePathRoot + path;

                    this.systemPath = path;
                }

                return path;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="VirtualPathMapping"/> struct.
        /// </summary>
        /// <param name="accountRoot">The translated path relative to the user's account root (e.g. "/home/user/");</param>
        /// <param name="basePathRoot">The root of the base directory (e.g. "\\\\?\" for long UNC paths).</param>
        /// <param name="basePath">The base directory (e.g. "C:\www" without any trailing backslash).</param>
        /// <param name="basePathInfo">The path info of underlying filesystem.</param>
        public VirtualPathMapping(string accountRoot, string basePathRoot, string basePath, FilesystemPathInfo basePathInfo)
        {
            this.accountRoot = accountRoot;
            this.basePathRoot = basePathRoot;
            this.basePath = basePath;
            this.basePathInfo = basePathInfo;
            this.systemPath = null;
        }
    }

    /// <summary>
    /// Filesystem which exposes a base directory of an inner filesystem as its root.
    /// </summary>
    internal class LocalFilesystem : BaseFilesystem
    {
        private readonly string basePathRoot; // e.g. "\\?" or "\\server"
        private readonly string basePathRelative; // e.g. "\temp" (without any trailing backslash)
        private readonly IFilesystem innerFilesystem;
        private readonly FilesystemPathInfo innerPathInfo;
        private readonly FilesystemPathInfo virtualPathInfo;

        /// <summary>
        /// Initializes a new instance of the <b>LocalFilesystem</b> class.
        /// </summary>
        /// <param name="basePath">Base path in a local filesystem.</param>
        /// <param name="innerFilesystem">An internal filesystem object.</param>
        public LocalFilesystem(string basePath, IFilesystem innerFilesystem)
        {
            this.innerFilesystem = innerFilesystem;
            this.innerPathInfo = innerFilesystem.GetPathInfo();
            this.virtualPathInfo = createVirtualPathInfo(this.innerPathInfo);

            int index;
            // Splits off the UNC host part. For "\\server\share\dir" the search starts after the
            // leading "\\": the root becomes "\\server" and the rest "\share\dir".
            if (basePath.StartsWith("\\\\", StringComparison.Ordinal))
            {
                // UNC path
                index = basePath.IndexOf('\\', 2);
                if (index < 0)
                    throw new ArgumentException("Invalid UNC path.", "basePath");

                this.basePathRoot = basePath.Substring(0, index);
                basePath = basePath.Substring(index);

                if (this.basePathRoot == string.Empty || this.basePathRoot == "?" || basePath == string.Empty)
                    throw new ArgumentException("Invalid UNC path.", "basePath");
            }
            else
            {
                // local path
                this.basePathRoot = string.Empty;
            }

            var normalizedPath = this.innerPathInfo.NormalizePath(basePath);
            // The trailing separator is removed, so appending a normalized path that starts with a
            // separator gives exactly one separator.
            this.basePathRelative = normalizedPath.TrimEnd(this.innerPathInfo.AltDirectorySeparatorChar);
        }

        private string translateToInnerFilesystemPath(string path, bool required)
        {
            // Resolving against an empty current directory leaves relative input non-absolute, so
            // it is rejected below.
            path = this.virtualPathInfo.ResolvePath(path, "");
            if (path.Length == 0 || path[0] != '/')
            {
                // path must not be empty and must start with '/'
                if (required)
                    throw new FilesystemException(FilesystemExceptionStatus.NotAbsolutePath);

                return null;
            }

            if (path == "/")
            {
                // root is the base directory; add trailing slash to "C:" or an empty path
                path = this.basePathRelative;
                // "C:" alone refers to the current directory of that drive, and an empty base
                // would be no path at all. The slash makes both the root.
                if ((path.Length == 2 && path[1] == ':') || path.Length == 0)
                {
                    path += '/';
                }
            }
            else
            {
                // normalize the path for the inner filesystem
                path = this.innerPathInfo.NormalizePath(path);

                // add path
                path = this.basePathRelative + path;
            }

            // add root
            return this.basePathRoot + path;
        }

        /// <summary>
        /// Determines whether the specified path exists on the local filesystem.
        /// </summary>
        /// <param name="path">Path to determine.</param>
        /// <returns>
        /// Returns <b>FileEntry</b>, when the path exists.
        /// Returns <b>null</b> value, when the path can not be interpreted.
        /// </returns>
        public override FileEntry GetItemInfo(string path)
        {
            var innerPath = this.translateToInnerFilesystemPath(path, false);
            if (innerPath == null)
                return null; // return null when path can not be interpreted

            var info = this.innerFilesystem.GetItemInfo(innerPath);
            // The inner entry for the root carries the base directory's own name. Clients expect
            // "." for "/".
            if (info != null && path == "/")
                info.Name = ".";

            return info;
        }

        /// <summary>
        /// Opens a directory for directory enumeration.
        /// </summary>
        /// <param name="path">The path to directory to be opened.</param>
        /// <param name="pattern">Pattern of item names to be enumerated.</param>
        /// <returns>
        /// Returns <see cref="IDirectory"/> object to enumerate the directory.
        /// </returns>
        /// <exception cref="FilesystemException">
        /// Throws <strong>FilesystemException</strong> when any error occurs.
        /// </exception>
        public override IDirectory OpenDirectory(string path, string pattern)
        {
            path = this.translateToInnerFilesystemPath(path, true);
            return this.innerFilesystem.OpenDirectory(path, pattern);
        }

        /// <summary>
        /// Opens a file. Allows to set the open mode and access mode.
        /// </summary>
        /// <param name="path">The path to the file to be opened.</param>
        /// <param name="access">Access rights the caller requests on the file.</param>
        /// <param name="mode">File open mode (how to handle existence or non-existence of the specified file).</param>
        /// <returns>An opened <see cref="IFile"/> object.</returns>
        /// <exception cref="FilesystemException">
        /// Throws <strong>FilesystemException</strong> when any error occurs.
        /// </exception>
        public override IFile OpenFile(string path, RequestAccess access, RequestMode mode)
        {
            path = this.translateToInnerFilesystemPath(path, true);
            return this.innerFilesystem.OpenFile(path, access, mode);
        }

        /// <summary>
        /// Creates a new directory.
        /// </summary>
        /// <param name="path">The directory to be created.</param>
        /// <exception cref="FilesystemException">
        /// Throws <strong>FilesystemException</strong> when the directory could not be created.
        /// </exception>
        public override void CreateDirectory(string path)
        {
            path = this.translateToInnerFilesystemPath(path, true);
            this.innerFilesystem.CreateDirectory(path);
        }

        /// <summary>
        /// Deletes an empty directory.
        /// </summary>
        /// <param name="path">Directory to be deleted.</param>
        /// <exception cref="FilesystemException">
        /// Throws <strong>FilesystemException</strong> when the path does not exist, is not empty, the
        /// caller does not have sufficient rights to delete the directory, etc.
        /// </exception>
        public override void DeleteDirectory(string path)
        {
            path = this.translateToInnerFilesystemPath(path, true);
            this.innerFilesystem.DeleteDirectory(path);
        }

        /// <summary>
        /// Deletes a file.
        /// </summary>
        /// <param name="path">File to be deleted.</param>
        /// <exception cref="FilesystemException">
        /// Throws <strong>FilesystemException</strong> when the path does not exist, the caller does not
        /// have sufficient rights to delete the file, etc.
        /// </exception>
        public override void DeleteFile(string path)
        {
            path = this.translateToInnerFilesystemPath(path, true);
            this.innerFilesystem.DeleteFile(path);
        }

        /// <summary>
        /// Sets item properties to the specified values.
        /// </summary>
        /// <param name="path">The path to item to be updated.</param>
        /// <param name="properties">New item properties.</param>
        /// <exception cref="FilesystemException">
        /// Throws <strong>FilesystemException</strong> when the path does not exist or when a property
        /// could not be modified (insufficient rights, etc.)
        /// </exception>
        public override void SetItemInfo(string path, FileEntry properties)
        {
            path = this.translateToInnerFilesystemPath(path, true);
            this.innerFilesystem.SetItemInfo(path, properties);
        }

        /// <summary>
        /// Copies a file.
        /// </summary>
        /// <param name="sourcePath">Source file path.</param>
        /// <param name="destinationPath">Destination file path.</param>
        /// <exception cref="FilesystemException">
        /// Throws <strong>FilesystemException</strong> when the source path is the root directory
        /// or when the inner filesystem fails.
        /// </exception>
        public override void CopyFile(string sourcePath, string destinationPath)
        {
            // Checked before translation, so "/" cannot be copied or renamed to a path inside
            // itself.
            if (sourcePath == "/")
                throw new FilesystemException(FilesystemExceptionStatus.PermissionDenied, "Cannot copy root directory.");

            sourcePath = this.translateToInnerFilesystemPath(sourcePath, true);
            destinationPath = this.translateToInnerFilesystemPath(destinationPath, true);
            this.innerFilesystem.CopyFile(sourcePath, destinationPath);
        }

        /// <summary>
        /// Renames a file or directory.
        /// </summary>
        /// <param name="sourcePath">Source path.</param>
        /// <param name="destinationPath">Destination path.</param>
        /// <exception cref="FilesystemException">
        /// Throws <strong>FilesystemException</strong> when the source path is the root directory
        /// or when the inner filesystem fails.
        /// </exception>
        public override void RenameFile(string sourcePath, string destinationPath)
        {
            if (sourcePath == "/")
                throw new FilesystemException(FilesystemExceptionStatus.PermissionDenied, "Cannot rename root directory.");

            sourcePath = this.translateToInnerFilesystemPath(sourcePath, true);
            destinationPath = this.translateToInnerFilesystemPath(destinationPath, true);
            this.innerFilesystem.RenameFile(sourcePath, destinationPath);
        }

        public override FilesystemPathInfo GetPathInfo()
        {
            return this.virtualPathInfo;
        }

        public FilesystemPathInfo GetInnerPathInfo()
        {
            return this.innerPathInfo;
        }

        private static FilesystemPathInfo createVirtualPathInfo(FilesystemPathInfo innerFilesystemPathInfo)
        {
            char virtualDsc = '/';
            char virtualAltDsc = '/';
            // Backslash is the virtual second separator whenever the inner filesystem uses it, so
            // Windows-style client paths still resolve.
            char virtualVsc = innerFilesystemPathInfo.DirectorySeparatorChar == '\\' ||
                              innerFilesystemPathInfo.AltDirectorySeparatorChar == '\\' ?
                              '\\' :
                              '/';

            char[] innerPsc = innerFilesystemPathInfo.GetInvalidNameChars();
            bool backslashAllowed = Array.IndexOf(innerPsc, '\\') < 0;

            bool isFirstDelimVirtual = innerFilesystemPathInfo.IsFirstDelimiterVirtual;
            // The first delimiter stays virtual only if the inner filesystem does not use
            // backslash and allows it in names.
            if (isFirstDelimVirtual)
            {
                if (virtualVsc == '\\')
                    isFirstDelimVirtual = false;
                else
                    isFirstDelimVirtual = backslashAllowed;
            }

            // Virtual invalid characters are the inner ones plus '|', control characters 0-31, ':'
            // and, when not a separator, '\'. This keeps drive letters, streams and pipes out of
            // client paths.
            var virtualPsc = CollectionFactory.CreateList<char>(8);
            virtualPsc.AddRange(EnumerableHelper.FromArray<char>(innerPsc));
            if (!virtualPsc.Contains('|'))
                virtualPsc.Add('|');
            for (var i = 0; i < 32; i++)
            {
                var c = (char)i;
                if (!virtualPsc.Contains(c))
                    virtualPsc.Add(c);
            }
            if (!virtualPsc.Contains(':'))
                virtualPsc.Add(':');
            if (!isFirstDelimVirtual && virtualVsc != '\\')
                virtualPsc.Add('\\');

            return new FilesystemPathInfo(virtualDsc, virtualVsc, virtualAltDsc, innerFilesystemPathInfo.IsLocal, innerFilesystemPathInfo.IsCaseSensitive, virtualPsc.ToArray(), isFirstDelimVirtual);
        }

        /// <summary>
        /// The path is passed as given, with no resolving or validation. Callers must supply an
        /// already translated absolute virtual path.
        /// </summary>
        public VirtualPathMapping TranslateToSystemPath(string path)
        {
            return new VirtualPathMapping(path, this.basePathRoot, this.basePathRelative, this.innerPathInfo);
        }
    }
}
