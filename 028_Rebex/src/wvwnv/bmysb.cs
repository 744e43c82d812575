/*
 * Wraps a virtual file system for one server session and user. Most calls are authorized through
 * the server, logged with their outcome, and run inside the disposable scope returned by
 * session.endlc(). Each such gtqyn method opens that scope, runs CheckPermission on the affected
 * path, forwards the call to the eldkd built in the constructor, and logs 'success' or 'failure'
 * from a finally block. Opened directories come back wrapped in LoggingDirectory, which filters
 * and counts items. LoggingFile tallies bytes read and written and, on close, reports the transfer
 * to the server as a download, an upload or both.
 */
using System;
using System.IO;
using Rebex.Net.Servers;
using Rebex.Net.Servers.Core;
using Rebex.IO;

namespace wvwnv {
    /// <summary>
    /// Implements gtqyn by delegating to an eldkd. Permission checks and transfer reports go to the
    /// FileServer passed in, and log lines go to the zruuv logger.
    /// </summary>
    internal class bmysb : gtqyn {
        private readonly Rebex.Net.Servers.FileServer server;
        private readonly Rebex.Net.Servers.ServerSession session;
        private readonly eldkd fileSystem;
        private readonly Rebex.Net.Servers.FileServerUser user;
        private readonly zruuv logger;
        private readonly bool showHiddenItems;
        /// <summary>
        /// Operation passed to CheckPermission by wmbxv. It is fixed at construction from a server
        /// setting, so later changes to that setting do not affect this instance.
        /// </summary>
        private readonly Rebex.Net.Servers.FileSystemOperation getItemInfoOperation;
        
        public bmysb(Rebex.Net.Servers.FileServer server, Rebex.Net.Servers.ServerSession session, gtqyn inner, string path, Rebex.Net.Servers.FileServerUser user, zruuv logger) {
            this.server = server;
            this.session = session;
            this.user = user;
            this.logger = logger;
            // This copy is read once; LoggingDirectory consults it, so listings through this
            // instance keep the behaviour that was in force when it was created.
            this.showHiddenItems = server.Settings.ShowHiddenItems;
            this.getItemInfoOperation = (Rebex.Net.Servers.FileSystemOperation)(server.Settings.GetItemInfoRequiresListPermission ? 16 : 1);
            // The eldkd is built inside the same session.endlc() scope that every checked
            // operation below takes.
            using (this.session.endlc()) {
                this.fileSystem = new eldkd(path, inner);
            }
        }
        
        /// <summary>
        /// Maps an outcome flag to the word used in every log line: false gives 'failure', true
        /// gives 'success'. It is internal static so the nested wrappers can share it.
        /// </summary>
        internal static string wkgsl(bool success) {
            if (!success) {
                return "failure";
            }
            return "success";
        }
        
        /// <summary>
        /// Resolves path to a node through the eldkd and asks the server (rwztt) whether this user
        /// may perform operation as action. Any exception, whether from resolving the path or from
        /// the server's handler, is logged at level 40 and counted as a denial. A denial throws
        /// iefxd with ebqtu.qthga before the file system is touched. Most callers invoke this
        /// inside their try, so their finally still logs 'failure'.
        /// </summary>
        private void CheckPermission(string path, Rebex.Net.Servers.FileSystemOperation operation, Rebex.Net.Servers.FileServerAction action) {
            bool allowed;
            try {
                ojaab node = this.fileSystem.coyid(path);
                allowed = this.server.rwztt(this.session, this.user, node, operation, action);
            }
            catch (System.Exception ex) {
                this.logger.nbbib((Rebex.LogLevel)40, "Error inside custom event handler: {0}.", new object[] {
                            ex});
                allowed = false;
            }
            if (!allowed) {
                throw new iefxd(ebqtu.qthga);
            }
        }
        
