/*
 * Wraps a session's file system provider so that its calls are checked with the server, run under
 * the session's lock and logged at Debug with their outcome. Paths go through a
 * VirtualRootProvider built over the inner provider at the given root. Authorize turns a refusal,
 * or any error while resolving or checking, into an AccessDenied FileSystemException before the
 * inner call runs. OpenDirectory hands back a nested enumerator that keeps using this object's
 * lock and logger, counts entries and can hide hidden items. The nested stream counts bytes and,
 * when closed, reports downloads and uploads to the server, logging rather than throwing any
 * reporting error.
 */
using System;
using Rebex.IO;

namespace Rebex.Net.Servers.Providers
{
    /// <summary>
    /// File system provider that authorizes and logs every operation of a session.
    /// </summary>
    internal class AuthorizingFileSystemProvider : IFileSystemProvider
    {
        /// <summary>
        /// Server used for authorization checks and for download and upload reports; its settings
        /// are read once in the constructor.
        /// </summary>
        private readonly ServerContext server;
        /// <summary>
        /// Session lock taken around each provider call and around each call on the nested stream
        /// and enumerator, through Lock.
        /// </summary>
        private readonly SessionSync sync;
        /// <summary>
        /// Virtual-root view of the inner provider, used both to resolve paths for authorization
        /// and to run the actual operations.
        /// </summary>
        private readonly VirtualRootProvider provider;
        private readonly SessionUser user;
        private readonly SessionLogger logger;
        private readonly bool showHiddenItems;
        /// <summary>
        /// Operation checked for GetItemInfo: List when the server setting requires listing rights
        /// for item info, otherwise Read.
        /// </summary>
        private readonly FileSystemOperation itemInfoOperation;

        /// <summary>
        /// Both settings are copied here, so later changes to server.Settings do not affect a
        /// provider that already exists.
        /// </summary>
        public AuthorizingFileSystemProvider(ServerContext server, SessionSync sync, IFileSystemProvider innerProvider, string rootPath, SessionUser user, SessionLogger logger)
        {
            this.server = server;
            this.sync = sync;
            this.user = user;
            this.logger = logger;
            showHiddenItems = server.Settings.ShowHiddenItems;
            itemInfoOperation = server.Settings.RequireListForItemInfo ? FileSystemOperation.List : FileSystemOperation.Read;
            // The virtual root provider is built while holding the session lock, the same lock
            // that guards every later call into it.
            using (sync.Enter())
            {
                provider = new VirtualRootProvider(rootPath, innerProvider);
            }
        }

        /// <summary>
        /// Maps an outcome to one of two resource strings; it is static so the nested classes can
        /// call it without an owner reference.
        /// </summary>
        internal static string GetResultText(bool success)
        {
            if (!success)
            {
                return StringResources.Get(942);
            }
            return StringResources.Get(934);
        }

        /// <summary>
        /// Returns normally only when the server grants the operation on the resolved path; any
        /// other outcome throws AccessDenied.
        /// </summary>
        private void Authorize(string path, FileSystemOperation operation, FileServerAction action)
        {
            bool authorized;
            try
            {
                // A path that fails to resolve throws here and is handled like a refusal by the
                // catch below, not passed on to the caller.
                ResolvedPath resolved = provider.Resolve(path);
                authorized = server.IsAuthorized(sync, user, resolved, operation, action);
            }
            catch (Exception ex)
            {
                // Only errors are logged at Error level; a plain refusal from IsAuthorized throws
                // AccessDenied below without any log entry here.
                logger.Write(LogSeverity.Error, StringResources.Get(990), new object[] { ex });
                authorized = false;
            }
            if (!authorized)
            {
                throw new FileSystemException(FileSystemError.AccessDenied);
            }
        }

        /// <summary>
        /// Errors while resolving or reporting are logged and swallowed, so a reporting failure
        /// can't stop the stream from closing.
        /// </summary>
        private void ReportDownload(string path, long bytes, bool success)
        {
            try
            {
                ResolvedPath resolved = provider.Resolve(path);
                server.ReportDownload(sync, user, resolved, bytes, success);
            }
            catch (Exception ex)
            {
                logger.Write(LogSeverity.Error, StringResources.Get(990), new object[] { ex });
            }
        }

        private void ReportUpload(string path, long bytes, bool success)
        {
            try
            {
                ResolvedPath resolved = provider.Resolve(path);
                server.ReportUpload(sync, user, resolved, bytes, success);
            }
            catch (Exception ex)
            {
                logger.Write(LogSeverity.Error, StringResources.Get(990), new object[] { ex });
            }
        }

