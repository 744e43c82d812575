/*
 * Wraps an inner file system so that each shown operation a server session makes is authorized
 * through the server's access callback, runs inside the session's scope, and is logged at Info
 * with its outcome. Directory listings are returned through an enumerator wrapper that can hide
 * hidden items and counts what it returns. Stream wrappers count bytes read and written and, on
 * close, report downloads and uploads back to the server. Exceptions from server callbacks are
 * logged instead of propagated; for access checks they become a denial. Server settings are read
 * once in the constructor, so later changes do not affect an existing instance.
 */
using System;
using System.Collections.Generic;
using System.IO;

using Rebex;
using Rebex.IO;
using Rebex.Net.Servers;

namespace xaaom
{
    internal class vmmxj : dmdwm, xwcpb
    {
        private readonly FileServer server;
        private readonly ServerSession session;
        /// <summary>
        /// Every path operation delegates to this object, which is built from the root path and the
        /// wrapped file system.
        /// </summary>
        private readonly lbrzp inner;
        private readonly FileServerUser user;
        private readonly xdrhy logger;

        /// <summary>
        /// Copied from server settings at construction and read by the directory enumerator to
        /// decide whether hidden entries are returned.
        /// </summary>
        private readonly bool showHiddenItems;
        /// <summary>
        /// Permission that getting item info needs: List when the setting requires list permission,
        /// otherwise Read.
        /// </summary>
        private readonly FileSystemOperation itemInfoOperation;

        public vmmxj(FileServer server, ServerSession session, xwcpb fileSystem, string rootPath, FileServerUser user, xdrhy logger)
        {
            this.server = server;
            this.session = session;
            this.user = user;
            this.logger = logger;
            this.showHiddenItems = server.Settings.ShowHiddenItems;
            this.itemInfoOperation = server.Settings.GetItemInfoRequiresListPermission ?
                FileSystemOperation.List : FileSystemOperation.Read;
            // The inner object is created inside the session's scope, matching how every later
            // call into it is made.
            using (session.ubpel())
                this.inner = new lbrzp(rootPath, fileSystem);
        }

        /// <summary>
        /// Resolves the path to an entry through the inner object and asks the server whether the
        /// operation is allowed. Any exception, whether from resolving the path or from the
        /// handler, is logged and counts as a denial. A denial throws AccessDenied. Callers invoke
        /// this inside their try blocks so the finally still logs "failure".
        /// </summary>
        private void CheckAccess(string path, FileSystemOperation operation, FileServerAction action)
        {
            bool allowed;

            try
            {
                var entry = this.inner.fgjdk(path);
                allowed = this.server.ympdi(this.session, this.user, entry, operation, action);
            }
            catch (Exception ex)
            {
                this.logger.oieke(LogLevel.Error, "Error inside custom event handler: {0}.", ex);
                allowed = false;
            }

            if (!allowed)
                throw new FilesystemException(FilesystemExceptionStatus.AccessDenied);
        }

        /// <summary>
        /// Forwards a finished download to the server. Handler exceptions are logged and swallowed
        /// so that reporting cannot disturb closing the stream.
        /// </summary>
        private void OnDownloaded(string path, long bytes, bool failed)
        {
            try
            {
                var entry = this.inner.fgjdk(path);
                this.server.gpunu(this.session, this.user, entry, bytes, failed);
            }
            catch (Exception ex)
            {
                this.logger.oieke(LogLevel.Error, "Error inside custom event handler: {0}.", ex);
            }
        }

        /// <summary>
        /// Same as OnDownloaded, but routes to the server's upload notification.
        /// </summary>
        private void OnUploaded(string path, long bytes, bool failed)
        {
            try
            {
                var entry = this.inner.fgjdk(path);
                this.server.dpvnk(this.session, this.user, entry, bytes, failed);
            }
            catch (Exception ex)
            {
                this.logger.oieke(LogLevel.Error, "Error inside custom event handler: {0}.", ex);
            }
        }