        /// <summary>
        /// Tells the server (veoht) how many bytes were read from path and whether the transfer
        /// completed. Exceptions are logged and swallowed so that a failing handler cannot break
        /// closing the file.
        /// </summary>
        private void ReportDownload(string path, long bytes, bool success) {
            try {
                ojaab node = this.fileSystem.coyid(path);
                this.server.veoht(this.session, this.user, node, bytes, success);
            }
            catch (System.Exception ex) {
                this.logger.nbbib((Rebex.LogLevel)40, "Error inside custom event handler: {0}.", new object[] {
                            ex});
            }
        }
        
        /// <summary>
        /// Upload counterpart of ReportDownload, reporting through whwcx. Handler exceptions are
        /// likewise logged and swallowed.
        /// </summary>
        private void ReportUpload(string path, long bytes, bool success) {
            try {
                ojaab node = this.fileSystem.coyid(path);
                this.server.whwcx(this.session, this.user, node, bytes, success);
            }
            catch (System.Exception ex) {
                this.logger.nbbib((Rebex.LogLevel)40, "Error inside custom event handler: {0}.", new object[] {
                            ex});
            }
        }
        
        /// <summary>
        /// Authorizes listing path, opens it in the eldkd with filter, and returns the result
        /// wrapped in LoggingDirectory so that enumeration and closing are logged too. The finally
        /// runs after the return value is built, so it logs 'success' for a returned directory. If
        /// the check or the open throws, it logs 'failure' and the exception still propagates.
        /// </summary>
        tkwpt gtqyn.ivcdg(string path, string filter) {
            bool success;
            tkwpt directory;
            using (this.session.endlc()) {
                success = false;
                try {
                    this.CheckPermission(path, Rebex.Net.Servers.FileSystemOperation.List, Rebex.Net.Servers.FileServerAction.OpenDirectory);
                    directory = ((jgxkz)(this.fileSystem)).ivcdg(path, filter);
                    success = true;
                    return new LoggingDirectory(this, directory, path);
                }
                finally {
                    this.logger.nbbib((Rebex.LogLevel)20, "Opening directory \'{0}\': {1}.", new object[] {
                                path,
                                wkgsl(success)});
                }
            }
        }
        
        /// <summary>
        /// Follows the common pattern: open the session scope, check Create for CreateDirectory on
        /// path, forward to the eldkd, and log the outcome in finally.
        /// </summary>
        void gtqyn.jgylx(string path) {
            bool success;
            using (this.session.endlc()) {
                success = false;
                try {
                    this.CheckPermission(path, Rebex.Net.Servers.FileSystemOperation.Create, Rebex.Net.Servers.FileServerAction.CreateDirectory);
                    ((jgxkz)(this.fileSystem)).jgylx(path);
                    success = true;
                }
                finally {
                    this.logger.nbbib((Rebex.LogLevel)20, "Creating directory \'{0}\': {1}.", new object[] {
                                path,
                                wkgsl(success)});
                }
            }
        }
        
        /// <summary>
        /// Same pattern as jgylx, checking Delete for DeleteDirectory.
        /// </summary>
        void gtqyn.ynjdj(string path) {
            bool success;
            using (this.session.endlc()) {
                success = false;
                try {
                    this.CheckPermission(path, Rebex.Net.Servers.FileSystemOperation.Delete, Rebex.Net.Servers.FileServerAction.DeleteDirectory);
                    ((jgxkz)(this.fileSystem)).ynjdj(path);
                    success = true;
                }
                finally {
                    this.logger.nbbib((Rebex.LogLevel)20, "Removing directory \'{0}\': {1}.", new object[] {
                                path,
                                wkgsl(success)});
                }
            }
        }
        
        /// <summary>
        /// Same pattern, checking Delete for DeleteFile.
        /// </summary>
        void gtqyn.vdhln(string path) {
            bool success;
            using (this.session.endlc()) {
                success = false;
                try {
                    this.CheckPermission(path, Rebex.Net.Servers.FileSystemOperation.Delete, Rebex.Net.Servers.FileServerAction.DeleteFile);
                    ((jgxkz)(this.fileSystem)).vdhln(path);
                    success = true;
                }
                finally {
                    this.logger.nbbib((Rebex.LogLevel)20, "Deleting file \'{0}\': {1}.", new object[] {
                                path,
                                wkgsl(success)});
                }
            }
        }
        
