/*
 * Adapts a ZipArchive to the generic Rebex.BatchTransfer engine, with the archive as the remote
 * side. Put adds local files into the archive, and both Get overloads extract entries to local
 * paths. Each public method hands its work to the inherited TransferFiles, which calls back the
 * overrides here to list archive directories, look up entries, create directory entries and copy
 * single files through m_zip. Problems and progress from the engine become ZipArchive events, and
 * the base flag _putFile and the base counters decide which operation and totals those events
 * report.
 */
namespace Rebex.IO.Compression
{
	#region Imports

	using System;
	using System.IO;
	using System.Collections.Generic;
	using System.Text.RegularExpressions;

	#endregion
    
	/// <summary>
	/// Several enum values cross between the archive and the batch engine by plain casts, so each
	/// pair of enums must keep matching numeric values.
	/// </summary>
	internal class BatchTransfer : Rebex.BatchTransfer
	{		
		#region Field

		/// <summary>
		/// Archive that every callback reads from or writes to; it is set once in the constructor
		/// and never replaced.
		/// </summary>
		private ZipArchive m_zip;
		
		#endregion

		#region Constructor

        public BatchTransfer(ZipArchive zip)
		{
			m_zip = zip;
		}

		#endregion

		#region Methods
        
		/// <summary>
		/// Adds the file set's bases into the archive under archivePath, with true selecting the
		/// put direction and no single expected item. The set's traversal mode and the link mode
		/// are merged into one link option value.
		/// </summary>
		public void Put(FileSet fileSet, string archivePath, ArchiveLinkMode linkMode, ArchiveActionOnExistingFile actionOnExistingFile)
		{
			TransferFiles(true,
				null,
				fileSet.GetBases(),
				archivePath,
				LinkOptionsConverter.TransferLinkOptions(fileSet.TraversalMode, linkMode),
				(BatchTransferActionOnExistingFile) actionOnExistingFile);
		}
		/// <summary>
		/// Same path as Put but with direction false, extracting matching archive entries beneath
		/// localPath.
		/// </summary>
		public void Get(FileSet fileSet, string localPath, ArchiveLinkMode linkMode, ArchiveActionOnExistingFile actionOnExistingFile)
		{
			TransferFiles(false,
				null,
				fileSet.GetBases(),
				localPath,
				LinkOptionsConverter.TransferLinkOptions(fileSet.TraversalMode, linkMode),
				(BatchTransferActionOnExistingFile) actionOnExistingFile);
		}
        /// <summary>
        /// Extracts one known entry. The entry object goes to TransferFiles with a single transfer
        /// info built from its path, so GetRemoteFileItemInfo can check a lookup against this exact
        /// entry by ItemIndex.
        /// </summary>
        public void Get(ZipItem item, string localPath, ArchiveTraversalMode traversalMode, ArchiveLinkMode linkMode, ArchiveActionOnExistingFile actionOnExistingFile)
		{
			// A directory path gets a trailing '.' segment, e.g. 'docs' becomes 'docs' plus
			// separator plus '.'; file paths are used unchanged.
			string itemPath = (item.IsDirectory) ? Path.Combine(item.Path, ".") : item.Path;
			TransferFiles(false,
				item,
				new BatchTransferInfo(itemPath, true),
				localPath,
				LinkOptionsConverter.TransferLinkOptions(traversalMode, linkMode),
                (BatchTransferActionOnExistingFile)actionOnExistingFile);
		}

		#endregion

		#region Abstract methods impl

