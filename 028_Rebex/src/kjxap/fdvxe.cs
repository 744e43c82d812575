/*
 * Wraps a file system for one server session. Each operation runs inside the session's okldu scope
 * and is logged with its success or failure, and path operations are also permission-checked.
 * CheckAccess resolves the path and asks the FileServer whether the user may perform a given
 * FileSystemOperation and FileServerAction on it; a refusal throws usynx. Directory listings come
 * back wrapped in LoggingDirectory, and LoggingFile wraps an open file the same way, re-entering
 * the session scope per call and reporting transferred bytes on close. Exceptions from server
 * event handlers during checks and reports are logged, not propagated. The wrapped file system is
 * an hcpzx built from the root path and the inner file system.
 */
using Rebex.IO;
using Rebex.Net.Servers;
using System;
using System.Collections.Generic;
using System.IO;

namespace kjxap
{
    internal class fdvxe : ibyzc
    {
        /// <summary>
        /// Wraps an open file so reads, writes and seeks run inside the owner's session scope and
        /// count the bytes moved each way. On close it logs the outcome and reports the download
        /// and upload to the server.
        /// </summary>
        private class LoggingFile : yeojl, prlab
        {
            private fdvxe owner;

            private readonly yeojl inner;

            private readonly string path;

            private long bytesWritten;

            /// <summary>
            /// Nullable, so a file that is never read stays null and gets no download report; the
            /// first mmitm sets it, even when that call returns 0 bytes.
            /// </summary>
            private long? bytesRead;

            /// <summary>
            /// Forces an upload report on close even when nothing was written, e.g. an empty
            /// uploaded file.
            /// </summary>
            private readonly bool isUpload;

            public yeojl nvhpb
            {
                get
                {
                    return this.inner;
                }
            }

            public string zcouu
            {
                get
                {
                    return this.path;
                }
            }

            public LoggingFile(fdvxe owner, yeojl inner, string path, bool isUpload)
            {
                this.owner = owner;
                this.inner = inner;
                this.path = path;
                this.isUpload = isUpload;
            }

            public int mmitm(byte[] buffer, int offset, int count)
            {
                int result;
                using (this.owner.EnterSession())
                {
                    // The count actually read replaces the requested one, so a short read of 30
                    // out of 100 adds 30 to bytesRead.
                    count = this.inner.mmitm(buffer, offset, count);
                    this.bytesRead = new long?(this.bytesRead.GetValueOrDefault() + (long)count);
                    result = count;
                }
                return result;
            }

            public void gmhnb(byte[] buffer, int offset, int count)
            {
                using (this.owner.EnterSession())
                {
                    this.inner.gmhnb(buffer, offset, count);
                    this.bytesWritten += (long)count;
                }
            }

            public long paedm(ssguu origin, long offset)
            {
                long result;
                using (this.owner.EnterSession())
                {
                    result = this.inner.paedm(origin, offset);
                }
                return result;
            }

            public void dvmkv(kbkec info)
            {
                using (this.owner.EnterSession())
                {
                    // success becomes true only if the inner call returns. If that call throws,
                    // the finally logs 'failure' and the exception still propagates.
                    bool success = false;
                    try
                    {
                        ((prlab)this.inner).dvmkv(info);
                        success = true;
                    }
                    finally
                    {
                        this.owner.Log((Rebex.LogLevel)20, "Setting item info on '{0}': {1}.", new object[]
                        {
                            this.path,
                            fdvxe.vizuo(success)
                        });
                    }
                }
            }

            /// <summary>
            /// Closes the inner item and logs the result, then reports transfers. The reports run
            /// only if closing did not throw, and they mark the transfer completed only when it was
            /// not aborted.
            /// </summary>
            public void lelpl(bool aborted)
            {
                bool flag = false;
                try
                {
                    using (this.owner.EnterSession())
                    {
                        ((prlab)this.inner).lelpl(aborted);
                    }
                    flag = true;
                }
                finally
                {
                    this.owner.Log((Rebex.LogLevel)20, "Closing file '{0}': {1}.", new object[]
                    {
                        this.path,
                        fdvxe.vizuo(flag)
                    });
                }
                // Reports are sent after leaving the session scope, and a file that was both read
                // and written produces both reports.
                if (this.bytesRead.HasValue)
                {
                    this.owner.ReportDownload(this.path, this.bytesRead.Value, !aborted);
                }
                // Example: a file opened only for download has isUpload false and bytesWritten 0,
                // so it gets only the download report.
                if (this.isUpload || this.bytesWritten > 0L)
                {
                    this.owner.ReportUpload(this.path, this.bytesWritten, !aborted);
                }
            }