        /// <summary>
        /// Authorizes with the operation chosen in the constructor and returns the eldkd's item
        /// info. A null result is not an error: null goes back to the caller. A thrown exception
        /// logs 'failure' and propagates.
        /// </summary>
        ifuyx gtqyn.wmbxv(string path) {
            ifuyx info;
            bool success;
            using (this.session.endlc()) {
                info = null;
                success = false;
                try {
                    this.CheckPermission(path, this.getItemInfoOperation, Rebex.Net.Servers.FileServerAction.GetItemInfo);
                    info = ((jgxkz)(this.fileSystem)).wmbxv(path);
                    success = true;
                }
                finally {
                    // Example: success with info null logs 'not found'; success with info logs
                    // 'success'; an exception from the check or the lookup leaves success false
                    // and logs 'failure'.
                    System.String result = ((success && (info == null)) ? "not found" : wkgsl(success));
                    this.logger.nbbib((Rebex.LogLevel)20, "Getting item info on \'{0}\': {1}.", new object[] {
                                path,
                                result});
                }
                return info;
            }
        }
        
        void gtqyn.sgdvp(string path, ifuyx info) {
            bool success;
            using (this.session.endlc()) {
                // Unlike the other operations, the permission check runs before the try. A denial
                // therefore propagates without any 'Setting item info' log line.
                this.CheckPermission(path, Rebex.Net.Servers.FileSystemOperation.Write, Rebex.Net.Servers.FileServerAction.SetItemInfo);
                success = false;
                try {
                    ((jgxkz)(this.fileSystem)).sgdvp(path, info);
                    success = true;
                }
                finally {
                    this.logger.nbbib((Rebex.LogLevel)20, "Setting item info on \'{0}\': {1}.", new object[] {
                                path,
                                wkgsl(success)});
                }
            }
        }
        
        void gtqyn.gikkw(string sourcePath, string targetPath) {
            bool success;
            using (this.session.endlc()) {
                success = false;
                try {
                    // The target is checked (Write | Create) before the source (Read). Both must
                    // pass, and the first denial throws before anything is copied.
                    this.CheckPermission(targetPath, Rebex.Net.Servers.FileSystemOperation.Write | Rebex.Net.Servers.FileSystemOperation.Create, Rebex.Net.Servers.FileServerAction.OpenFile);
                    this.CheckPermission(sourcePath, Rebex.Net.Servers.FileSystemOperation.Read, Rebex.Net.Servers.FileServerAction.OpenFile);
                    ((jgxkz)(this.fileSystem)).gikkw(sourcePath, targetPath);
                    success = true;
                }
                finally {
                    this.logger.nbbib((Rebex.LogLevel)20, "Copying \'{0}\' to \'{1}\': {2}.", new object[] {
                                sourcePath,
                                targetPath,
                                wkgsl(success)});
                }
            }
        }
        
        /// <summary>
        /// Renames oldPath to newPath. Permissions are checked only when server.pkhfr is true;
        /// otherwise the rename is forwarded unchecked, though it is still logged.
        /// </summary>
        void gtqyn.mezvg(string oldPath, string newPath) {
            bool success;
            ifuyx info;
            using (this.session.endlc()) {
                success = false;
                try {
                    if (this.server.pkhfr) {
                        // Looks up oldPath directly in the eldkd, bypassing the checked and logged
                        // wmbxv, only to choose which permissions apply.
                        info = ((jgxkz)(this.fileSystem)).wmbxv(oldPath);
                        // An owkud of 1 selects the directory checks: create newPath, delete
                        // oldPath. Any other value, or a missing oldPath (info null), takes the
                        // file branch: open newPath for Write | Create, then delete oldPath with
                        // Read | Delete. In both branches newPath is checked first.
                        if ((info != null) && (((int)(info.owkud) == 1))) {
                            this.CheckPermission(newPath, Rebex.Net.Servers.FileSystemOperation.Create, Rebex.Net.Servers.FileServerAction.CreateDirectory);
                            this.CheckPermission(oldPath, Rebex.Net.Servers.FileSystemOperation.Delete, Rebex.Net.Servers.FileServerAction.DeleteDirectory);
                        }
                        else {
                            this.CheckPermission(newPath, Rebex.Net.Servers.FileSystemOperation.Write | Rebex.Net.Servers.FileSystemOperation.Create, Rebex.Net.Servers.FileServerAction.OpenFile);
                            this.CheckPermission(oldPath, Rebex.Net.Servers.FileSystemOperation.Read | Rebex.Net.Servers.FileSystemOperation.Delete, Rebex.Net.Servers.FileServerAction.DeleteFile);
                        }
                    }
                    ((jgxkz)(this.fileSystem)).mezvg(oldPath, newPath);
                    success = true;
                }
                finally {
                    this.logger.nbbib((Rebex.LogLevel)20, "Renaming \'{0}\' to \'{1}\': {2}.", new object[] {
                                oldPath,
                                newPath,
                                wkgsl(success)});
                }
            }
        }
        
