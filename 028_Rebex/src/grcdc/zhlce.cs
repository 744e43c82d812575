/*
 * Wraps a virtual file system for one session so that most calls are checked against per-user
 * permission rules in the server settings, run under the session's lock, and logged as granted or
 * denied. Most interface methods take the lock and call EnsureAllowed, which resolves the path and
 * asks the settings. They then forward to the inner kwuti and log the outcome in a finally block.
 * Listings come back wrapped in LoggingDirectoryEnumerator, which counts entries and filters
 * flagged items. LoggingStream totals the bytes read and written and reports them to the settings
 * when it closes; both wrappers use the owner's lock, log and reporting methods.
 */
#nullable enable

using grcdc;
using Rebex;
using Rebex.IO;
using Rebex.Net;
using Rebex.Net.Servers;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;

namespace grcdc
{
    // Virtual file system wrapper that checks permissions and logs each operation.
    internal class zhlce : phvhi
    {
        // Configuration settings of the server.
        private readonly bbpjs settings;

        // Session the file system belongs to.
        private readonly csecb session;

        // Underlying virtual file system.
        private readonly kwuti fileSystem;

        // Currently authenticated user.
        private readonly zhwtc user;

        // Logger recording the operations.
        private readonly mpmla logger;

        // If true, directory listings return every item.
        private readonly bool listAllItems;

        // The operation checked when item info is requested.
        private readonly FileSystemOperation itemInfoOperation;

        /// <summary>
        /// Reads the two listing options from settings.xytgb once and keeps them as copied values.
        /// The inner system is wrapped in a kwuti rooted at virtualRoot while the session lock is
        /// held.
        /// </summary>
        public zhlce(bbpjs settings, csecb session, phvhi inner, string virtualRoot, zhwtc user, mpmla logger)
        {
            this.settings = settings;
            this.session = session;
            this.user = user;
            this.logger = logger;

            listAllItems = settings.xytgb.hyzde;

            // With braxa set, asking for item info needs List permission instead of Read.
            itemInfoOperation = settings.xytgb.braxa ? FileSystemOperation.List : FileSystemOperation.Read;

            // The using declaration releases the lock when the constructor returns.
            using var spinLock = this.session.kxqnp();
            fileSystem = new kwuti(virtualRoot, inner);
        }

        /// <summary>
        /// Turns an outcome flag into the word used at the end of the log lines: true gives
        /// "granted", false gives "denied".
        /// </summary>
        internal static string odzmk(bool succeeded)
        {
            return succeeded
                ? "granted"
                : "denied";
        }

        /// <summary>
        /// Resolves the path to an item and asks the settings whether this user may perform the
        /// operation and action on it in this session; returns normally only when allowed.
        /// </summary>
        private void EnsureAllowed(string path, FileSystemOperation operation, FileServerAction action)
        {
            bool allowed;

            try
            {
                var item = fileSystem.huqcg(path);
                allowed = settings.zmtxf(session, user, item, operation, action);
            }
            catch (Exception error)
            {
                // Any failure while resolving the path or evaluating the rule is logged and
                // counted as a denial, so an error never lets the operation through.
                logger.yadxg(scnxi.grhmj, "IsOperationAllowed failed: '{0}'", error);
                allowed = false;
            }

            if (!allowed)
            {
                // The same error code is raised whatever operation was being checked.
                throw new hyazq(ijfrs.NoReadPermission);
            }
        }

        /// <summary>
        /// Passes the read total for a path to the settings. Errors are only logged, so reporting
        /// cannot make a stream close fail.
        /// </summary>
        private void ReportBytesRead(
            string path,
            long count,
            bool completed)
        {
            try
            {
                var item = fileSystem.huqcg(path);
                settings.ajkkh(session, user, item, count, completed);
            }
            catch (Exception error)
            {
                logger.yadxg(scnxi.grhmj, "IsOperationAllowed failed: '{0}'", error);
            }
        }

        /// <summary>
        /// Same as ReportBytesRead, but passes the write total through vfaoi.
        /// </summary>
        private void ReportBytesWritten(
            string path,
            long count,
            bool completed)
        {
            try
            {
                var item = fileSystem.huqcg(path);
                settings.vfaoi(session, user, item, count, completed);
            }
            catch (Exception error)
            {
                logger.yadxg(scnxi.grhmj, "IsOperationAllowed failed: '{0}'", error);
            }
        }