		/// <summary>
		/// Archive paths may be written even when no entry exists for their parent directory, so
		/// the engine doesn't require one.
		/// </summary>
		protected override bool TargetRemoteDirectoryMustExists
		{
			get
			{
				return false;
			}
		}
        /// <summary>
        /// Abort checks are delegated to the archive.
        /// </summary>
        protected override void CheckAborted()
        {
            m_zip.CheckAborted();
        }
        /// <summary>
        /// Yields a new ZipException wrapping the inner exception only when that inner exception is
        /// a ZipException of type OperationCanceled. Null input, any other inner type or any other
        /// problem type give null.
        /// </summary>
        protected override Exception GetAbortException(Exception ex)
        {
            if (ex == null || !(ex.InnerException is ZipException))
                return null;

            ZipException temp = (ZipException)ex.InnerException;
            if (temp.ProblemType != ArchiveProblemType.OperationCanceled)
                return null;

            return new ZipException(temp.Message, temp);
        }
        /// <summary>
        /// Links inside the archive are never resolved, and ResolveLink always throws.
        /// </summary>
        protected override bool CanResolveLinks
		{
			get
			{
				return false;
			}
		}
		/// <summary>
		/// The archive's own file path is excluded from Put so the archive can't be added into
		/// itself. GetExcludeLocalPathExceptionMessage supplies the text for that case.
		/// </summary>
		protected override string ExcludeLocalPath
		{
			get
			{
				return (m_zip.FilePath);
			}
		}
		protected override string GetExcludeLocalPathExceptionMessage(string path)
		{
			return "Cannot add the file that represents the ZIP archive itself.";
		}
        /// <summary>
        /// Full paths inside the archive are computed by the archive.
        /// </summary>
        protected override string GetRemoteFullPath(string path)
        {
            return this.m_zip.GetFullPath(path);
        }
		protected override BatchTransferItemInfo ResolveLink(string remotePath, bool failIfNotFound, object expectedRemoteItem)
		{
			throw new ZipException("ResolveLink method not supported.", ArchiveProblemType.InternalError);
		}
		/// <summary>
		/// Looks up an entry by path and returns null when there is none.
		/// </summary>
		protected override BatchTransferItemInfo GetRemoteFileItemInfo(string remotePath, object expectedRemoteItem)
		{
			ZipItem item = m_zip.InternalFindItem(remotePath, false);
			if (item == null)
				return null;

            // Without an expected entry, the entry at the path is described by its name, size and
            // last write time; a missing time becomes DateTime.MinValue.
            if (expectedRemoteItem == null)
            {
                return new BatchTransferItemInfo(item, item.Name, remotePath,
                    false, !item.IsDirectory, item.IsDirectory,
                    item.Length, item.LastWriteTime.GetValueOrDefault(DateTime.MinValue));
            }
            else
            {
				// With an expected entry, the found entry must be the same one (equal ItemIndex).
				// A different entry at that path yields null, as if nothing were there, and an
				// expectation that isn't a ZipItem is an internal error.
				ZipItem expection = expectedRemoteItem as ZipItem;
				if (expection == null)
					throw new ZipException("Invalid item.", ArchiveProblemType.InternalError);

				if (expection.ItemIndex == item.ItemIndex)
				{
                    return new BatchTransferItemInfo(expection, expection.Name, remotePath,
                        false, !item.IsDirectory, expection.IsDirectory,
                        expection.Length, expection.LastWriteTime.GetValueOrDefault(DateTime.MinValue));
                }
            }
			return null;
		}
		/// <summary>
		/// Appends one directory level of the archive to the engine's work lists and returns the
		/// summed byte length of the files it appended. Files join items when nameFilter is null or
		/// matches their name. Directories join dirs only when appendDirs is set.
		/// </summary>
		protected override long AppendRemoteFileList(List<RemoteDirInfo> dirs, List<BatchTransferItemProperties> items, RemoteDirInfo remotePathInfo, Regex nameFilter, bool appendDirs, bool isXCopy, string remotePath, string localPath)
		{
			long items_size = 0;

            // The listing is non-recursive: deeper levels are reached only through the directory
            // entries added to dirs.
            ZipItemCollection list = m_zip.InternalGetFileDirectoryListing(remotePathInfo.ItemPath, ArchiveTraversalMode.NonRecursive, ArchiveItemTypes.All);
			for (int i = 0; i < list.Count; i++)
			{
                // Entries that can't be extracted are reported through HandleException, with
                // ThrowException as the default and Skip as the permitted action. They are never
                // appended.
                if (!list[i].CanExtract)
				{
                    // Both paths are built only for the exception's message and details.
                    string itemPath = PathCombine(remotePath, list[i].Name, true);
                    string tempLocalPath = PathCombine(localPath, list[i].Name, false);

                    Exception tempEx = CreateBatchException(string.Format(InvariantCulture, "Item cannot be extracted ('{0}').", itemPath), 
                                                            null, BatchTransferProblemType.UnsupportedItem, itemPath, tempLocalPath);

                    BatchTransferProblemAction action;
                    HandleException(tempEx, BatchTransferProblemType.NotFileOrDirectory,
						BatchTransferProblemAction.ThrowException, BatchTransferProblemAction.Skip, out action);
				}
                else if (list[i].IsFile)
				{
                    // Sizes are summed only for files accepted here; e.g. two matching files of 10
                    // and 20 bytes return 30.
                    if (nameFilter == null || nameFilter.IsMatch(list[i].Name))
					{
                        items.Add(new RemoteItemProperties(list[i], remotePathInfo.ServerPath, list[i].Path, list[i].Name, list[i].Length));

                        items_size += list[i].Length;
					}
				}
                else if (list[i].IsDirectory)
				{
                    if (appendDirs)
					{
                        // In xcopy mode every directory is kept regardless of the filter, so
                        // matching files deeper down can still be reached. Otherwise the filter
                        // applies to directory names too.
                        if (nameFilter == null || isXCopy || nameFilter.IsMatch(list[i].Name))
					    {
                            // A child's local path is derived only when the parent already has
                            // one; otherwise it stays null.
                            if (remotePathInfo.LocalPath == null)
						    {
                                dirs.Add(new RemoteDirInfo(remotePathInfo.ServerPath, list[i].Path, list[i].Name, null, false));
						    }
						    else
						    {
                                dirs.Add(new RemoteDirInfo(remotePathInfo.ServerPath, list[i].Path, list[i].Name,
                                    PathCombine(remotePathInfo.LocalPath, list[i].Name, true), false));
                            }
                        }
                    }
				}
				else
				{
                    // An extractable entry that is neither a file nor a directory stops the
                    // listing with an internal error.
                    throw new ZipException("Cannot perform operation. Not a file or directory.", ArchiveProblemType.InternalError);
				}
			}

			return items_size;
		}
		/// <summary>
		/// Archive paths use the running platform's separator characters, both the primary and the
		/// alternate one.
		/// </summary>
		protected override char ServerDirectorySeparatorChar
		{
			get
			{
				return Path.DirectorySeparatorChar;
			}
		}
		protected override char ServerAltDirectorySeparatorChar
		{
			get
			{
				return Path.AltDirectorySeparatorChar;
			}
		}
		/// <summary>
		/// Characters not allowed in archive entry names come from the archive options.
		/// </summary>
		protected override char[] InvalidRemoteFileNameChars
		{
			get
			{
				return m_zip.Options.InvalidFileNameChars;
			}
		}
        protected override bool IsInnerObjectUsable()
        {
            return true;
        }
		/// <summary>
		/// The ZipException check selects the ZipException-typed constructor overload. Any other
		/// exception, or null, goes to the general overload.
		/// </summary>
		protected override Exception CreateException(string message, Exception ex)
		{
            ZipException temp = ex as ZipException;
            if (temp != null)
                return new ZipException(message, temp);

            return new ZipException(message, ex);
		}
        /// <summary>
        /// The batch problem type is cast to ArchiveProblemType, so both enums must keep matching
        /// values.
        /// </summary>
        protected override Exception CreateBatchException(string message, Exception ex, BatchTransferProblemType type, 
                                                          string remotePath, string localPath)
		{
            return new ZipException(message, ex, (ArchiveProblemType)type, remotePath, localPath);
		}