        /// <summary>
        /// Forwarded directly, without the session scope, a permission check or a log entry.
        /// </summary>
        fkxil gtqyn.pdgwf() {
            return ((jgxkz)(this.fileSystem)).pdgwf();
        }
        
        /// <summary>
        /// Lets the nested wrappers take the same session scope as the outer operations.
        /// </summary>
        private System.IDisposable Lock() {
            return this.session.endlc();
        }
        
        /// <summary>
        /// Lets the nested wrappers write through the owner's logger.
        /// </summary>
        private void Log(Rebex.LogLevel level, string format, params object[] args) {
            this.logger.nbbib(level, format, args);
        }
        /// <summary>
        /// Wraps an opened file. Reads, writes and seeks are forwarded inside the owner's session
        /// scope while bytes are tallied, so that closing can report the transfer.
        /// </summary>
        private class LoggingFile : nyvrd, vtffz {
            private bmysb owner;
            private readonly nyvrd inner;
            private readonly string path;
            private long bytesWritten;
            /// <summary>
            /// Nullable so that 'never read' is distinct from 'read zero bytes'. It gains a value
            /// on the first read call, even one returning 0, and that alone triggers a download
            /// report on close.
            /// </summary>
            private System.Nullable<long> bytesRead;
            /// <summary>
            /// Forces an upload report on close even when nothing was written, for example an empty
            /// uploaded file.
            /// </summary>
            private readonly bool isUpload;
            
            public nyvrd amffu {
                get {
                    return this.inner;
                }
            }
            
            public string lpapi {
                get {
                    return this.path;
                }
            }
            
            public LoggingFile(bmysb owner, nyvrd inner, string path, bool isUpload) {
                this.owner = owner;
                this.inner = inner;
                this.path = path;
                this.isUpload = isUpload;
            }
            
            public int qqbjt(byte[] buffer, int offset, int count) {
                int result;
                using (this.owner.Lock()) {
                    // count is reassigned to the number of bytes the inner file actually returned,
                    // so the tally adds real bytes rather than the requested size. Example: reads
                    // returning 4096 and then 0 leave bytesRead at 4096.
                    count = this.inner.qqbjt(buffer, offset, count);
                    this.bytesRead = new System.Nullable<long>(this.bytesRead.GetValueOrDefault() + count);
                    result = count;
                }
                return result;
            }
            
            public void nzlsg(byte[] buffer, int offset, int count) {
                using (this.owner.Lock()) {
                    this.inner.nzlsg(buffer, offset, count);
                    // Adds the requested count only after the inner write returns, so a throwing
                    // write adds nothing.
                    this.bytesWritten += count;
                }
            }
            
            public long yjxdz(qjmjy origin, long offset) {
                long result;
                using (this.owner.Lock()) {
                    result = this.inner.yjxdz(origin, offset);
                }
                return result;
            }
            
