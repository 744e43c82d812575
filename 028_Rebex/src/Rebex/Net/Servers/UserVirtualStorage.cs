using System;

using Rebex.IO;
using Rebex.Net.Servers;
using Rebex.Net.Protocols;
using Rebex.Net.Protocols.Ssh;

namespace Rebex.Net.Servers
{
    /// <summary>
    /// Virtual storage wrapper that checks permissions, uses the session lock and logs operations.
    /// </summary>
    internal class UserVirtualStorage : IVirtualStorage
    {
        private readonly FileServer _server;

        private readonly ServerSession _session;

        private readonly VirtualStorage _storage;

        private readonly FileServerUser _user;

        private readonly IProtocolContext _logger;

        private readonly bool _showHiddenItems;

        private readonly FileSystemOperation _itemInfoOperation;

        /// <summary>
        /// Initializes.
        /// </summary>
        public UserVirtualStorage(FileServer owner, ServerSession session, IVirtualStorage parent, string path, FileServerUser user, IProtocolContext logger)
        {
            _server = owner;
            _session = session;
            _user = user;
            _logger = logger;
            _showHiddenItems = owner.Settings.ShowHiddenItems;
            // Chosen once at construction, so changing the setting later does not affect this
            // session; item info needs List permission when configured, otherwise Read.
            _itemInfoOperation = owner.Settings.GetItemInfoRequiresListPermission ? FileSystemOperation.List : FileSystemOperation.Read;

            // The inner storage is built under the session lock like every other storage access in
            // this class.
            using (_session.LockUser())
            {
                _storage = new VirtualStorage(path, parent);
            }
        }

        internal static string FormatResult(bool success)
        {
            if (!success)
                return "failure";
            return "success";
        }

        /// <summary>
        /// Throws AccessDenied unless the permission event returns true; any exception while
        /// resolving the node or inside the handler counts as a denial, so failures never grant
        /// access.
        /// </summary>
        private void CheckPermission(string path, FileSystemOperation operation, FileServerAction action)
        {
            bool allow;
            try
            {
                VirtualStorageNode item = _storage.GetNode(path);
                allow = _server.RaisePermissionRequestEvent(_session, _user, item, operation, action);
            }
            catch (System.Exception ex)
            {
                // do not let exceptions propagate from event handlers
                _logger.Log(LogLevel.Error, "Error inside custom event handler: {0}.", ex);
                // Fail closed: a broken handler denies the operation instead of allowing it.
                allow = false;
            }

            if (!allow)
                throw new VirtualStorageException(FileOpenFailure.AccessDenied, "Access denied.");
        }

        /// <summary>
        /// Reports a finished download; handler exceptions are logged and swallowed so closing a
        /// file never fails because of user code.
        /// </summary>
        private void OnDownloadEnd(string path, long bytesDownloaded)
        {
            try
            {
                VirtualStorageNode item = _storage.GetNode(path);
                _server.RaiseDownloadEndEvent(_session, _user, item, bytesDownloaded);
            }
            catch (System.Exception ex)
            {
                // do not let exceptions propagate from event handlers
                _logger.Log(LogLevel.Error, "Error inside custom event handler: {0}.", ex);
            }
        }

        /// <summary>
        /// Reports a finished upload; handler exceptions are logged and swallowed like in
        /// OnDownloadEnd.
        /// </summary>
        private void OnUploadEnd(string path, long bytesUploaded)
        {
            try
            {
                VirtualStorageNode item = _storage.GetNode(path);
                _server.RaiseUploadEndEvent(_session, _user, item, bytesUploaded);
            }
            catch (System.Exception ex)
            {
                // do not let exceptions propagate from event handlers
                _logger.Log(LogLevel.Error, "Error inside custom event handler: {0}.", ex);
            }
        }

        #region VirtualStorage Members

        IDirectoryReader IVirtualStorage.OpenDirectory(string path, string mask)
        {
            using (_session.LockUser())
            {
                bool success = false;
                try
                {
                    // The check runs before the directory is opened, so a denied request never
                    // touches the storage and is logged as failure.
                    CheckPermission(path, FileSystemOperation.List, FileServerAction.OpenDirectory);
                    IDirectoryReader vdir = ((IStorageProvider)_storage).OpenDirectory(path, mask);
                    success = true;
                    // The reader is wrapped so later enumeration and closing also run under the
                    // session lock and hide hidden items.
                    return new DirectoryReaderWrapper(this, vdir, path);
                }
                finally
                {
                    _logger.Log(LogLevel.Debug, "Opening directory '{0}': {1}.", path, FormatResult(success));
                }
            }
        }