            /// <summary>
            /// Passed straight through, without the session scope or logging.
            /// </summary>
            public void dhgjg()
            {
                this.inner.dhgjg();
            }
        }

        /// <summary>
        /// Wraps a directory enumeration. Each entry is fetched inside the session scope, hidden
        /// entries are skipped unless allowed, and closing logs how many entries were enumerated.
        /// </summary>
        private class LoggingDirectory : ixoht, prlab
        {
            private readonly fdvxe owner;

            private readonly ixoht inner;

            private readonly string path;

            /// <summary>
            /// Counts every entry read from the inner enumeration, including entries that were
            /// skipped.
            /// </summary>
            private int itemCount;

            public string lqfib
            {
                get
                {
                    return this.path;
                }
            }

            public LoggingDirectory(fdvxe owner, ixoht inner, string path)
            {
                this.owner = owner;
                this.inner = inner;
                this.path = path;
            }

            public void dvmkv(kbkec info)
            {
                using (this.owner.EnterSession())
                {
                    bool success = false;
                    try
                    {
                        ((prlab)this.inner).dvmkv(info);
                        success = true;
                    }
                    finally
                    {
                        this.owner.Log((Rebex.LogLevel)20, "Setting item info on '{0}': {1}.", new object[]
                        {
                            this.path,
                            fdvxe.vizuo(success)
                        });
                    }
                }
            }

            public kbkec nlozr()
            {
                // Taken from the owner, which copied it from the server settings at construction.
                bool showHidden = this.owner.showHiddenItems;
                kbkec result;
                using (this.owner.EnterSession())
                {
                    kbkec item;
                    // A null entry ends the enumeration and is returned as is. While hidden items
                    // are not shown, entries whose ibuor has bit value 2 set are skipped, and
                    // reading continues until an entry without it or the end.
                    do
                    {
                        item = this.inner.nlozr();
                        if (item == null)
                        {
                            result = null;
                            return result;
                        }
                        this.itemCount++;
                    }
                    while (!showHidden && ((int)item.ibuor & 2) != 0);
                    result = item;
                }
                return result;
            }

            public void lelpl(bool aborted)
            {
                bool flag = false;
                try
                {
                    using (this.owner.EnterSession())
                    {
                        ((prlab)this.inner).lelpl(aborted);
                    }
                    flag = true;
                }
                finally
                {
                    // Logged even when closing throws. The count covers every entry read, and the
                    // plural 's' is dropped only for exactly one, e.g. '(1 item enumerated)'
                    // versus '(3 items enumerated)'.
                    this.owner.Log((Rebex.LogLevel)20, "Closing directory '{0}': {1} ({2} item{3} enumerated).", new object[]
                    {
                        this.path,
                        fdvxe.vizuo(flag),
                        this.itemCount,
                        (this.itemCount == 1) ? "" : "s"
                    });
                }
            }
        }

        private readonly Rebex.Net.Servers.FileServer server;

        private readonly ServerSession session;

        private readonly hcpzx fileSystem;

        private readonly FileServerUser user;

        private readonly qihiv host;

        /// <summary>
        /// Copied from the server settings at construction and read by each LoggingDirectory.
        /// </summary>
        private readonly bool showHiddenItems;

        /// <summary>
        /// List when GetItemInfoRequiresListPermission is set, otherwise GetItemInfo; phtmt uses it
        /// for its access check.
        /// </summary>
        private readonly FileSystemOperation getItemInfoOperation;

        public fdvxe(Rebex.Net.Servers.FileServer server, ServerSession session, ibyzc innerFileSystem, string rootPath, FileServerUser user, qihiv host)
        {
            this.server = server;
            this.session = session;
            this.user = user;
            this.host = host;
            this.showHiddenItems = server.Settings.ShowHiddenItems;
            this.getItemInfoOperation = (server.Settings.GetItemInfoRequiresListPermission ? FileSystemOperation.List : FileSystemOperation.GetItemInfo);
            // The hcpzx is built inside the session scope, like every other call into the file
            // system here.
            using (session.okldu())
            {
                this.fileSystem = new hcpzx(rootPath, innerFileSystem);
            }
        }

        /// <summary>
        /// Turns an outcome flag into the word used in every log line.
        /// </summary>
        internal static string vizuo(bool success)
        {
            if (!success)
            {
                return "failure";
            }
            return "success";
        }