        /// <summary>
        /// The caller owns the returned enumerator and must close it; closing writes the count of
        /// entries read to the log.
        /// </summary>
        IDirectoryEnumerator IFileSystemProvider.OpenDirectory(string path, string mask)
        {
            using (sync.Enter())
            {
                bool success = false;
                try
                {
                    Authorize(path, FileSystemOperation.List, FileServerAction.OpenDirectory);
                    IDirectoryEnumerator enumerator = ((IFileSystemHandler)provider).OpenDirectory(path, mask);
                    // Set before the wrapper is built, so the Debug entry counts the open as a
                    // success even though the caller gets a wrapper object.
                    success = true;
                    return new MonitoredDirectoryEnumerator(this, enumerator, path);
                }
                finally
                {
                    // Runs on success and on failure, including AccessDenied from Authorize, and
                    // then lets any exception continue to the caller.
                    logger.Write(LogSeverity.Debug, StringResources.Get(1014), new object[] { path, GetResultText(success) });
                }
            }
        }

        void IFileSystemProvider.CreateDirectory(string path)
        {
            using (sync.Enter())
            {
                bool success = false;
                try
                {
                    Authorize(path, FileSystemOperation.Create, FileServerAction.CreateDirectory);
                    ((IFileSystemHandler)provider).CreateDirectory(path);
                    success = true;
                }
                finally
                {
                    logger.Write(LogSeverity.Debug, StringResources.Get(820), new object[] { path, GetResultText(success) });
                }
            }
        }

        void IFileSystemProvider.DeleteDirectory(string path)
        {
            using (sync.Enter())
            {
                bool success = false;
                try
                {
                    Authorize(path, FileSystemOperation.Delete, FileServerAction.DeleteDirectory);
                    ((IFileSystemHandler)provider).DeleteDirectory(path);
                    success = true;
                }
                finally
                {
                    logger.Write(LogSeverity.Debug, StringResources.Get(855), new object[] { path, GetResultText(success) });
                }
            }
        }

        void IFileSystemProvider.DeleteFile(string path)
        {
            using (sync.Enter())
            {
                bool success = false;
                try
                {
                    Authorize(path, FileSystemOperation.Delete, FileServerAction.DeleteFile);
                    ((IFileSystemHandler)provider).DeleteFile(path);
                    success = true;
                }
                finally
                {
                    logger.Write(LogSeverity.Debug, StringResources.Get(886), new object[] { path, GetResultText(success) });
                }
            }
        }

        /// <summary>
        /// A missing item is not an error: the inner provider's null is returned to the caller as
        /// it is.
        /// </summary>
        ItemEntry IFileSystemProvider.GetItemInfo(string path)
        {
            using (sync.Enter())
            {
                ItemEntry entry = null;
                bool success = false;
                try
                {
                    Authorize(path, itemInfoOperation, FileServerAction.GetItemInfo);
                    entry = ((IFileSystemHandler)provider).GetItemInfo(path);
                    success = true;
                }
                finally
                {
                    // Three outcomes are logged: an existing item, a missing one (success with a
                    // null entry, shown by a separate resource string), or a failure.
                    string result = success && entry == null ? StringResources.Get(668) : GetResultText(success);
                    logger.Write(LogSeverity.Debug, StringResources.Get(650), new object[] { path, result });
                }
                return entry;
            }
        }

        /// <summary>
        /// The check is made before the try, unlike the other methods, so a denied request throws
        /// without writing this Debug entry.
        /// </summary>
        void IFileSystemProvider.SetItemInfo(string path, ItemEntry info)
        {
            using (sync.Enter())
            {
                Authorize(path, FileSystemOperation.Write, FileServerAction.SetItemInfo);
                bool success = false;
                try
                {
                    ((IFileSystemHandler)provider).SetItemInfo(path, info);
                    success = true;
                }
                finally
                {
                    logger.Write(LogSeverity.Debug, StringResources.Get(683), new object[] { path, GetResultText(success) });
                }
            }
        }

        /// <summary>
        /// Needs Write and Create on the target and Read on the source; the copy runs only when
        /// both checks pass.
        /// </summary>
        void IFileSystemProvider.CopyFile(string sourcePath, string targetPath)
        {
            using (sync.Enter())
            {
                bool success = false;
                try
                {
                    // The target is checked first, so when both paths are refused the exception
                    // comes from the target check.
                    Authorize(targetPath, FileSystemOperation.Write | FileSystemOperation.Create, FileServerAction.OpenFile);
                    Authorize(sourcePath, FileSystemOperation.Read, FileServerAction.OpenFile);
                    ((IFileSystemHandler)provider).CopyFile(sourcePath, targetPath);
                    success = true;
                }
                finally
                {
                    logger.Write(LogSeverity.Debug, StringResources.Get(712), new object[] { sourcePath, targetPath, GetResultText(success) });
                }
            }
        }