        void IVirtualStorage.CreateDirectory(string path)
        {
            using (_session.LockUser())
            {
                bool success = false;
                try
                {
                    CheckPermission(path, FileSystemOperation.Create, FileServerAction.CreateDirectory);
                    ((IStorageProvider)_storage).CreateDirectory(path);
                    success = true;
                }
                finally
                {
                    _logger.Log(LogLevel.Debug, "Creating directory '{0}': {1}.", path, FormatResult(success));
                }
            }
        }

        void IVirtualStorage.DeleteDirectory(string path)
        {
            using (_session.LockUser())
            {
                bool success = false;
                try
                {
                    CheckPermission(path, FileSystemOperation.Delete, FileServerAction.DeleteDirectory);
                    ((IStorageProvider)_storage).DeleteDirectory(path);
                    success = true;
                }
                finally
                {
                    _logger.Log(LogLevel.Debug, "Removing directory '{0}': {1}.", path, FormatResult(success));
                }
            }
        }

        void IVirtualStorage.DeleteFile(string path)
        {
            using (_session.LockUser())
            {
                bool success = false;
                try
                {
                    CheckPermission(path, FileSystemOperation.Delete, FileServerAction.DeleteFile);
                    ((IStorageProvider)_storage).DeleteFile(path);
                    success = true;
                }
                finally
                {
                    _logger.Log(LogLevel.Debug, "Deleting file '{0}': {1}.", path, FormatResult(success));
                }
            }
        }

        VirtualStorageItem IVirtualStorage.GetItemInfo(string path)
        {
            using (_session.LockUser())
            {
                VirtualStorageItem item = null;
                bool success = false;
                try
                {
                    // Uses List or Read depending on the setting captured in the constructor.
                    CheckPermission(path, this._itemInfoOperation, FileServerAction.GetItemInfo);
                    item = ((IStorageProvider)_storage).GetItemInfo(path);
                    success = true;
                }
                finally
                {
                    // A null item without an exception means the path does not exist, which is
                    // logged separately from failure.
                    string state = (success && item == null) ? "not found" : FormatResult(success);
                    _logger.Log(LogLevel.Debug, "Getting item info on '{0}': {1}.", path, state);
                }
                return item;
            }
        }

        void IVirtualStorage.SetItemInfo(string path, VirtualStorageItem info)
        {
            using (_session.LockUser())
            {
                // Unlike the other operations, the check is outside the try, so a denied request
                // is not logged here.
                CheckPermission(path, FileSystemOperation.Write, FileServerAction.SetItemInfo);
                bool success = false;
                try
                {
                    ((IStorageProvider)_storage).SetItemInfo(path, info);
                    success = true;
                }
                finally
                {
                    _logger.Log(LogLevel.Debug, "Setting item info on '{0}': {1}.", path, FormatResult(success));
                }
            }
        }

        void IVirtualStorage.CopyFile(string srcPath, string dstPath)
        {
            using (_session.LockUser())
            {
                bool success = false;
                try
                {
                    // Copy needs Read on the source and both Write and Create on the target; the
                    // source is checked first.
                    CheckPermission(srcPath, FileSystemOperation.Read, FileServerAction.CopyFile);
                    CheckPermission(dstPath, FileSystemOperation.Write | FileSystemOperation.Create, FileServerAction.CopyFile);
                    ((IStorageProvider)_storage).CopyFile(srcPath, dstPath);
                    success = true;
                }
                finally
                {
                    _logger.Log(LogLevel.Debug, "Copying '{0}' to '{1}': {2}.", srcPath, dstPath, FormatResult(success));
                }
            }
        }

        void IVirtualStorage.Rename(string srcPath, string dstPath)
        {
            using (_session.LockUser())
            {
                bool success = false;
                try
                {
                    // Rename needs Read and Delete on the source, since the item disappears from
                    // there.
                    CheckPermission(srcPath, FileSystemOperation.Read | FileSystemOperation.Delete, FileServerAction.Rename);
                    CheckPermission(dstPath, FileSystemOperation.Write | FileSystemOperation.Create, FileServerAction.Rename);
                    ((IStorageProvider)_storage).Rename(srcPath, dstPath);
                    success = true;
                }
                finally
                {
                    _logger.Log(LogLevel.Debug, "Renaming '{0}' to '{1}': {2}.", srcPath, dstPath, FormatResult(success));
                }
            }
        }

