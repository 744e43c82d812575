using System;

namespace Forge.Interceptor
{
    /// <summary>
    /// A wrapper for <see cref="IDirectory"/> which allows accessing its
    /// item info using an another user account.
    /// </summary>
    internal class ImpersonatedDirectory : IDirectory, IFilesystemItem
    {
        private readonly Func<Func<object>, object> impersonateFunc;
        private readonly IDirectory innerDirectory;

        /// <summary>
        /// Initializes a new instance of the <see cref="ImpersonatedDirectory"/> class.
        /// </summary>
        /// <param name="innerDirectory">The <see cref="IDirectory"/> object to wrap.</param>
        /// <param name="impersonateFunc">
        /// A func to impersonate with another user account.
        /// This function must impersonate and revert the impersonation within this call.
        /// </param>
        public ImpersonatedDirectory(IDirectory innerDirectory, Func<Func<object>, object> impersonateFunc)
        {
            if (innerDirectory == null)
                throw new ArgumentNullException(nameof(innerDirectory));
            if (impersonateFunc == null)
                throw new ArgumentNullException(nameof(impersonateFunc));

            this.innerDirectory = innerDirectory;
            this.impersonateFunc = impersonateFunc;
        }

        /// <summary>
        /// Flush runs under the caller's account. Only GetItemInfo is impersonated.
        /// </summary>
        public void Flush(bool force)
        {
            ((IFilesystemItem)this.innerDirectory).Flush(force);
        }

        /// <summary>
        /// Property changes through the directory object are ignored.
        /// </summary>
        public void SetItemInfo(FileEntry properties) { }

        public FileEntry GetItemInfo()
        {
            return (FileEntry)this.impersonateFunc(this.executeGetItemInfo);
        }

        private object executeGetItemInfo()
        {
            return this.innerDirectory.GetItemInfo();
        }
    }

    /// <summary>
    /// A wrapper for <see cref="IFilesystem"/> which allows executing its methods
    /// using an another user account.
    /// </summary>
    internal class ImpersonatedFilesystem : ICoreFilesystem, IFilesystem
    {
        private readonly IFilesystem innerFilesystem;
        private readonly Func<Func<object>, object> impersonateFunc;

        /// <summary>
        /// Initializes a new instance of the <see cref="ImpersonatedFilesystem"/> class.
        /// </summary>
        /// <param name="innerFilesystem">The <see cref="IFilesystem"/> object to wrap.</param>
        /// <param name="impersonateFunc">
        /// A func to impersonate with another user account.
        /// This function must impersonate and revert the impersonation within this call.
        /// </param>
        public ImpersonatedFilesystem(IFilesystem innerFilesystem, Func<Func<object>, object> impersonateFunc)
        {
            this.innerFilesystem = innerFilesystem;
            this.impersonateFunc = impersonateFunc;
        }

        /// <summary>
        /// The opened directory is wrapped, so its later item-info reads also run under the
        /// impersonated account.
        /// </summary>
        IDirectory IFilesystem.OpenDirectory(string path, string pattern)
        {
            return new ImpersonatedDirectory(
                (IDirectory)this.impersonateFunc(() => this.innerFilesystem.OpenDirectory(path, pattern)),
                this.impersonateFunc);
        }

        /// <summary>
        /// The returned file is not wrapped. Its reads and writes after opening run under the
        /// caller's own account.
        /// </summary>
        IFile IFilesystem.OpenFile(string path, RequestAccess access, RequestMode mode)
        {
            return (IFile)this.impersonateFunc(() => this.innerFilesystem.OpenFile(path, access, mode));
        }

        ICoreFile ICoreFilesystem.OpenCoreFile(string path, RequestAccess access, RequestMode mode)
        {
            // The core-file wrapper is created inside the impersonated call, together with the
            // open.
            return (ICoreFile)this.impersonateFunc(() => CoreFile.FromFile(this.innerFilesystem.OpenFile(path, access, mode)));
        }

        void IFilesystem.CreateDirectory(string path)
        {
            // impersonateFunc must return an object, so void operations return null.
            this.impersonateFunc(() =>
            {
                this.innerFilesystem.CreateDirectory(path);
                return null;
            });
        }

        void IFilesystem.DeleteDirectory(string path)
        {
            this.impersonateFunc(() =>
            {
                this.innerFilesystem.DeleteDirectory(path);
                return null;
            });
        }

        void IFilesystem.DeleteFile(string path)
        {
            this.impersonateFunc(() =>
            {
                this.innerFilesystem.DeleteFile(path);
                return null;
            });
        }

        FileEntry IFilesystem.GetItemInfo(string path)
        {
            return (FileEntry)this.impersonateFunc(() => this.innerFilesystem.GetItemInfo(path));
        }

        void IFilesystem.SetItemInfo(string path, FileEntry properties)
        {
            this.impersonateFunc(() =>
            {
                this.innerFilesystem.SetItemInfo(path, properties);
                return null;
            });
        }

        void IFilesystem.CopyFile(string sourcePath, string destinationPath)
        {
            this.impersonateFunc(() =>
            {
                this.innerFilesystem.CopyFile(sourcePath, destinationPath);
                return null;
            });
        }

        void IFilesystem.RenameFile(string sourcePath, string destinationPath)
        {
            this.impersonateFunc(() =>
            {
                this.innerFilesystem.RenameFile(sourcePath, destinationPath);
                return null;
            });
        }

        /// <summary>
        /// Path info is not impersonated.
        /// </summary>
        FilesystemPathInfo IFilesystem.GetPathInfo()
        {
            return this.innerFilesystem.GetPathInfo();
        }
    }
}