        /// <summary>
        /// With AuthorizeRenames off, the move runs without any authorization check and is only
        /// logged.
        /// </summary>
        void IFileSystemProvider.Move(string sourcePath, string targetPath)
        {
            using (sync.Enter())
            {
                bool success = false;
                try
                {
                    // The checks depend on what is being moved: a directory counts as creating one
                    // at the target and deleting one at the source.
                    if (server.AuthorizeRenames)
                    {
                        // The lookup goes straight to the inner provider, so it is neither
                        // authorized nor logged as a separate GetItemInfo.
                        ItemEntry entry = ((IFileSystemHandler)provider).GetItemInfo(sourcePath);
                        // A null entry, meaning the source is missing, takes the file branch, so a
                        // file's rights are checked before the inner Move runs.
                        if (entry != null && entry.Type == ItemType.Directory)
                        {
                            Authorize(targetPath, FileSystemOperation.Create, FileServerAction.CreateDirectory);
                            Authorize(sourcePath, FileSystemOperation.Delete, FileServerAction.DeleteDirectory);
                        }
                        else
                        {
                            Authorize(targetPath, FileSystemOperation.Write | FileSystemOperation.Create, FileServerAction.OpenFile);
                            Authorize(sourcePath, FileSystemOperation.Read | FileSystemOperation.Delete, FileServerAction.DeleteFile);
                        }
                    }
                    ((IFileSystemHandler)provider).Move(sourcePath, targetPath);
                    success = true;
                }
                finally
                {
                    logger.Write(LogSeverity.Debug, StringResources.Get(757), new object[] { sourcePath, targetPath, GetResultText(success) });
                }
            }
        }

        /// <summary>
        /// Runs without the session lock, without authorization and without logging.
        /// </summary>
        VolumeInfo IFileSystemProvider.GetVolumeInfo()
        {
            return ((IFileSystemHandler)provider).GetVolumeInfo();
        }

        /// <summary>
        /// Lets the nested stream and enumerator take the owner's session lock; the caller must
        /// dispose the returned object to release it.
        /// </summary>
        private IDisposable Lock()
        {
            return sync.Enter();
        }

        private void Log(LogSeverity severity, string format, params object[] args)
        {
            logger.Write(severity, format, args);
        }

        /// <summary>
        /// Stream that counts transferred bytes and reports them when closed.
        /// </summary>
        private class MonitoredStream : IDataStream, IItemHandle
        {
            /// <summary>
            /// Owner whose lock, logger and report methods this stream uses.
            /// </summary>
            private AuthorizingFileSystemProvider owner;
            private readonly IDataStream stream;
            private readonly string path;
            /// <summary>
            /// Total bytes passed to Write; a non-zero value makes Close report an upload even when
            /// the stream isn't marked writable.
            /// </summary>
            private long bytesWritten;
            /// <summary>
            /// Stays null until the first Read, so a stream that is never read reports no download;
            /// a read of zero bytes still makes it 0 and triggers a report.
            /// </summary>
            private long? bytesRead;
            /// <summary>
            /// A writable stream reports an upload on close even if nothing was written, for
            /// example a file created empty.
            /// </summary>
            private readonly bool isWritable;

            public IDataStream BaseStream
            {
                get
                {
                    return stream;
                }
            }

            public string Path
            {
                get
                {
                    return path;
                }
            }

            public MonitoredStream(AuthorizingFileSystemProvider owner, IDataStream stream, string path, bool isWritable)
            {
                this.owner = owner;
                this.stream = stream;
                this.path = path;
                this.isWritable = isWritable;
            }

            public int Read(byte[] buffer, int offset, int count)
            {
                using (owner.Lock())
                {
                    // The requested count is replaced by the count actually read: asking for 4096
                    // when 1000 remain adds 1000, taking bytesRead from null to 1000.
                    count = stream.Read(buffer, offset, count);
                    bytesRead = bytesRead.GetValueOrDefault() + count;
                    return count;
                }
            }

            public void Write(byte[] buffer, int offset, int count)
            {
                using (owner.Lock())
                {
                    stream.Write(buffer, offset, count);
                    bytesWritten += count;
                }
            }