        /// <summary>
        /// No lock, permission check or log entry, because this only reports storage capabilities.
        /// </summary>
        VirtualStorageFeatures IVirtualStorage.GetFeatures()
        {
            return ((IStorageProvider)_storage).GetFeatures();
        }

        #endregion

        private IDisposable LockSession()
        {
            return _session.LockUser();
        }

        private void Log(LogLevel kind, string message, params object[] arguments)
        {
            _logger.Log(kind, message, arguments);
        }

        #region VirtualDirectoryWrapper

        /// <summary>
        /// Wraps the original <see cref="IDirectoryReader"/>, which is returned by the OpenDirectory method,
        /// to use the session lock for synchronization.
        /// </summary>
        private class DirectoryReaderWrapper : IDirectoryReader, IStorageHandle
        {
            private readonly UserVirtualStorage _parent;

            private readonly IDirectoryReader _inner;

            private readonly string _path;

            /// <summary>Initializes a new instance.</summary>
            /// <param name="parent">Parent virtual storage.</param>
            /// <param name="wrapped">Wrapped virtual directory.</param>
            /// <param name="path">Path of the directory.</param>
            public DirectoryReaderWrapper(UserVirtualStorage parent, IDirectoryReader wrapped, string path)
            {
                _parent = parent;
                _inner = wrapped;
                _path = path;
            }

            /// <summary>Gets the name of the directory.</summary>
            /// <value>Path of the directory.</value>
            public string Path
            {
                get => _path;
            }

            /// <summary>Sets virtual directory information.</summary>
            /// <param name="info">Information to set.</param>
            public void SetItemInfo(VirtualStorageItem info)
            {
                using (_parent.LockSession())
                {
                    bool success = false;
                    try
                    {
                        ((IStorageHandle)_inner).SetItemInfo(info);
                        success = true;
                    }
                    finally
                    {
                        _parent.Log(LogLevel.Debug, "Setting item info on '{0}': {1}.", _path, UserVirtualStorage.FormatResult(success));
                    }
                }
            }

            /// <summary>Gets the next virtual storage item and advances the enumerator.</summary>
            public VirtualStorageItem GetNextItem()
            {
                // Read before taking the lock; the field is readonly so it cannot change during
                // the session.
                bool hidden = _parent._showHiddenItems;
                VirtualStorageItem item;
                using (_parent.LockSession())
                {
                    // Hidden items are skipped unless allowed; a null item ends the listing and is
                    // returned as is.
                    do
                    {
                        item = _inner.GetNextItem();
                        if (item == null)
                            break;

                    } while (!hidden && (item.Attributes & VirtualStorageItemAttributes.Hidden) != 0);
                }
                return item;
            }

            /// <summary>Closes the directory.</summary>
            /// <param name="succeeded">Value indicating whether the operation succeeded.</param>
            public void Close(bool succeeded)
            {
                // Logged as failure if the inner Close throws; the exception still propagates.
                bool success = false;
                try
                {
                    using (_parent.LockSession())
                    {
                        ((IStorageHandle)_inner).Close(succeeded);
                    }

                    success = true;
                }
                finally
                {
                    _parent.Log(LogLevel.Debug, "Closing directory '{0}': {1}.", _path, UserVirtualStorage.FormatResult(success));
                }
            }
        }
        #endregion

        #region VirtualFileWrapper

        /// <summary>
        /// Wraps the original <see cref="IVirtualFile"/>
        /// to use the session lock for synchronization and to report finished uploads and downloads.
        /// </summary>
        private class VirtualFileWrapper : IVirtualFile, IStorageHandle
        {
            private UserVirtualStorage _parent;

            private readonly IVirtualFile _inner;

            private readonly string _path;

            /// <summary>
            /// Counts bytes actually written, so 0 means nothing was uploaded through this handle.
            /// </summary>
            private long _bytesWritten;

            /// <summary>
            /// Stays null until the first Read, which tells a download from a handle that was only
            /// written or seeked.
            /// </summary>
            private long? _bytesRead = null;

            private readonly bool _isNewItem;