        iozbx phvhi.iwlju(string path, string filter)
        {
            // The using declaration holds the lock until the method returns, so the log line in
            // finally is also written under it.
            using var spinLock = session.kxqnp();
            var succeeded = false;

            try
            {
                EnsureAllowed(path, FileSystemOperation.List, FileServerAction.OpenDirectory);

                var enumerator = ((yncwf)fileSystem).iwlju(path, filter);
                succeeded = true;

                // The wrapper counts and filters the entries and logs when the listing is closed.
                return new LoggingDirectoryEnumerator(this, enumerator, path);
            }
            finally
            {
                // succeeded stays false if the check or the inner call throws, so denials and
                // failures both log as "denied".
                logger.yadxg(scnxi.AvdkgpqiHwsjvThivre, "DirectoryEnumeratorFrom(path='{0}') => {1}", path, odzmk(succeeded));
            }
        }

        void phvhi.weyld(string path)
        {
            using var spinLock = session.kxqnp();
            var succeeded = false;

            try
            {
                // The inner call runs only after the check passes, so a denied request leaves the
                // file system untouched.
                EnsureAllowed(path, FileSystemOperation.Create, FileServerAction.CreateDirectory);

                ((yncwf)fileSystem).weyld(path);
                succeeded = true;
            }
            finally
            {
                logger.yadxg(scnxi.AvdkgpqiHwsjvThivre, "CreateDirectory(path='{0}') => {1}", path, odzmk(succeeded));
            }
        }

        void phvhi.qqtqn(string path)
        {
            using var spinLock = session.kxqnp();
            var succeeded = false;

            try
            {
                // Directory removal needs the Delete operation with the DeleteDirectory action.
                EnsureAllowed(path, FileSystemOperation.Delete, FileServerAction.DeleteDirectory);

                ((yncwf)fileSystem).qqtqn(path);
                succeeded = true;
            }
            finally
            {
                logger.yadxg(scnxi.AvdkgpqiHwsjvThivre, "DeleteDirectory(path='{0}') => {1}", path, odzmk(succeeded));
            }
        }

        void phvhi.jbdkr(string path)
        {
            using var spinLock = session.kxqnp();
            var succeeded = false;

            try
            {
                EnsureAllowed(path, FileSystemOperation.Delete, FileServerAction.DeleteFile);

                ((yncwf)fileSystem).jbdkr(path);
                succeeded = true;
            }
            finally
            {
                logger.yadxg(scnxi.AvdkgpqiHwsjvThivre, "DeleteFile(path='{0}') => {1}", path, odzmk(succeeded));
            }
        }

        btvtd? phvhi.oenvy(string path)
        {
            using var spinLock = session.kxqnp();
            btvtd? item = null;
            var succeeded = false;

            try
            {
                // Checked against itemInfoOperation, which depends on braxa.
                EnsureAllowed(path, itemInfoOperation, FileServerAction.GetItemInfo);

                item = ((yncwf)fileSystem).oenvy(path);
                succeeded = true;
            }
            finally
            {
                // A permitted lookup that finds nothing logs "not found" rather than "granted";
                // for example, a missing path gives item null with succeeded true.
                var result = succeeded && item == null
                    ? "not found"
                    : odzmk(succeeded);

                logger.yadxg(scnxi.AvdkgpqiHwsjvThivre, "GetItemInfo(path='{0}') => {1}", path, result);
            }

            return item;
        }

        void phvhi.bfztg(string path, btvtd info)
        {
            using var spinLock = session.kxqnp();
            // This check sits outside the try, so a denial throws without writing a SetItemInfo
            // log line.
            EnsureAllowed(path, FileSystemOperation.Write, FileServerAction.SetItemInfo);

            var succeeded = false;

            try
            {
                ((yncwf)fileSystem).bfztg(path, info);
                succeeded = true;
            }
            finally
            {
                logger.yadxg(scnxi.AvdkgpqiHwsjvThivre, "SetItemInfo(path='{0}') => {1}", path, odzmk(succeeded));
            }
        }

        void phvhi.zssrt(string sourcePath, string targetPath)
        {
            using var spinLock = session.kxqnp();
            var succeeded = false;

            try
            {
                // The target needs both Write and Create, and the source needs Read. The target is
                // checked first, and either denial stops the copy before the inner call.
                EnsureAllowed(targetPath, FileSystemOperation.Write | FileSystemOperation.Create, FileServerAction.OpenFile);
                EnsureAllowed(sourcePath, FileSystemOperation.Read, FileServerAction.OpenFile);

                ((yncwf)fileSystem).zssrt(sourcePath, targetPath);
                succeeded = true;
            }
            finally
            {
                logger.yadxg(scnxi.AvdkgpqiHwsjvThivre, "CopyFile(from='{0}', to='{1}') => {2}", sourcePath, targetPath, odzmk(succeeded));
            }
        }