        /// <summary>
        /// Maps access to Read and/or Write flags, then adds flags by mode and sets existing.
        /// Example: Append with Read gives Read|Write|Create and existing true; OpenOrFail adds
        /// nothing and sets existing false. Create leaves existing null, and an unlisted access
        /// value leaves operations at 0.
        /// </summary>
        private static void GetOpenParameters(
            ixgva mode, uqopn access, out FileSystemOperation operations, out bool? existing)
        {
            operations = 0;

            switch (access)
            {
                case uqopn.Read:
                    operations = FileSystemOperation.Read;
                    break;
                case uqopn.Write:
                    operations = FileSystemOperation.Write;
                    break;
                case uqopn.ReadWrite:
                    operations = FileSystemOperation.Read | FileSystemOperation.Write;
                    break;
            }

            existing = default(bool?);

            switch (mode)
            {
                case ixgva.OpenOrCreate:
                    operations |= FileSystemOperation.Create;
                    existing = true;
                    break;
                case ixgva.Append:
                    operations |= FileSystemOperation.Write | FileSystemOperation.Create;
                    existing = true;
                    break;
                case ixgva.OpenOrFail:
                    existing = false;
                    break;
                case ixgva.Create:
                    operations |= FileSystemOperation.Create;
                    break;
                case ixgva.Truncate:
                    operations |= FileSystemOperation.Write;
                    existing = true;
                    break;
            }
        }

        /// <summary>
        /// Needs List permission. succeeded is set only after the inner listing returns, so a
        /// denial or a listing error is logged as "failure". The log line is written in the
        /// finally, before the wrapped enumerator reaches the caller.
        /// </summary>
        iulev xwcpb.jchyh(string path, string mask)
        {
            using (session.ubpel())
            {
                var succeeded = false;
                try
                {
                    this.CheckAccess(path, FileSystemOperation.List, FileServerAction.OpenDirectory);
                    var entries = this.inner.jchyh(path, mask);
                    succeeded = true;
                    return new EventDirectoryEnumerator(this, entries, path);
                }
                finally
                {
                    this.logger.xtsgu(LogLevel.Info, "Opening directory '{0}': {1}.", path, ofxeg(succeeded));
                }
            }
        }

        /// <summary>
        /// Creating a directory needs Create permission on the new path itself.
        /// </summary>
        void xwcpb.bqnns(string path)
        {
            using (session.ubpel())
            {
                var succeeded = false;
                try
                {
                    this.CheckAccess(path, FileSystemOperation.Create, FileServerAction.CreateDirectory);
                    this.inner.bqnns(path);
                    succeeded = true;
                }
                finally
                {
                    this.logger.xtsgu(LogLevel.Info, "Creating directory '{0}': {1}.", path, ofxeg(succeeded));
                }
            }
        }

        /// <summary>
        /// Removing a directory needs Delete permission on that directory.
        /// </summary>
        void xwcpb.qtgvr(string path)
        {
            using (session.ubpel())
            {
                var succeeded = false;
                try
                {
                    this.CheckAccess(path, FileSystemOperation.Delete, FileServerAction.DeleteDirectory);
                    this.inner.qtgvr(path);
                    succeeded = true;
                }
                finally
                {
                    this.logger.xtsgu(LogLevel.Info, "Removing directory '{0}': {1}.", path, ofxeg(succeeded));
                }
            }
        }

        /// <summary>
        /// Deleting a file needs Delete permission; the outcome is logged whether or not the delete
        /// throws.
        /// </summary>
        void xwcpb.bsxyr(string path)
        {
            using (session.ubpel())
            {
                var succeeded = false;
                try
                {
                    this.CheckAccess(path, FileSystemOperation.Delete, FileServerAction.DeleteFile);
                    this.inner.bsxyr(path);
                    succeeded = true;
                }
                finally
                {
                    this.logger.xtsgu(LogLevel.Info, "Deleting file '{0}': {1}.", path, ofxeg(succeeded));
                }
            }
        }

        /// <summary>
        /// A null result from the inner object is returned to the caller rather than treated as an
        /// error.
        /// </summary>
        omftc xwcpb.luygm(string path)
        {
            using (session.ubpel())
            {
                omftc info = null;
                var succeeded = false;
                try
                {
                    this.CheckAccess(path, itemInfoOperation, FileServerAction.GetItemInfo);
                    info = this.inner.luygm(path);
                    succeeded = true;
                    return info;
                }
                finally
                {
                    // && binds tighter than ?:, so a successful call that found nothing logs "not
                    // found", while a thrown exception logs "failure" even though info is also
                    // null.
                    var result = succeeded && info == null ? "not found" : ofxeg(succeeded);
                    this.logger.xtsgu(LogLevel.Info, "Getting item info on '{0}': {1}.", path, result);
                }
            }
        }