        /// <summary>
        /// Resolves the path with jwrsf and asks the server's xocen whether the operation is
        /// allowed. Any exception, from resolving the path or from a custom handler, is logged at
        /// level 40 and treated as a denial. A denial throws usynx.
        /// </summary>
        private void CheckAccess(string path, FileSystemOperation operation, FileServerAction action)
        {
            bool flag;
            try
            {
                hzpug item = this.fileSystem.jwrsf(path);
                flag = this.server.xocen(this.session, this.user, item, operation, action);
            }
            catch (Exception ex)
            {
                this.host.kqmyl((Rebex.LogLevel)40, "Error inside custom event handler: {0}.", new object[]
                {
                    ex
                });
                flag = false;
            }
            if (!flag)
            {
                throw new usynx((awafl)3);
            }
        }

        /// <summary>
        /// Tells the server how many bytes a download moved and whether it finished. Failures are
        /// logged and never thrown, so a close cannot fail because of a report.
        /// </summary>
        private void ReportDownload(string path, long bytes, bool completed)
        {
            try
            {
                hzpug item = this.fileSystem.jwrsf(path);
                this.server.asgrw(this.session, this.user, item, bytes, completed);
            }
            catch (Exception ex)
            {
                this.host.kqmyl((Rebex.LogLevel)40, "Error inside custom event handler: {0}.", new object[]
                {
                    ex
                });
            }
        }

        /// <summary>
        /// Upload counterpart of ReportDownload, with the same error handling.
        /// </summary>
        private void ReportUpload(string path, long bytes, bool completed)
        {
            try
            {
                hzpug item = this.fileSystem.jwrsf(path);
                this.server.nsrut(this.session, this.user, item, bytes, completed);
            }
            catch (Exception ex)
            {
                this.host.kqmyl((Rebex.LogLevel)40, "Error inside custom event handler: {0}.", new object[]
                {
                    ex
                });
            }
        }

        /// <summary>
        /// Checks List permission before opening, then wraps the listing so its entries and its
        /// close are tracked. A denied check means the directory is never opened.
        /// </summary>
        ixoht ibyzc.vtpgt(string path, string mask)
        {
            ixoht result;
            using (this.session.okldu())
            {
                // As in the other operations, success is set only after the inner call, so a
                // denied check or a failing call is logged as failure and the exception reaches
                // the caller.
                bool success = false;
                try
                {
                    this.CheckAccess(path, FileSystemOperation.List, FileServerAction.OpenDirectory);
                    ixoht directory = ((uzzpq)this.fileSystem).vtpgt(path, mask);
                    success = true;
                    result = new fdvxe.LoggingDirectory(this, directory, path);
                }
                finally
                {
                    this.host.kqmyl((Rebex.LogLevel)20, "Opening directory '{0}': {1}.", new object[]
                    {
                        path,
                        fdvxe.vizuo(success)
                    });
                }
            }
            return result;
        }

        void ibyzc.htvrp(string path)
        {
            using (this.session.okldu())
            {
                bool success = false;
                try
                {
                    this.CheckAccess(path, FileSystemOperation.Create, FileServerAction.CreateDirectory);
                    ((uzzpq)this.fileSystem).htvrp(path);
                    success = true;
                }
                finally
                {
                    this.host.kqmyl((Rebex.LogLevel)20, "Creating directory '{0}': {1}.", new object[]
                    {
                        path,
                        fdvxe.vizuo(success)
                    });
                }
            }
        }

        void ibyzc.wahhc(string path)
        {
            using (this.session.okldu())
            {
                bool success = false;
                try
                {
                    this.CheckAccess(path, FileSystemOperation.Delete, FileServerAction.DeleteDirectory);
                    ((uzzpq)this.fileSystem).wahhc(path);
                    success = true;
                }
                finally
                {
                    this.host.kqmyl((Rebex.LogLevel)20, "Removing directory '{0}': {1}.", new object[]
                    {
                        path,
                        vizuo(success)
                    });
                }
            }
        }

        void ibyzc.rrdpu(string path)
        {
            using (this.session.okldu())
            {
                bool success = false;
                try
                {
                    this.CheckAccess(path, FileSystemOperation.Delete, FileServerAction.DeleteFile);
                    ((uzzpq)this.fileSystem).rrdpu(path);
                    success = true;
                }
                finally
                {
                    this.host.kqmyl((Rebex.LogLevel)20, "Deleting file '{0}': {1}.", new object[]
                    {
                        path,
                        fdvxe.vizuo(success)
                    });
                }
            }
        }

