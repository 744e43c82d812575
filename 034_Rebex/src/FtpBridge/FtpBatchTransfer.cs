/*
 * Connects a generic batch-transfer engine to an Ftp client: each remote step (listing, upload,
 * download, delete, directory creation, date restore) is forwarded to _ftp. Protocol-level
 * FtpException failures become per-item BatchItemException, and other statuses are rethrown
 * unchanged. Most calls set _ftp._disableWorkingDirectoryControl to true for their duration and
 * clear it in a finally block. The remote working directory is fetched once, cached, and used to
 * resolve relative paths. Directory listings change into the target directory and then return to
 * it. Progress, problem and traversal notifications are raised on _ftp only when its matching
 * handler flag is set.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using Rebex;
using Rebex.IO;
using Rebex.Net;
using Options;

namespace FtpBridge
{
    internal class FtpBatchTransfer : BatchTransferBase
    {
        private Ftp _ftp;
        private object _userState;
        /// <summary>
        /// Null until EnsureRemoteWorkingDirectory succeeds. After that it is both the base for
        /// relative paths and the directory ProcessRemoteDirectory returns to.
        /// </summary>
        private string _remoteWorkingDirectory;
        private bool _useLegacyPaths;
        /// <summary>
        /// Static, so it is shared by all instances; the InvalidRemoteFileNameChars getter fills it
        /// on first use.
        /// </summary>
        private static char[] _invalidRemoteFileNameChars;

        public FtpBatchTransfer(Ftp ftp, object userState)
        {
            _ftp = ftp;
            _userState = userState;
            // The setting is copied once at construction, so later changes to
            // _ftp.Settings.UseLegacyPaths do not affect this instance.
            _useLegacyPaths = _ftp.Settings.UseLegacyPaths;
        }

        public void StartTransfer(TransferAction action, ItemSpec localItemSpec,
            string remotePath, TransferMethod method, MoveMode moveMode,
            LinkProcessingMode linkProcessingMode, ActionOnExistingFiles actionOnExistingFiles)
        {
            Transfer(action, new TransferSource(localItemSpec), remotePath, method, moveMode, linkProcessingMode, actionOnExistingFiles, null);
        }

        /// <summary>
        /// Runs a Listing pass through the engine and collects the gathered remote items. The items
        /// are copied from _transferItems last to first, so the returned collection is in reverse
        /// of the gathering order.
        /// </summary>
        public FtpItemCollection ListItems(ItemSpec remoteItemSpec, LinkProcessingMode linkProcessingMode)
        {
            Transfer(TransferAction.Listing, new TransferSource(remoteItemSpec), null,
                TransferMethod.Copy, MoveMode.All, linkProcessingMode, ActionOnExistingFiles.ThrowException, null);
            var items = new FtpItemCollection();
            for (var i = _transferItems.Count - 1; i >= 0; i--)
            {
                var item = _transferItems[i]._remoteInfo._info as FtpItem;
                items.Add(item);
            }
            return items;
        }

        protected override void OnStarting()
        {
            base.OnStarting();
            // Caches the working directory before the batch starts, so path resolution during the
            // batch does not need to query it.
            EnsureRemoteWorkingDirectory();
        }

        protected override string GetRemoteFullPath(string path)
        {
            // Legacy mode resolves the path without the server working directory and never queries
            // it.
            if (UseLegacyPaths)
                return RemotePathTools.GetLegacyFullPath(path, RemoteDirectorySeparators, true, true);
            EnsureRemoteWorkingDirectory();
            return RemotePathTools.GetFullPath(path, _remoteWorkingDirectory, RemoteDirectorySeparators, true, false);
        }

        /// <summary>
        /// Runs the server query only while _remoteWorkingDirectory is null; once it has a value,
        /// later calls return immediately. A null or empty reply is treated as a protocol
        /// violation.
        /// </summary>
        private void EnsureRemoteWorkingDirectory()
        {
            if (_remoteWorkingDirectory != null)
                return;

            try
            {
                _ftp._disableWorkingDirectoryControl = true;
                _remoteWorkingDirectory = _ftp.GetCurrentDirectory();
                if (string.IsNullOrEmpty(_remoteWorkingDirectory))
                    throw new FtpException("Unable to determine current directory.", FtpExceptionStatus.ServerProtocolViolation);
            }
            finally
            {
                _ftp._disableWorkingDirectoryControl = false;
            }
        }

        protected override bool UseLegacyPaths
        {
            get { return _useLegacyPaths; }
        }

        protected override bool CanResolveLinks
        {
            get
            {
                return true;
            }
        }

        protected override ItemDateTimes RestoreDateTime
        {
            get
            {
                return _ftp.Settings.RestoreDateTime;
            }
        }

        protected override void RestoreRemoteFileDates(string targetPath, TransferItemInfo source)
        {
            // Returns without doing anything unless LastWriteTime is among the configured
            // RestoreDateTime flags and the source actually has a last write time.
            if ((_ftp.Settings.RestoreDateTime & ItemDateTimes.LastWriteTime) == 0)
                return;

            if (!source.LastWriteTime.HasValue)
                return;

            try
            {
                _ftp._disableWorkingDirectoryControl = true;
                _ftp.SetFileDateTime(targetPath, source.LastWriteTime.Value);
            }
            catch (FtpException ex)
            {
                // Only ProtocolError (the server refused the command) is turned into a per-item
                // error carrying the target path; connection-level failures propagate and end the
                // batch.
                if (ex.Status != FtpExceptionStatus.ProtocolError)
                    throw;
                var msg = string.Format(Culture, "Cannot restore last write time of the file ('{0}').", targetPath);
                throw new BatchItemException(msg, ex);
            }
            finally
            {
                _ftp._disableWorkingDirectoryControl = false;
            }
        }

        protected override void CheckAborted()
        {
            _ftp.ThrowIfAborted();
        }

        /// <summary>
        /// Gives an abort exception only when the inner exception is an FtpException with
        /// OperationAborted status, re-wrapped as a new FtpException; for every other case,
        /// including a null ex, it returns null.
        /// </summary>
        protected override Exception GetAbortException(Exception ex)
        {
            if (ex == null)
                return null;
            var ftpException = ex.InnerException as FtpException;
            return ftpException != null && ftpException.Status == FtpExceptionStatus.OperationAborted ?
                new FtpException(ftpException) : null;
        }

        protected override TransferItemInfo ResolveLink(string remotePath, bool failIfNotFound, TransferItemInfo expectedRemoteItem)
        {
            // failIfNotFound is passed as GetRemote's forceUseList argument. GetRemoteItem below
            // always passes false.
            return GetRemote(remotePath, expectedRemoteItem, failIfNotFound);
        }

        protected override TransferItemInfo GetRemoteItem(string remotePath, TransferItemInfo expectedRemoteItem)
        {
            return GetRemote(remotePath, expectedRemoteItem, false);
        }

        private TransferItemInfo GetRemote(string remotePath, TransferItemInfo expectedRemoteItem, bool forceUseList)
        {
            try
            {
                // Trailing separators are trimmed before the lookup, for example "/pub/dir/"
                // becomes "/pub/dir". If trimming leaves nothing, as with "/", the original string
                // is used so the root is still queried.
                var path = remotePath.TrimEnd(RemoteDirectorySeparators);
                if (path.Length == 0)
                    path = remotePath;
                var item = _ftp.GetItemInfo(path, forceUseList, true);
                // A null lookup result means the item does not exist and is passed on as null, not
                // thrown.
                if (item == null)
                    return null;
                var itemName = ResolveRemoteName(expectedRemoteItem, item.Name);
                // The untrimmed remotePath is stored on the item, not the trimmed lookup path.
                item.SetPaths(remotePath, itemName);
                return new TransferItemInfo(item, itemName, remotePath);
            }
            catch (FtpException ex)
            {
                if (ex.Status == FtpExceptionStatus.ProtocolError)
                    throw new BatchItemException(ex);
                throw;
            }
        }

        /// <summary>
        /// Lists one remote directory for the traversal and returns the number of entries listed.
        /// The special value "." lists the current directory without changing into it. Any other
        /// directory is entered with ChangeDirectory, listed, and left by changing back to the
        /// cached _remoteWorkingDirectory.
        /// </summary>
        protected override int ProcessRemoteDirectory(TraversalInfo traversalInfo, bool addNewInfos)
        {
            var directoryChanged = false;

            FtpItemCollection items;
            try
            {
                _ftp._disableWorkingDirectoryControl = true;
                if (traversalInfo._remoteWorkingDirectory == ".")
                {
                    items = _ftp.GetList(null, _info);
                }
                else
                {
                    _ftp.ChangeDirectory(traversalInfo._remoteWorkingDirectory);
                    // directoryChanged is true only between entering the directory and finishing
                    // the listing. A protocol error in that window makes the catch block change
                    // back first, so later relative operations do not run in the wrong directory.
                    directoryChanged = true;

                    items = _ftp.GetList(null, _info);
                    // Cleared before the return ChangeDirectory, so a failure while changing back
                    // is not retried in the catch block.
                    directoryChanged = false;

                    _ftp.ChangeDirectory(_remoteWorkingDirectory);
                }
            }
            catch (FtpException ex)
            {
                if (ex.Status == FtpExceptionStatus.ProtocolError)
                {
                    if (directoryChanged)
                        _ftp.ChangeDirectory(_remoteWorkingDirectory);
                    var msg = string.Format(Culture, "Error when retrieving items from a remote directory ('{0}'). {1}",
                        traversalInfo._remoteWorkingDirectory, ex.Message);
                    throw new BatchItemException(msg, ex);
                }
                throw;
            }
            finally
            {
                _ftp._disableWorkingDirectoryControl = false;
            }

            if (addNewInfos)
            {
                for (var i = 0; i < items.Count; i++)
                {
                    var item = items[i];
                    string path;
                    string name;
                    ResolveRemotePathAndName(traversalInfo._remoteWorkingDirectory, item.Name, out path, out name);
                    // Non-file entries (directories and others) are always queued so the traversal
                    // can descend into them. Files are queued only when their path matches the
                    // source file set in relative mode.
                    if (!item.IsFile || traversalInfo._source.Match(path, _sourceDirectorySeparators, FileSetMatchMode.Relative))
                    {
                        item.SetPaths(path, name);
                        AddNewTraversalInfo(traversalInfo, new TransferItemInfo(item, name, path));
                    }
                }
            }

            // Counts every listed entry, including ones filtered out above or skipped when
            // addNewInfos is false.
            return items.Count;
        }

        protected override char ServerDirectorySeparatorChar
        {
            // '/' is the primary separator and '\\' is accepted as the alternate.
            get { return '/'; }
        }

        protected override char ServerAltDirectorySeparatorChar
        {
            get { return '\\'; }
        }

        protected override char[] InvalidRemoteFileNameChars
        {
            get
            {
                // Built on first use: Ftp.InvalidPathChars followed by * ? : / \. For example, if
                // InvalidPathChars has 3 entries, the array has 8, with those five characters at
                // indices 3–7.
                if (_invalidRemoteFileNameChars == null)
                {
                    var l = Ftp.InvalidPathChars.Length;
                    _invalidRemoteFileNameChars = new char[l + 5];
                    Array.Copy(Ftp.InvalidPathChars, 0, _invalidRemoteFileNameChars, 0, l);
                    _invalidRemoteFileNameChars[l] = '*';
                    _invalidRemoteFileNameChars[l + 1] = '?';
                    _invalidRemoteFileNameChars[l + 2] = ':';
                    _invalidRemoteFileNameChars[l + 3] = '/';
                    _invalidRemoteFileNameChars[l + 4] = '\\';
                }
                return _invalidRemoteFileNameChars;
            }
        }

        protected override bool IsInnerObjectUsable()
        {
            // The engine treats the client as usable only while _ftp reports a logged-in session.
            return _ftp._loggedIn;
        }

        protected override Exception CreateException(string message, Exception ex)
        {
            var ftpException = ex as FtpException;
            if (ftpException != null)
                return new FtpException(message, ftpException, FtpExceptionStatus.OperationFailure,
                    ftpException.Transferred);
            return new FtpException(message, ex, FtpExceptionStatus.OperationFailure);
        }

        protected override Exception CreateBatchException(string message, Exception ex, TransferProblemType type)
        {
            var ftpException = ex as FtpException;
            // Both branches attach the current transferred and skipped file counters from _info to
            // the batch exception.
            if (ftpException != null)
                return new FtpBatchTransferException(message, ftpException, type, _info._fileTransferred, _info._fileSkipped);
            return new FtpBatchTransferException(message, ex, type, _info._fileTransferred, _info._fileSkipped);
        }

        protected override void CreateRemoteDirectory(string remotePath)
        {
            try
            {
                _ftp.CreateDirectoryCore(remotePath);
            }
            catch (FtpException ex)
            {
                if (ex.Status == FtpExceptionStatus.ProtocolError)
                {
                    var msg = string.Format(Culture, "Cannot create remote directory ('{0}'). {1}", remotePath, ex.Message);
                    throw new BatchItemException(msg, ex);
                }
                throw;
            }
        }

        protected override long PutFile(TransferItemInfo localItem, TransferItemInfo remoteItem, string localPath, string remotePath, bool overwrite)
        {
            // Delegates with both offsets set to 0, so the file is sent from its beginning.
            return PutFile(localItem, remoteItem, localPath, remotePath, 0, 0);
        }

        protected override long PutFile(TransferItemInfo localItem, TransferItemInfo remoteItem, string localPath, string remotePath, long localOffset,
            long remoteOffset)
        {
            try
            {
                _ftp._disableWorkingDirectoryControl = true;
                // Uploads with STOR; the remote offset comes before the local offset in this call.
                // Returns the number of bytes transferred.
                return _ftp.DoTransfer("STOR", remotePath, localPath, remoteOffset, localOffset, -1, _info)
                    .Transferred;
            }
            catch (IOException ex)
            {
                var msg = string.Format(Culture, "Cannot read file ('{0}'). {1}", localPath, ex.Message);
                throw new BatchItemException(msg, ex);
            }
            catch (FtpException ex)
            {
                // For transfers, OperationFailure is also treated as a per-item error, unlike the
                // other remote operations here, which do this only for ProtocolError.
                if (ex.Status == FtpExceptionStatus.ProtocolError || ex.Status == FtpExceptionStatus.OperationFailure)
                {
                    var msg = string.Format(Culture, "Cannot upload file ('{0}'). {1}", localPath, ex.Message);
                    throw new BatchItemException(msg, ex);
                }
                throw;
            }
            finally
            {
                _ftp._disableWorkingDirectoryControl = false;
            }
        }

        protected override long GetFile(TransferItemInfo remoteItem, TransferItemInfo localItem, string remotePath, string localPath, bool overwrite)
        {
            // Delegates with both offsets set to 0, so the download starts at the beginning of
            // both files.
            return GetFile(remoteItem, localItem, remotePath, localPath, 0, 0);
        }

        protected override long GetFile(TransferItemInfo remoteItem, TransferItemInfo localItem, string remotePath, string localPath, long remoteOffset,
            long localOffset)
        {
            try
            {
                _ftp._disableWorkingDirectoryControl = true;
                // Returns the byte count reported by DoDownload.
                return _ftp.DoDownload(remotePath, localPath, remoteOffset, localOffset, _info);
            }
            catch (IOException ex)
            {
                var msg = string.Format(Culture, "Cannot write file ('{0}'). {1}", localPath, ex.Message);
                throw new BatchItemException(msg, ex);
            }
            catch (FtpException ex)
            {
                if (ex.Status == FtpExceptionStatus.ProtocolError || ex.Status == FtpExceptionStatus.OperationFailure)
                {
                    var msg = string.Format(Culture, "Cannot download file ('{0}'). {1}", remotePath, ex.Message);
                    throw new BatchItemException(msg, ex);
                }
                throw;
            }
            finally
            {
                _ftp._disableWorkingDirectoryControl = false;
            }
        }

        protected override void DeleteRemoteItem(TransferItemInfo remoteItem, string remotePath)
        {
            try
            {
                _ftp._disableWorkingDirectoryControl = true;
                // Files, links and items of unknown type are removed with DeleteFile; any other
                // item is removed with DeleteDirectory.
                if (remoteItem.IsFile || remoteItem.IsLink || remoteItem.IsUnknown)
                    _ftp.DeleteFile(remotePath, _info);
                else
                    _ftp.DeleteDirectory(remotePath, _info);
            }
            catch (FtpException ex)
            {
                if (ex.Status == FtpExceptionStatus.ProtocolError)
                {
                    var msg = string.Format(Culture, "Cannot delete remote {2} ('{0}'). {1}", remotePath, ex.Message,
                        remoteItem.IsFile ? "file" : "directory");
                    throw new BatchItemException(msg, ex);
                }
                throw;
            }
            finally
            {
                _ftp._disableWorkingDirectoryControl = false;
            }
        }

        protected override void OnBatchTransferProblemDetected(ProblemDetectedInfo e, TransferItemInfo remoteInfo, TransferItemInfo localInfo)
        {
            // Without a ProblemDetected subscriber nothing happens, and e keeps the engine's
            // default reaction.
            if (_ftp._hasProblemDetected)
            {
                var problemSource = ProblemConverter.ToProblemType(e);
                var args = new FtpProblemDetectedEventArgs(problemSource);
                _ftp.RaiseProblemDetected(args);

                // The subscriber's choices (reaction, overwrite condition, new name) are copied
                // back into e before ApplyProblemReaction acts on them.
                e._overwriteCondition = ProblemConverter.ToOverwriteCondition(args.Reaction, args.OverwriteCondition);
                e._newName = args.NewName;

                _ftp.ApplyProblemReaction(e);
            }
        }

        protected override void OnBatchTransferProgress(ErrorCode step)
        {
            base.OnBatchTransferProgress(step);

            // The Finished step is never forwarded to the client event. The cast keeps the numeric
            // value of step.
            if (_ftp._hasBatchTransferProgress && step != ErrorCode.Finished)
            {
                _ftp.RaiseBatchTransferProgress((FtpBatchTransferOperation) step, _info);
            }
        }

        protected override object UserState
        {
            get { return _userState; }
        }

        /// <summary>
        /// These three flags let the engine skip building event data when _ftp has no subscriber
        /// for that event.
        /// </summary>
        protected override bool HasTraversingHandler
        {
            get { return _ftp._hasTraversing; }
        }

        protected override bool HasTransferProgressChangedHandler
        {
            get { return _ftp._hasProgressChanged; }
        }

        protected override bool HasDeleteProgressChangedHandler
        {
            get { return _ftp._hasBatchDeleting; }
        }

        protected override void OnTraversing(object info)
        {
            _ftp.RaiseTraversing(new FtpTraversingEventArgs(info));
        }

        protected override void OnTransferProgressChanged(object info)
        {
            _ftp.RaiseProgressChanged(new FtpTransferProgressChangedEventArgs(info));
        }

        protected override void OnDeleteProgressChanged(object info)
        {
            _ftp.RaiseDeleteProgressChanged(new FtpDeleteProgressChangedEventArgs(info));
        }
    }
}