        /// <summary>
        /// Changing item info is checked as a Write on the path.
        /// </summary>
        void xwcpb.muysv(string path, omftc info)
        {
            using (session.ubpel())
            {
                var succeeded = false;
                try
                {
                    this.CheckAccess(path, FileSystemOperation.Write, FileServerAction.SetItemInfo);
                    this.inner.muysv(path, info);
                    succeeded = true;
                }
                finally
                {
                    this.logger.xtsgu(LogLevel.Info, "Setting item info on '{0}': {1}.", path, ofxeg(succeeded));
                }
            }
        }

        /// <summary>
        /// The target is checked first, for Write|Create, and then the source, for Read; both use
        /// the OpenFile action. If the target is denied, the source is never checked.
        /// </summary>
        void xwcpb.xdauc(string sourcePath, string targetPath)
        {
            using (session.ubpel())
            {
                var succeeded = false;
                try
                {
                    this.CheckAccess(targetPath, FileSystemOperation.Write | FileSystemOperation.Create, FileServerAction.OpenFile);
                    this.CheckAccess(sourcePath, FileSystemOperation.Read, FileServerAction.OpenFile);

                    this.inner.xdauc(sourcePath, targetPath);
                    succeeded = true;
                }
                finally
                {
                    this.logger.nqaou(LogLevel.Info, "Copying '{0}' to '{1}': {2}.", sourcePath, targetPath, ofxeg(succeeded));
                }
            }
        }

        /// <summary>
        /// Access is checked only when server.bgzzc is true; otherwise the rename goes straight to
        /// the inner object.
        /// </summary>
        void xwcpb.exvri(string oldPath, string newPath)
        {
            using (session.ubpel())
            {
                var succeeded = false;
                try
                {
                    if (this.server.bgzzc)
                    {
                        // The item type is looked up without an access check. A missing item
                        // (null) takes the file branch.
                        var info = this.inner.luygm(oldPath);
                        if (info != null && info.peuxm == ItemType.Directory)
                        {
                            // A directory rename is checked as creating a directory at the new
                            // path and deleting one at the old path.
                            this.CheckAccess(newPath, FileSystemOperation.Create, FileServerAction.CreateDirectory);
                            this.CheckAccess(oldPath, FileSystemOperation.Delete, FileServerAction.DeleteDirectory);
                        }
                        else
                        {
                            // Anything else is checked as opening the new path for Write|Create
                            // and reading plus deleting the old path.
                            this.CheckAccess(newPath, FileSystemOperation.Write | FileSystemOperation.Create, FileServerAction.OpenFile);
                            this.CheckAccess(oldPath, FileSystemOperation.Read | FileSystemOperation.Delete, FileServerAction.DeleteFile);
                        }
                    }

                    this.inner.exvri(oldPath, newPath);
                    succeeded = true;
                }
                finally
                {
                    this.logger.nqaou(LogLevel.Info, "Renaming '{0}' to '{1}': {2}.", oldPath, newPath, ofxeg(succeeded));
                }
            }
        }

        /// <summary>
        /// Delegates directly to the inner object; unlike the other shown members, it neither
        /// enters the session scope nor logs.
        /// </summary>
        rqhth xwcpb.kkkhw()
        {
            return this.inner.kkkhw();
        }

        /// <summary>
        /// Lets the nested wrappers enter this session's scope; disposing the result leaves it.
        /// </summary>
        private IDisposable EnterSession()
        {
            return this.session.ubpel();
        }

        private void Log(LogLevel level, string format, params object[] args)
        {
            this.logger.elfgw(level, format, args);
        }

        /// <summary>
        /// Wraps a synchronous stream so every call runs in the session scope and transfer sizes
        /// are tallied for the events raised on close.
        /// </summary>
        private class EventFileStream : utqvl, ljcep
        {
            private readonly string path;
            private readonly bool forWriting;
            private readonly utqvl inner;
            private vmmxj owner;
            private long bytesWritten;
            /// <summary>
            /// Nullable so that a download is reported only if at least one read was made, even a
            /// read that returned zero bytes.
            /// </summary>
            private long? bytesRead;

            public EventFileStream(vmmxj owner, utqvl inner, string path, bool forWriting)
            {
                this.owner = owner;
                this.inner = inner;
                this.path = path;
                this.forWriting = forWriting;
            }