        void phvhi.salxh(string sourcePath, string targetPath)
        {
            using var spinLock = session.kxqnp();
            var succeeded = false;

            try
            {
                // Permission checks on a move happen only when wzqrz is set. Otherwise the move
                // goes straight to the inner system and is only logged.
                if (settings.wzqrz)
                {
                    // The source is looked up directly on the inner system, so this lookup is
                    // neither checked nor logged. A missing source (null) takes the file branch.
                    var item = ((yncwf)fileSystem).oenvy(sourcePath);

                    if (item != null && item.ivqvg == ItemType.Directory)
                    {
                        // Moving a directory needs Create at the target and Delete at the source.
                        EnsureAllowed(targetPath, FileSystemOperation.Create, FileServerAction.CreateDirectory);
                        EnsureAllowed(sourcePath, FileSystemOperation.Delete, FileServerAction.DeleteDirectory);
                    }
                    else
                    {
                        EnsureAllowed(targetPath, FileSystemOperation.Write | FileSystemOperation.Create, FileServerAction.OpenFile);
                        // Moving a file needs Read and Delete on the source, since the source
                        // stops existing at its old path.
                        EnsureAllowed(sourcePath, FileSystemOperation.Read | FileSystemOperation.Delete, FileServerAction.DeleteFile);
                    }
                }

                ((yncwf)fileSystem).salxh(sourcePath, targetPath);
                succeeded = true;
            }
            finally
            {
                logger.yadxg(scnxi.AvdkgpqiHwsjvThivre, "MoveItem(from='{0}', to='{1}') => {2}", sourcePath, targetPath, odzmk(succeeded));
            }
        }

        /// <summary>
        /// Passed straight through, without the session lock, a permission check or a log line.
        /// </summary>
        emfit phvhi.knpxa()
        {
            return ((yncwf)fileSystem).knpxa();
        }

        /// <summary>
        /// Lets the nested wrappers share the owning session's lock, so stream and listing calls do
        /// not overlap the file system's own calls.
        /// </summary>
        private IDisposable AcquireLock()
        {
            return session.kxqnp();
        }

        private void Log(scnxi level, string format, params object[] args)
        {
            logger.yadxg(level, format, args);
        }

        // Decorates the original stream, counts transferred bytes and logs operations.
        private class LoggingStream : bdyit, vljbo
        {
            // Logging file system the stream belongs to.
            private zhlce owner;

            // Original stream.
            private readonly bdyit inner;

            // Virtual path that was used to access the original item.
            private readonly string path;

            // Number of bytes written.
            private long bytesWritten;

            // Number of bytes read.
            private long? bytesRead;

            // True if writing is reported on close even without written bytes.
            private readonly bool alwaysReportWrite;

            public bdyit sbnfu
            {
                get
                {
                    return inner;
                }
            }

            // Virtual path that was used to access the original item.
            public string hutgp { get => path; }

            /// <summary>
            /// alwaysReportWrite makes a close report writing even when nothing was written.
            /// </summary>
            public LoggingStream(zhlce owner, bdyit inner, string path, bool alwaysReportWrite)
            {
                this.owner = owner;
                this.inner = inner;
                this.path = path;
                this.alwaysReportWrite = alwaysReportWrite;
            }

            /// <summary>
            /// Adds the count the inner stream actually returned, not the one requested: asking for
            /// 4096 bytes when 100 arrive adds 100. The first call, even one returning 0, makes
            /// bytesRead non-null, and that later triggers a read report on close.
            /// </summary>
            public int drmqs(byte[] buffer, int offset, int count)
            {
                using var spinLock = owner.AcquireLock();
                count = inner.drmqs(buffer, offset, count);
                bytesRead = bytesRead.GetValueOrDefault() + count;
                return count;
            }

            public void rmild(byte[] buffer, int offset, int count)
            {
                using var spinLock = owner.AcquireLock();
                inner.rmild(buffer, offset, count);
                // The count is added only after the inner write returns, so a write that throws
                // adds nothing.
                bytesWritten += count;
            }

            public long zvpvz(vdcis origin, long offset)
            {
                using var spinLock = owner.AcquireLock();
                // Seeking changes no totals. Bytes re-read or rewritten after a seek are counted
                // again.
                return inner.zvpvz(origin, offset);
            }