        kbkec ibyzc.phtmt(string path)
        {
            kbkec result;
            using (this.session.okldu())
            {
                kbkec info = null;
                bool success = false;
                try
                {
                    this.CheckAccess(path, this.getItemInfoOperation, FileServerAction.GetItemInfo);
                    info = ((uzzpq)this.fileSystem).phtmt(path);
                    success = true;
                }
                finally
                {
                    // A null result is not an error: it is logged as 'not found' and returned to
                    // the caller.
                    string text = (success && info == null) ? "not found" : fdvxe.vizuo(success);
                    this.host.kqmyl((Rebex.LogLevel)20, "Getting item info on '{0}': {1}.", new object[]
                    {
                        path,
                        text
                    });
                }
                result = info;
            }
            return result;
        }

        void ibyzc.jeivi(string path, kbkec info)
        {
            using (this.session.okldu())
            {
                this.CheckAccess(path, FileSystemOperation.Write, FileServerAction.SetItemInfo);
                bool success = false;
                try
                {
                    ((uzzpq)this.fileSystem).jeivi(path, info);
                    success = true;
                }
                finally
                {
                    this.host.kqmyl((Rebex.LogLevel)20, "Setting item info on '{0}': {1}.", new object[]
                    {
                        path,
                        fdvxe.vizuo(success)
                    });
                }
            }
        }

        void ibyzc.jabeu(string sourcePath, string targetPath)
        {
            using (this.session.okldu())
            {
                bool success = false;
                try
                {
                    // The target is checked first for Write and Create, then the source for Read,
                    // and either refusal stops the copy before it starts.
                    this.CheckAccess(targetPath, FileSystemOperation.Write | FileSystemOperation.Create, FileServerAction.OpenFile);
                    this.CheckAccess(sourcePath, FileSystemOperation.Read, FileServerAction.OpenFile);
                    ((uzzpq)this.fileSystem).jabeu(sourcePath, targetPath);
                    success = true;
                }
                finally
                {
                    this.host.kqmyl((Rebex.LogLevel)20, "Copying '{0}' to '{1}': {2}.", new object[]
                    {
                        sourcePath,
                        targetPath,
                        fdvxe.vizuo(success)
                    });
                }
            }
        }

        void ibyzc.ldphr(string oldPath, string newPath)
        {
            using (this.session.okldu())
            {
                bool flag = false;
                try
                {
                    // When byths is false, the rename runs without access checks. Otherwise the
                    // item type decides. A directory needs Create on the new path and Delete on
                    // the old one. Anything else, including a missing item where info is null,
                    // needs Write|Create on the new path and Read|Delete on the old one.
                    if (this.server.byths)
                    {
                        kbkec info = ((uzzpq)this.fileSystem).phtmt(oldPath);
                        if (info != null && info.dpqsx == ItemType.Directory)
                        {
                            this.CheckAccess(newPath, FileSystemOperation.Create, FileServerAction.CreateDirectory);
                            this.CheckAccess(oldPath, FileSystemOperation.Delete, FileServerAction.DeleteDirectory);
                        }
                        else
                        {
                            this.CheckAccess(newPath, FileSystemOperation.Write | FileSystemOperation.Create, FileServerAction.OpenFile);
                            this.CheckAccess(oldPath, FileSystemOperation.Read | FileSystemOperation.Delete, FileServerAction.DeleteFile);
                        }
                    }
                    ((uzzpq)this.fileSystem).ldphr(oldPath, newPath);
                    flag = true;
                }
                finally
                {
                    this.host.kqmyl((Rebex.LogLevel)20, "Renaming '{0}' to '{1}': {2}.", new object[]
                    {
                        oldPath,
                        newPath,
                        fdvxe.vizuo(flag)
                    });
                }
            }
        }

        /// <summary>
        /// Passed straight through, without the session scope, checks or logging.
        /// </summary>
        gzbbo ibyzc.ahdhk()
        {
            return ((uzzpq)this.fileSystem).ahdhk();
        }

        /// <summary>
        /// Every call into the wrapped file system from the nested wrappers runs under this
        /// disposable scope.
        /// </summary>
        private IDisposable EnterSession()
        {
            return this.session.okldu();
        }

        private void Log(Rebex.LogLevel level, string format, params object[] args)
        {
            this.host.kqmyl(level, format, args);
        }
    }
}