            public long jfhrs { get { return this.inner.jfhrs; } }

            public int vnznq(byte[] buffer, int offset, int count)
            {
                using (this.owner.EnterSession())
                {
                    count = this.inner.vnznq(buffer, offset, count);
                    // Adds the count the inner stream actually returned. The first read turns null
                    // into 0, so reads of 100 and then 0 leave 100 and non-null.
                    this.bytesRead = (this.bytesRead ?? 0) + count;
                    return count;
                }
            }

            public void qaqll(byte[] buffer, int offset, int count)
            {
                using (this.owner.EnterSession())
                {
                    this.inner.qaqll(buffer, offset, count);
                    // Adds the requested count only after the inner write returns; a write that
                    // throws is not counted.
                    this.bytesWritten += count;
                }
            }

            public long kbgho(jkvzg origin, long offset)
            {
                using (this.owner.EnterSession())
                {
                    return this.inner.kbgho(origin, offset);
                }
            }

            /// <summary>
            /// Requires the inner stream to also implement ljcep; the cast throws otherwise, and
            /// the finally then logs "failure".
            /// </summary>
            public void ssvih(omftc info)
            {
                using (this.owner.EnterSession())
                {
                    var succeeded = false;
                    try
                    {
                        ((ljcep)this.inner).ssvih(info);
                        succeeded = true;
                    }
                    finally
                    {
                        this.owner.Log(LogLevel.Info, "Setting item info on '{0}': {1}.", path, ofxeg(succeeded));
                    }
                }
            }

            /// <summary>
            /// Closes the inner stream in the session scope and logs the outcome. If closing
            /// throws, the exception propagates after logging and no transfer events are raised.
            /// The events receive failed as !success, the caller's flag, not whether the close
            /// succeeded.
            /// </summary>
            public void vbnpr(bool success)
            {
                var succeeded = false;
                try
                {
                    using (this.owner.EnterSession())
                    {
                        ((ljcep)this.inner).vbnpr(success);
                    }
                    succeeded = true;
                }
                finally
                {
                    this.owner.Log(LogLevel.Info, "Closing file '{0}': {1}.", path, ofxeg(succeeded));
                }

                using (this.owner.EnterSession())
                {
                    if (this.bytesRead != null)
                        this.owner.OnDownloaded(path, this.bytesRead.Value, !success);

                    // An upload is reported for any stream opened for writing, even with zero
                    // bytes, or for any stream that wrote bytes.
                    if (this.forWriting || this.bytesWritten > 0)
                        this.owner.OnUploaded(path, this.bytesWritten, !success);
                }
            }

            public void ofala()
            {
                using (this.owner.EnterSession())
                {
                    this.inner.ofala();
                }
            }
        }

        /// <summary>
        /// Asynchronous counterpart of EventFileStream. The session scope covers only the call that
        /// starts each inner operation, not the await, so counters are updated outside the scope
        /// once the task completes.
        /// </summary>
        private class AsyncEventFileStream : fccng, gnzek
        {
            private readonly string path;
            private readonly bool forWriting;
            private readonly fccng inner;
            private vmmxj owner;
            private long bytesWritten;
            private long? bytesRead;

            public AsyncEventFileStream(vmmxj owner, fccng inner, string path, bool forWriting)
            {
                this.owner = owner;
                this.inner = inner;
                this.path = path;
                this.forWriting = forWriting;
            }

            long fccng.kbgho(jkvzg origin, long offset)
            {
                using (this.owner.EnterSession())
                    return this.inner.kbgho(origin, offset);
            }

            public async System.Threading.Tasks.ValueTask<int> uqezr(byte[] buffer, int offset, int count)
            {
                System.Threading.Tasks.ValueTask<int> pending;
                using (this.owner.EnterSession())
                    pending = this.inner.uqezr(buffer, offset, count);

                // ConfigureAwait(false) lets the continuation run on any thread; bytesRead is
                // updated there.
                count = await pending.ConfigureAwait(false);

                this.bytesRead = (this.bytesRead ?? 0) + count;
                return count;
            }

            public async System.Threading.Tasks.Task gubki(byte[] buffer, int offset, int count)
            {
                System.Threading.Tasks.Task pending;
                using (this.owner.EnterSession())
                    pending = this.inner.gubki(buffer, offset, count);
                await pending.ConfigureAwait(false);
                // Counted only after the awaited write completes; a faulted write adds nothing.
                this.bytesWritten += count;
            }