            public void auisg(btvtd info)
            {
                using var spinLock = owner.AcquireLock();
                var succeeded = false;

                try
                {
                    ((vljbo)inner).auisg(info);
                    succeeded = true;
                }
                finally
                {
                    owner.Log(scnxi.AvdkgpqiHwsjvThivre, "SetItemInfo(path='{0}') => {1}", path, odzmk(succeeded));
                }
            }

            public void nenit(bool aborted)
            {
                var succeeded = false;
                try
                {
                    // Only the inner close runs under the lock. Logging and reporting follow after
                    // the lock is released.
                    using (owner.AcquireLock())
                    {
                        ((vljbo)inner).nenit(aborted);
                    }
                    succeeded = true;
                }
                finally
                {
                    // If the inner close throws, it is logged as denied and the exception
                    // propagates, which skips both reports below.
                    owner.Log(scnxi.AvdkgpqiHwsjvThivre, "Close stream for '{0}' => {1}", path, odzmk(succeeded));
                }

                // A stream that was never read from reports no read total. The completed flag is
                // the opposite of aborted.
                if (bytesRead.HasValue)
                {
                    owner.ReportBytesRead(path, bytesRead.Value, !aborted);
                }

                // Write totals are reported when bytes were written, or whenever alwaysReportWrite
                // is set, even when the total is 0.
                if (alwaysReportWrite || bytesWritten > 0)
                {
                    owner.ReportBytesWritten(path, bytesWritten, !aborted);
                }
            }

            /// <summary>
            /// Forwarded without taking the lock or logging.
            /// </summary>
            public void heebv()
            {
                inner.heebv();
            }
        }

        // Decorates the original directory listing to count items and log messages.
        private class LoggingDirectoryEnumerator : iozbx, vljbo
        {
            // Logging file system the listing belongs to.
            private readonly zhlce owner;

            // Original listing.
            private readonly iozbx inner;

            // Virtual path that was used to access the original item.
            private readonly string path;

            // Number of items counted.
            private int itemCount;

            // Virtual path that was used to access the original item.
            public string vfzja { get => path; }

            public LoggingDirectoryEnumerator(zhlce owner, iozbx inner, string path)
            {
                this.owner = owner;
                this.inner = inner;
                this.path = path;
            }

            public void auisg(btvtd info)
            {
                using var spinLock = owner.AcquireLock();
                var succeeded = false;

                try
                {
                    ((vljbo)inner).auisg(info);
                    succeeded = true;
                }
                finally
                {
                    owner.Log(scnxi.AvdkgpqiHwsjvThivre, "SetItemInfo(path='{0}') => {1}", path, odzmk(succeeded));
                }
            }

            public btvtd? okqzz()
            {
                // The option is read once per call. The lock is held across the whole loop,
                // including any skipped items.
                bool returnAll = owner.listAllItems;

                using (owner.AcquireLock())
                {
                    while (true)
                    {
                        // A null from the inner listing ends the listing and is passed on as null.
                        btvtd? next = inner.okqzz();

                        switch (next)
                        {
                            case null:
                                return null;
                            case btvtd item:
                                {
                                    // Every item the inner listing yields is counted, including
                                    // ones skipped below, so the close log may report more entries
                                    // than were returned.
                                    itemCount++;

                                    if (returnAll)
                                    {
                                        break;
                                    }

                                    // Without listAllItems, items whose wauvs has all the
                                    // vbdkr.ayqbu bits set are skipped, and the loop fetches the
                                    // next one. For inner items A (flag set) then B, this call
                                    // returns B and itemCount grows by 2.
                                    if ((item.wauvs & vbdkr.ayqbu) == vbdkr.ayqbu)
                                    {
                                        continue;
                                    }

                                    break;
                                }
                        }

                        // Reached after break leaves the switch, so only an accepted item is
                        // returned.
                        return next;
                    }
                }
            }

            public void nenit(bool aborted)
            {
                var succeeded = false;
                try
                {
                    // Only the inner close is locked. The log line follows outside the lock.
                    using (owner.AcquireLock())
                    {
                        ((vljbo)inner).nenit(aborted);
                    }
                    succeeded = true;
                }
                finally
                {
                    // An itemCount of 1 gives "entry"; 0 or 2 give "entries".
                    var suffix = itemCount == 1 ? "" : "s";
                    // Written in finally, so the count is logged even when the inner close throws.
                    owner.Log(scnxi.AvdkgpqiHwsjvThivre, "Close listing for '{0}' => {1}, {2} entr{3}", path, odzmk(succeeded), itemCount, suffix);
                }
            }
        }
    }
}