            public void qlhpw(ifuyx info) {
                bool success;
                using (this.owner.Lock()) {
                    success = false;
                    try {
                        ((vtffz)(this.inner)).qlhpw(info);
                        success = true;
                    }
                    finally {
                        this.owner.Log((Rebex.LogLevel)20, "Setting item info on \'{0}\': {1}.", new object[] {
                                    this.path,
                                    bmysb.wkgsl(success)});
                    }
                }
            }
            
            /// <summary>
            /// Closes the inner file in the session scope, logs the result, then reports transfers.
            /// Their completion flag comes from !aborted, not from the close result. If the inner
            /// close throws, the finally still logs 'failure', but the exception skips both
            /// reports.
            /// </summary>
            public void mxnmj(bool aborted) {
                bool success = false;
                try {
                    using (this.owner.Lock()) {
                        ((vtffz)(this.inner)).mxnmj(aborted);
                    }
                    success = true;
                }
                finally {
                    this.owner.Log((Rebex.LogLevel)20, "Closing file \'{0}\': {1}.", new object[] {
                                this.path,
                                bmysb.wkgsl(success)});
                }
                // Example: a file that was both read and written and closed with aborted false
                // yields one download report and one upload report, each marked complete.
                if (this.bytesRead.HasValue) {
                    this.owner.ReportDownload(this.path, this.bytesRead.Value, !aborted);
                }
                if ((this.isUpload || (this.bytesWritten > 0))) {
                    this.owner.ReportUpload(this.path, this.bytesWritten, !aborted);
                }
            }
            
            /// <summary>
            /// Forwarded without taking the session scope.
            /// </summary>
            public void ivvbz() {
                this.inner.ivvbz();
            }
        }
        
        /// <summary>
        /// Wraps an opened directory so that enumeration is filtered and counted, and closing is
        /// logged together with the count.
        /// </summary>
        private class LoggingDirectory : tkwpt, vtffz {
            private readonly bmysb owner;
            private readonly tkwpt inner;
            private readonly string path;
            /// <summary>
            /// Counts every item the inner directory returned, including those that mjncb filters
            /// out.
            /// </summary>
            private int itemCount;
            
            public string zqzmj {
                get {
                    return this.path;
                }
            }
            
            public LoggingDirectory(bmysb owner, tkwpt inner, string path) {
                this.owner = owner;
                this.inner = inner;
                this.path = path;
            }
            
            public void qlhpw(ifuyx info) {
                bool success;
                using (this.owner.Lock()) {
                    success = false;
                    try {
                        ((vtffz)(this.inner)).qlhpw(info);
                        success = true;
                    }
                    finally {
                        this.owner.Log((Rebex.LogLevel)20, "Setting item info on \'{0}\': {1}.", new object[] {
                                    this.path,
                                    bmysb.wkgsl(success)});
                    }
                }
            }
            
            /// <summary>
            /// Returns the next item to show, or null at the end. When showHiddenItems was false at
            /// construction, items whose dkcgy has the bit value 2 set are skipped by looping to
            /// the next item. Example: the inner directory yields A, B (bit set), C, then null;
            /// callers get A, C, null, and itemCount ends at 3.
            /// </summary>
            public ifuyx mjncb() {
                bool showHidden = this.owner.showHiddenItems;
                ifuyx item;
                using (this.owner.Lock()) {
                    do {
                        item = this.inner.mjncb();
                        if (item == null) {
                            return null;
                        }
                        this.itemCount += 1;
                    } 
                    while (!showHidden && (((((int)(item.dkcgy)) & 2) != 0)));
                    return item;
                }
            }
            
            public void mxnmj(bool aborted) {
                bool success = false;
                try {
                    using (this.owner.Lock()) {
                        ((vtffz)(this.inner)).mxnmj(aborted);
                    }
                    success = true;
                }
                finally {
                    // The count is pluralized: exactly 1 gives '1 item', while any other count,
                    // such as 0 or 3, gives 'items'.
                    this.owner.Log((Rebex.LogLevel)20, "Closing directory \'{0}\': {1} ({2} item{3} enumerated).", new object[] {
                                this.path,
                                bmysb.wkgsl(success),
                                this.itemCount,
                                ((this.itemCount == 1) ? "" : "s")});
                }
            }
        }
    }
}