		/// <summary>
		/// With CreateDirectoryEntries set, a directory entry is always written. Otherwise one is
		/// written only when no file is queued next or the next file's hierarchy isn't known, so an
		/// empty directory still gets its own entry.
		/// </summary>
		protected override void CreateRemoteDirectory(string remotePath, string localPath)
		{
			if (m_zip.Options.CreateDirectoryEntries)
			{
				m_zip.InternalCreateDirectory(remotePath, localPath, LinkResolutionOptions.None);
				return;
			}

			BatchTransferItemProperties nextItem = this.GetNextTransferFileInfo();
			if (nextItem == null || !nextItem.HierarchyKnown)
			{
				m_zip.InternalCreateDirectory(remotePath, localPath, LinkResolutionOptions.None);
			}
		}
        /// <summary>
        /// Adds one local file to the archive and returns the result of PutFileAs.
        /// </summary>
        protected override long PutFile(object localItem, object remoteItem, string localPath, string remotePath, bool overwrite)
        {
            try
            {
                // When overwriting, the existing entry is removed before the add. It must be a
                // non-directory ZipItem; otherwise an internal error is thrown before anything is
                // removed.
                if (overwrite)
                {
                    ZipItem item = remoteItem as ZipItem;
                    if (item == null || item.IsDirectory)
                        throw new ZipException("Invalid item to compress.", ArchiveProblemType.InternalError);

                    m_zip.RemoveItem(item);
                }

                // The progress arguments start this file at 0 processed bytes and carry the
                // engine's running file and byte counters.
                BatchTransferItemInfo info = (BatchTransferItemInfo)localItem;
                return m_zip.PutFileAs(localPath, remotePath,
                                       new ZipProgressChangedEventArgs(ArchiveOperation.Add, ArchiveOperationStep.FileDataBlockProcessed,
                                            remotePath, localPath, info.FileSize, info.ModificationTime, 
                                            0, this._filesTotal, this._filesProcessed, this._filesTransferred, this._bytesTotal, this._bytesProcessed));
            }
            catch (UnauthorizedAccessException ex)
            {
                // File system errors become BatchTransferReadWriteException, with the archive path
                // and the original message in the text. Other exceptions pass through unchanged.
                throw new BatchTransferReadWriteException(string.Format(InvariantCulture, "Cannot add file ('{0}').", remotePath) + " " + ex.Message, ex);
            }
            catch (IOException ex)
            {
                throw new BatchTransferReadWriteException(string.Format(InvariantCulture, "Cannot add file ('{0}').", remotePath) + " " + ex.Message, ex);
            }
        }
        /// <summary>
        /// Adding with resume offsets is not supported.
        /// </summary>
        protected override long PutFile(object localItem, object remoteItem, string localPath, string remotePath, long localOffset, long remoteOffset)
        {
            throw new ZipException("Appending data to archive items is not supported.", ArchiveProblemType.InternalError);
        }
        /// <summary>
        /// Extracts one entry to localPath; the entry must be a non-directory ZipItem.
        /// </summary>
        protected override long GetFile(object remoteItem, object localItem, string remotePath, string localPath, bool overwrite)
        {
            try
            {
                ZipItem item = remoteItem as ZipItem;
                if (item == null || item.IsDirectory)
                    throw new ZipException("Invalid item to extract.", ArchiveProblemType.InternalError);

                return m_zip.ExtractItemAs(item, localPath,
                                            new ZipProgressChangedEventArgs(ArchiveOperation.Extract, ArchiveOperationStep.FileDataBlockProcessed,
                                                item.Path, localPath, item.Length, item.LastWriteTime.GetValueOrDefault(DateTime.MinValue), 
                                                0, this._filesTotal, this._filesProcessed, this._filesTransferred, this._bytesTotal, this._bytesProcessed));
            }
            catch (UnauthorizedAccessException ex)
            {
                throw new BatchTransferReadWriteException(string.Format(InvariantCulture, "Cannot extract file ('{0}').", remotePath) + " " + ex.Message, ex);
            }
            catch (IOException ex)
            {
                throw new BatchTransferReadWriteException(string.Format(InvariantCulture, "Cannot extract file ('{0}').", remotePath) + " " + ex.Message, ex);
            }
            catch(ZipException ex)
            {
                // Corruption, password and CRC failures become read-write exceptions, like file
                // system errors. Any other ZipException is rethrown unchanged, and the bare throw
                // keeps its stack trace.
                if (ex.ProblemType == ArchiveProblemType.CorruptedArchive ||
                    ex.ProblemType == ArchiveProblemType.IncorrectPasswordOrCorruptedData ||
                    ex.ProblemType == ArchiveProblemType.CrcCheckFailed)

                    throw new BatchTransferReadWriteException(string.Format(InvariantCulture, "Cannot extract file ('{0}').", remotePath) + " " + ex.Message, ex);

                throw;
            }
        }
		/// <summary>
		/// Extracting with resume offsets is not supported either.
		/// </summary>
		protected override long GetFile(object remoteItem, object localItem, string remotePath, string localPath, long remoteOffset, long localOffset)
		{
			throw new ZipException("Appending data from archive items is not supported.", ArchiveProblemType.InternalError);
		}