            public long Seek(StreamOrigin origin, long offset)
            {
                using (owner.Lock())
                {
                    return stream.Seek(origin, offset);
                }
            }

            public void SetItemInfo(ItemEntry info)
            {
                using (owner.Lock())
                {
                    bool success = false;
                    try
                    {
                        ((IItemHandle)stream).SetItemInfo(info);
                        success = true;
                    }
                    finally
                    {
                        owner.Log(LogSeverity.Debug, StringResources.Get(683), new object[] { path, GetResultText(success) });
                    }
                }
            }

            /// <summary>
            /// Only the inner close runs under the lock; logging and reports happen afterwards. If
            /// the inner close throws, the failure is logged and neither report is sent.
            /// </summary>
            public void Close(bool aborted)
            {
                bool success = false;
                try
                {
                    using (owner.Lock())
                    {
                        ((IItemHandle)stream).Close(aborted);
                    }
                    success = true;
                }
                finally
                {
                    owner.Log(LogSeverity.Debug, StringResources.Get(535), new object[] { path, GetResultText(success) });
                }

                // Success for the report is !aborted, so an aborted transfer is reported with the
                // bytes counted so far and success false.
                if (bytesRead.HasValue)
                {
                    owner.ReportDownload(path, bytesRead.Value, !aborted);
                }

                // Both reports can fire for the same stream when it was read and also written or
                // marked writable.
                if (isWritable || bytesWritten > 0)
                {
                    owner.ReportUpload(path, bytesWritten, !aborted);
                }
            }

            /// <summary>
            /// Unlike the other members, this calls the inner stream directly without taking the
            /// session lock.
            /// </summary>
            public void Flush()
            {
                stream.Flush();
            }
        }

        /// <summary>
        /// Directory enumerator that counts listed items and optionally skips hidden ones.
        /// </summary>
        private class MonitoredDirectoryEnumerator : IDirectoryEnumerator, IItemHandle
        {
            private readonly AuthorizingFileSystemProvider owner;
            private readonly IDirectoryEnumerator enumerator;
            private readonly string path;
            /// <summary>
            /// Counts every entry read from the inner enumerator, including hidden ones that
            /// ReadNext skips.
            /// </summary>
            private int itemCount;

            public string Path
            {
                get
                {
                    return path;
                }
            }

            public MonitoredDirectoryEnumerator(AuthorizingFileSystemProvider owner, IDirectoryEnumerator enumerator, string path)
            {
                this.owner = owner;
                this.enumerator = enumerator;
                this.path = path;
            }

            public void SetItemInfo(ItemEntry info)
            {
                using (owner.Lock())
                {
                    bool success = false;
                    try
                    {
                        ((IItemHandle)enumerator).SetItemInfo(info);
                        success = true;
                    }
                    finally
                    {
                        owner.Log(LogSeverity.Debug, StringResources.Get(683), new object[] { path, GetResultText(success) });
                    }
                }
            }

            /// <summary>
            /// Loops until it finds a visible entry or the inner enumerator ends; with three
            /// entries, one of them hidden and hiding on, callers get two entries while itemCount
            /// reaches 3.
            /// </summary>
            public ItemEntry ReadNext()
            {
                // Read once per call before locking; the value comes from server settings copied
                // when the owner was built.
                bool showHidden = owner.showHiddenItems;
                using (owner.Lock())
                {
                    while (true)
                    {
                        ItemEntry entry = enumerator.ReadNext();
                        if (entry == null)
                        {
                            return null;
                        }

                        itemCount++;
                        // Hidden means the Hidden attribute flag is set; other attributes never
                        // cause an entry to be skipped.
                        if (showHidden || (entry.Attributes & ItemAttributes.Hidden) == 0)
                        {
                            return entry;
                        }
                    }
                }
            }

            /// <summary>
            /// As with the stream, only the inner close holds the lock; the log entry is written
            /// even when closing throws.
            /// </summary>
            public void Close(bool aborted)
            {
                bool success = false;
                try
                {
                    using (owner.Lock())
                    {
                        ((IItemHandle)enumerator).Close(aborted);
                    }
                    success = true;
                }
                finally
                {
                    // The last argument is an empty string when exactly one entry was counted and
                    // an extra resource string for any other count, zero included.
                    owner.Log(LogSeverity.Debug, StringResources.Get(572), new object[] { path, GetResultText(success), itemCount, itemCount == 1 ? "" : StringResources.Get(583) });
                }
            }
        }
    }
}