            /// <summary>Initializes a new instance.</summary>
            /// <param name="parent">Parent virtual storage.</param>
            /// <param name="wrapped">Wrapped virtual file.</param>
            /// <param name="path">Path of the file.</param>
            /// <param name="isNewItem">True, if new item is being uploaded. False, if existing file is replaced or resumed.</param>
            public VirtualFileWrapper(UserVirtualStorage parent, IVirtualFile wrapped, string path, bool isNewItem)
            {
                _parent = parent;
                _inner = wrapped;
                _path = path;
                _isNewItem = isNewItem;
            }

            /// <summary>
            /// Gets the wrapped virtual file.
            /// </summary>
            public IVirtualFile Inner
            {
                get => _inner;
            }

            /// <summary>
            /// Gets the path of the file.
            /// </summary>
            public string Path
            {
                get => _path;
            }

            /// <summary>
            /// Reads a sequence of bytes from the virtual file.
            /// </summary>
            /// <param name="buffer">An array of bytes to read into.</param>
            /// <param name="offset">The byte offset in <paramref name="buffer"/> at which to begin storing the data.</param>
            /// <param name="count">The maximum number of bytes to read.</param>
            public int Read(byte[] buffer, int offset, int count)
            {
                int result;
                using (_parent.LockSession())
                {
                    // The inner result may be less than the requested count, or 0 at end of file;
                    // only the actual count is added.
                    count = _inner.Read(buffer, offset, count);
                    // Even a 0-byte read sets the value, so an empty file still counts as
                    // downloaded.
                    _bytesRead = _bytesRead.GetValueOrDefault() + (long)count;
                    result = count;
                }
                return result;
            }

            /// <summary>Writes a sequence of bytes to the current virtual file.</summary>
            /// <param name="buffer">An array of bytes. This method copies <paramref name="count" /> bytes from <paramref name="buffer" /> to the virtual file.</param>
            /// <param name="offset">The byte offset in <paramref name="buffer" /> at which to begin copying bytes to the virtual file.</param>
            /// <param name="count">The number of bytes to be written to the virtual file.</param>
            public void Write(byte[] buffer, int offset, int count)
            {
                using (_parent.LockSession())
                {
                    _inner.Write(buffer, offset, count);
                    // Counted only after the inner write returns, so a failed write adds nothing.
                    this._bytesWritten += (long)count;
                }
            }

            /// <summary>Sets the position within the current stream.</summary>
            /// <returns>The new position within the stream.</returns>
            /// <param name="origin">A value indicating the reference point used to obtain the new position.</param>
            /// <param name="offset">A byte offset relative to the origin parameter.</param>
            public long Seek(VirtualSeekOrigin origin, long offset)
            {
                long result;
                using (_parent.LockSession())
                {
                    result = _inner.Seek(origin, offset);
                }
                return result;
            }

            /// <summary>Sets virtual file information.</summary>
            /// <param name="info">Information to set.</param>
            public void SetItemInfo(VirtualStorageItem info)
            {
                using (_parent.LockSession())
                {
                    bool success = false;
                    try
                    {
                        ((IStorageHandle)_inner).SetItemInfo(info);
                        success = true;
                    }
                    finally
                    {
                        _parent.Log(LogLevel.Debug, "Setting item info on '{0}': {1}.", _path, FormatResult(success));
                    }
                }
            }

            /// <summary>
            /// Closes the virtual file. Also raises the appropriate events.
            /// </summary>
            /// <param name="succeeded">True if the wrapped virtual file should be closed for successful transfer. False if it should be closed for failed or canceled transfer.</param>
            public void Close(bool succeeded)
            {
                bool success = false;
                try
                {
                    using (_parent.LockSession())
                    {
                        ((IStorageHandle)_inner).Close(succeeded);
                    }

                    success = true;
                }
                finally
                {
                    _parent.Log(LogLevel.Debug, "Closing file '{0}': {1}.", _path, FormatResult(success));
                }

                // Events are raised only for transfers closed as successful, and only after the
                // inner close succeeded; if it throws, the events are skipped.
                if (succeeded)
                {
                    if (_bytesRead.HasValue)
                        _parent.OnDownloadEnd(_path, _bytesRead.Value);

                    // A new item is reported even if empty; a replaced or resumed file is reported
                    // only when bytes were written to it.
                    if(_isNewItem || _bytesWritten > 0)
                        _parent.OnUploadEnd(_path, _bytesWritten);
                }
            }
        }
        #endregion
    }
}