        /// <summary>
        /// Forwards an engine problem to the archive's ProblemDetected subscribers and copies their
        /// decision back. With no handler attached, nothing changes and the engine keeps the choice
        /// already in e.
        /// </summary>
        protected override void OnBatchTransferProblemDetected(BatchTransferProblemDetectedEventArgs e, BatchTransferItemInfo remoteInfo, BatchTransferItemInfo localInfo)
        {
            if (this.m_zip.ProblemDetected != null)
            {
                long remoteFileSize, localFileSize;
                DateTime remoteFileModified, localFileModified = DateTime.MinValue;

                // A missing side is reported as size -1 and time DateTime.MinValue.
                if (remoteInfo == null)
                {
                    remoteFileSize = -1;
                    remoteFileModified = DateTime.MinValue;
                }
                else
                {
                    remoteFileSize = remoteInfo.FileSize;
                    remoteFileModified = remoteInfo.ModificationTime;
                }

                if (localInfo == null)
                {
                    localFileSize = -1;
                    localFileModified = DateTime.MinValue;
                }
                else
                {
                    localFileSize = localInfo.FileSize;
                    localFileModified = localInfo.ModificationTime;
                }

                // ex2 is null when the problem isn't a ZipException, and the event is then raised
                // with null.
                ZipException ex2 = e.Exception as ZipException;
                // FailIfExists is always added to the resumable actions offered. The invalid name
                // characters come from the archive when adding and from local file names when
                // extracting.
                ZipProblemDetectedEventArgs e2 = new ZipProblemDetectedEventArgs(ex2,
                    (this._putFile) ? ArchiveOperation.Add : ArchiveOperation.Extract,
                    (ArchiveProblemActions)(e.AbortedOperations), 
                    (ArchiveProblemActions)((int)(e.ResumedOperations | BatchTransferProblemActions.FailIfExists)),
                    remoteFileSize, remoteFileModified, localFileSize, localFileModified,
                    (this._putFile) ? this.InvalidRemoteFileNameChars : BatchTransfer.InvalidLocalFileNameChars);
                this.m_zip.RaiseDelegateEvent(new ArchiveEventHandler<ZipProblemDetectedEventArgs>(this.m_zip.OnProblemDetected), e2);

                // Cancel is not handed back to the engine as an action. It throws an
                // OperationCanceled ZipException carrying the problem's archive and external paths
                // when they are known.
                if (e2.Action == ArchiveProblemActions.Cancel)
                {
                    throw new ZipException("Operation was canceled.", ex2, ArchiveProblemType.OperationCanceled,
                        (ex2 != null) ? ex2.ArchiveItemPath : null, (ex2 != null) ? ex2.ExternalItemPath : null);
                }

                // Other actions map by cast, so both enums must keep equal values. A new name
                // chosen by the handler is passed on.
                e.ChosenAction = (BatchTransferProblemAction)e2.Action;
                e.NewName = e2.NewName;
            }
        }
        /// <summary>
        /// Progress without file details goes through the fuller overload with null info.
        /// </summary>
        protected override void OnBatchTransferProgress(BatchTransferOperation operation, string remotePath, string localPath)
        {
            this.OnBatchTransferProgress(operation, null, remotePath, localPath);
        }
        /// <summary>
        /// Raises ProgressChanged only when a handler is attached. The engine operation is cast
        /// straight to the archive step.
        /// </summary>
        protected override void OnBatchTransferProgress(BatchTransferOperation operation, BatchTransferItemInfo transferringFileInfo, string remotePath, string localPath)
        {
            if (this.m_zip.ProgressChanged != null)
            {
                ArchiveOperationStep step = (ArchiveOperationStep)operation;

                long inItemDataCompress = 0;
                // Input bytes processed by the archive's progress stream are reported only when a
                // file finished or failed; other steps report 0.
                if (step == ArchiveOperationStep.FileProcessed || operation == BatchTransferOperation.FileProcessingFailed)
                    inItemDataCompress = this.m_zip.ProgressStreamInput;

                // Without file info, the size is -1 and the time is DateTime.MinValue.
                ZipProgressChangedEventArgs e2 = new ZipProgressChangedEventArgs(
                    (this._putFile) ? ArchiveOperation.Add : ArchiveOperation.Extract, 
                    step, remotePath, localPath,
                    (transferringFileInfo == null) ? -1 : transferringFileInfo.FileSize, (transferringFileInfo == null) ? DateTime.MinValue : transferringFileInfo.ModificationTime,
                    inItemDataCompress, 
                    this._filesTotal, this._filesProcessed, this._filesTransferred, this._bytesTotal, this._bytesProcessed);
                this.m_zip.RaiseProgressEvent(new ArchiveEventHandler<ZipProgressChangedEventArgs>(this.m_zip.OnProgressChanged), e2);
            }
		}

		#endregion
	}
}