            /// <summary>
            /// Unlike the synchronous version, the finally here runs after the session scope has
            /// been left, so the log line is written outside it.
            /// </summary>
            public void ssvih(omftc info)
            {
                var succeeded = false;
                try
                {
                    using (this.owner.EnterSession())
                        ((gnzek)this.inner).ssvih(info);
                    succeeded = true;
                }
                finally
                {
                    this.owner.Log(LogLevel.Info, "Setting item info on '{0}': {1}.", path, ofxeg(succeeded));
                }
            }

            /// <summary>
            /// Starts the inner close within the scope and awaits it outside. Transfer events
            /// follow only if the close completes without throwing.
            /// </summary>
            public async System.Threading.Tasks.Task prrbm(bool success)
            {
                var succeeded = false;
                try
                {
                    System.Threading.Tasks.Task pending;
                    using (this.owner.EnterSession())
                        pending = ((gnzek)this.inner).prrbm(success);
                    await pending.ConfigureAwait(false);
                    succeeded = true;
                }
                finally
                {
                    this.owner.Log(LogLevel.Info, "Closing file '{0}': {1}.", path, ofxeg(succeeded));
                }

                using (this.owner.EnterSession())
                {
                    if (this.bytesRead != null)
                        this.owner.OnDownloaded(this.path, this.bytesRead.Value, !success);

                    if (this.forWriting || this.bytesWritten > 0)
                        this.owner.OnUploaded(this.path, this.bytesWritten, !success);
                }
            }

            /// <summary>
            /// Returns the inner task without awaiting it, so the scope covers only starting the
            /// operation.
            /// </summary>
            public System.Threading.Tasks.Task ezurp()
            {
                using (this.owner.EnterSession())
                    return this.inner.ezurp();
            }
        }

        /// <summary>
        /// Wraps a directory listing to filter hidden entries, count returned items, and log the
        /// close.
        /// </summary>
        private class EventDirectoryEnumerator : iulev, ljcep
        {
            private readonly vmmxj owner;
            private readonly iulev inner;
            private readonly string path;
            private int itemCount;

            public EventDirectoryEnumerator(vmmxj owner, iulev inner, string path)
            {
                this.owner = owner;
                this.inner = inner;
                this.path = path;
            }

            public void ssvih(omftc info)
            {
                using (this.owner.EnterSession())
                {
                    var succeeded = false;
                    try
                    {
                        ((ljcep)this.inner).ssvih(info);
                        succeeded = true;
                    }
                    finally
                    {
                        this.owner.Log(LogLevel.Info, "Setting item info on '{0}': {1}.", path, ofxeg(succeeded));
                    }
                }
            }

            /// <summary>
            /// Pulls from the inner listing, skipping entries with the Hidden attribute unless the
            /// setting allows them; a null marks the end and is not counted. Example: visible,
            /// hidden, visible, null with hiding on returns two items and leaves itemCount at 2.
            /// </summary>
            public omftc mnncw()
            {
                var showHidden = this.owner.showHiddenItems;

                using (this.owner.EnterSession())
                {
                    omftc info;
                    do
                    {
                        info = this.inner.mnncw();
                        if (info == null)
                            return null;
                    } while (!showHidden && (info.lhxyv & FileAttributes.Hidden) != 0);
                    this.itemCount++;
                    return info;
                }
            }

            /// <summary>
            /// The log line pluralizes by count: 1 gives "1 item" and 0 gives "0 items". Like the
            /// file streams, it requires the inner object to implement ljcep.
            /// </summary>
            public void vbnpr(bool success)
            {
                var succeeded = false;
                try
                {
                    using (this.owner.EnterSession())
                        ((ljcep)this.inner).vbnpr(success);
                    succeeded = true;
                }
                finally
                {
                    this.owner.Log(
                        LogLevel.Info, "Closing directory '{0}': {1} ({2} item{3} enumerated).",
                        this.path, vmmxj.ofxeg(succeeded), this.itemCount, this.itemCount == 1 ? "" : "s");
                }
            }
        }

        /// <summary>
        /// Turns an outcome flag into the "success" or "failure" text used in every log line above.
        /// </summary>
        internal static string ofxeg(bool p0)
        {
            return p0 ? "success" : "failure";
        }
    }
}
