/*
 * Runs batch uploads and downloads over one Sftp session by overriding the hooks of the base
 * batch-transfer engine. PutFiles and GetFiles only start the engine: each passes the direction
 * flag, the source path and then the destination path. The engine then calls back here to list
 * directories, stat items, create directories, move files and raise events. Every callback uses
 * the same session, abort signal and handlers that the constructor stores. ProtocolError failures
 * are rewrapped through CreateException with a message that names the path, which turns them into
 * per-item problems. Any other status, such as an abort, is rethrown unchanged.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.IO;
using System.Globalization;
using Ftp.Internal;
using Rebex.Net;

namespace wWGvS
{
	/// <summary>
	/// Adapts the shared batch-transfer engine to SFTP: listing, link resolution, file transfer,
	/// directory creation and event raising all go through the one Sftp session and abort signal
	/// passed in. Its base is the batch engine shared with the FTP client (052's BatchTransferEngine: crxgKKZ here).
	/// </summary>
	internal class SftpBatchTransfer : BatchTransferEngine
	{
		Rebex.Net.Sftp _sftp;
		/// <summary>
		/// Polled by CheckAborted and also passed into the listing and transfer calls, so a running
		/// operation can stop mid-file.
		/// </summary>
		Rebex.Net.Sftp.AbortSignal _abortSignal;
		SftpBatchTransferProblemDetectedEventHandler _batchTransferProblemDetected;
		SftpBatchTransferProgressEventHandler _batchTransferProgress;
		/// <summary>
		/// Built on the first read of InvalidRemoteFileNameChars and reused after that.
		/// </summary>
		char[] _invalidRemoteFileNameChars;

		public SftpBatchTransfer(Rebex.Net.Sftp sftp, Rebex.Net.Sftp.AbortSignal abortSignal, SftpBatchTransferProblemDetectedEventHandler batchTransferProblemDetected, SftpBatchTransferProgressEventHandler batchTransferProgress)
			: base()
		{
			_sftp = sftp;
			_abortSignal = abortSignal;
			_batchTransferProblemDetected = batchTransferProblemDetected;
			_batchTransferProgress = batchTransferProgress;
		}

		public void PutFiles(string localPath, string remotePath, SftpBatchTransferOptions options, SftpActionOnExistingFiles onExistingFiles)
		{
			// The option and conflict enums are cast by numeric value, so their members must match
			// the engine's own enums value for value.
			TransferFiles(true, null, localPath, remotePath, (TransferOptions)options, (ConflictPolicy)onExistingFiles);
		}

		public void GetFiles(string localPath, string remotePath, SftpBatchTransferOptions options, SftpActionOnExistingFiles onExistingFiles)
		{
			// For a download the remote path is the source, so it comes before the local path, and
			// the direction flag is false.
			TransferFiles(false, null, remotePath, localPath, (TransferOptions)options, (ConflictPolicy)onExistingFiles);
		}

		protected override void CheckAborted()
		{
			if (_abortSignal.Aborting)
			{
				throw new SftpException("The operation was aborted.", null, SftpExceptionStatus.OperationAborted);
			}
		}

		/// <summary>
		/// Returns a new exception only when the inner exception is an SftpException with status
		/// OperationAborted. It returns null for a null input and for any other error.
		/// </summary>
		protected override Exception GetAbortException(Exception ex)
		{
			if (ex == null)
			{
				return null;
			}

			SftpException innerException = ex.InnerException as SftpException;
			if (innerException != null && innerException.Status == SftpExceptionStatus.OperationAborted)
			{
				return new SftpException(innerException);
			}

			return null;
		}

		/// <summary>
		/// Returning true lets the engine call ResolveLink for symlinked entries.
		/// </summary>
		protected override bool CanResolveLinks
		{
			get { return true; }
		}
		protected override string GetRemoteFullPath(string path)
		{
			return null;
		}
		protected override Ftp.Internal.FileSystemEntry ResolveLink(string remotePath, bool failIfNotFound, object expectedRemoteItem)
		{
			// Follows symlinks so that the entry describes the link's target.
			return GetItemInfo(remotePath, failIfNotFound, true, expectedRemoteItem);
		}

		/// <summary>
		/// Converts the session's SftpItem into the engine's entry type and keeps the SftpItem as
		/// the inner object. A null result from GetInfo, which is possible when failIfNotFound is
		/// false, becomes null here.
		/// </summary>
		private Ftp.Internal.FileSystemEntry GetItemInfo(string remotePath, bool failIfNotFound, bool followSymlinks, object expectedRemoteItem)
		{
			try
			{
				SftpItem remoteItem = _sftp.GetInfo(remotePath, failIfNotFound, followSymlinks);
				if (remoteItem == null)
				{
					return null;
				}
				// The entry records the caller's path, not a path taken from the item.
				return new Ftp.Internal.FileSystemEntry(remoteItem, remoteItem.Name, remotePath, remoteItem.IsSymlink, remoteItem.IsFile, remoteItem.IsDirectory, remoteItem.Size, remoteItem.Modified);
			}
			catch (SftpException ex)
			{
				// Protocol errors are per-item problems (the engine offers them to the problem event
				// while the session is usable); other statuses, such as aborts or connection loss,
				// propagate unchanged.
				if (ex.Status == SftpExceptionStatus.ProtocolError)
				{
					throw CreateException(ex.Message, ex);
				}
				throw;
			}
		}
		protected override Ftp.Internal.FileSystemEntry GetRemoteFileItemInfo(string remotePath, object expectedRemoteItem)
		{
			// Does not follow symlinks and does not fail on a missing path. A missing file yields
			// null, and a link reports itself rather than its target.
			return GetItemInfo(remotePath, false, false, expectedRemoteItem);
		}

		/// <summary>
		/// Lists one remote directory. Matching files go into items and their sizes are summed into
		/// the return value. Directories and symlinks go into dirs for later descent. Anything that
		/// is neither a file, a directory nor a link is reported as a problem.
		/// </summary>
		protected override long AppendRemoteFileList(List<LinkPathInfo> dirs, List<FileEntryInfo> items, LinkPathInfo remotePathInfo, Regex nameFilter, bool appendDirs, bool isXCopy, string remotePath, string localPath)
		{
			long length = 0;
			SftpItemCollection remoteSubItems;
			try
			{
				remoteSubItems = _sftp.GetListInternal(remotePathInfo.Path, _abortSignal);
			}
			catch (SftpException ex)
			{
				if (ex.Status == SftpExceptionStatus.ProtocolError)
				{
					string message = string.Format(CultureInfo.InvariantCulture, "Error when retrieving items from a directory ('{0}'). {1}", remotePathInfo.Path, ex.Message);
					throw CreateException(message, ex);
				}
				throw;
			}

			for (int i = 0; i < remoteSubItems.Count; i++)
			{
				if (remoteSubItems[i].IsFile)
				{
					// A null filter accepts every file.
					if (nameFilter == null || nameFilter.IsMatch(remoteSubItems[i].Name))
					{
						items.Add(new FileEntryInfo(remoteSubItems[i], remoteSubItems[i].Name, remoteSubItems[i].Size));
						length += remoteSubItems[i].Size;
					}
				}
				else if (remoteSubItems[i].IsSymlink || remoteSubItems[i].IsDirectory)
				{
					// Directories are added only when appendDirs is set, but symlinks are always
					// considered because they may point to directories. In xcopy mode the name
					// filter does not apply to them. Example: with appendDirs false, isXCopy true
					// and filter "*.txt", a symlink "lnk" is added and a directory "sub" is
					// skipped.
					if ((appendDirs || !remoteSubItems[i].IsDirectory) && (nameFilter == null || isXCopy || nameFilter.IsMatch(remoteSubItems[i].Name)))
					{
						// A null MarkedPath stays null for the children; otherwise it is extended
						// in step with Path.
						if (remotePathInfo.MarkedPath == null)
						{
							dirs.Add(new LinkPathInfo(remoteSubItems[i].Name, PathCombine(remotePathInfo.Path, remoteSubItems[i].Name, true), null, remoteSubItems[i].IsSymlink));
						}
						else
						{
							dirs.Add(new LinkPathInfo(remoteSubItems[i].Name, PathCombine(remotePathInfo.Path, remoteSubItems[i].Name, true), PathCombine(remotePathInfo.MarkedPath, remoteSubItems[i].Name, true), remoteSubItems[i].IsSymlink));
						}
					}
				}
				else
				{
					// Both sides' paths of the odd item are built only to fill the problem report.
					string s = PathCombine(remotePath, remoteSubItems[i].Name, true);
					string s2 = PathCombine(localPath, remoteSubItems[i].Name, false);
					Exception ex = CreateBatchException(string.Format("Item is not a file or directory ('{0}').", s), null, TransferError.NotFileOrDirectory, s, s2);
					ConflictAction action;
					// The chosen action is not read afterwards, so the loop moves on to the next
					// item unless the call throws.
					HandleException(ex, TransferError.NotFileOrDirectory, ConflictAction.ThrowException, ConflictAction.Skip, out action);
				}
			}

			return length;
		}

		protected override char ServerDirectorySeparatorChar
		{
			get { return '/'; }
		}

		protected override char ServerAltDirectorySeparatorChar
		{
			get
			{
				// Servers reported as Windows also get a backslash as a second separator.
				if (_sftp.ServerType == SftpServerType.Windows)
				{
					return '\\';
				}
				return '/';
			}
		}

		protected override char[] InvalidRemoteFileNameChars
		{
			get
			{
				if (_invalidRemoteFileNameChars == null)
				{
					int cchars = Rebex.Net.Sftp.InvalidRemotePathChars.Length;

					// Four or five extra slots follow the copied characters. Example: with 2
					// inherited characters the array has 7 slots on a Windows server and 6
					// otherwise.
					_invalidRemoteFileNameChars = new char[cchars + ((ServerDirectorySeparatorChar != ServerAltDirectorySeparatorChar) ? 5 : 4)];
					Array.Copy(Rebex.Net.Sftp.InvalidRemotePathChars, 0, _invalidRemoteFileNameChars, 0, cchars);

					// A single file name may not contain wildcards, a colon or either separator,
					// although a full path may contain separators.
					_invalidRemoteFileNameChars[cchars] = '*';
					_invalidRemoteFileNameChars[cchars + 1] = '?';
					_invalidRemoteFileNameChars[cchars + 2] = ':';
					_invalidRemoteFileNameChars[cchars + 3] = ServerDirectorySeparatorChar;
					if (ServerDirectorySeparatorChar != ServerAltDirectorySeparatorChar)
					{
						_invalidRemoteFileNameChars[cchars + 4] = ServerAltDirectorySeparatorChar;
					}
				}
				return _invalidRemoteFileNameChars;
			}
		}

		protected override bool IsInnerObjectUsable()
		{
			// Lets the engine decide whether the session is still usable after a failure.
			return _sftp.State == SftpState.Ready;
		}

		protected override Exception CreateException(string message, Exception ex)
		{
			SftpException sftpException = ex as SftpException;
			// SftpException inners use the overload that takes an extra 0L argument. Both branches
			// report OperationFailure.
			if (sftpException != null)
			{
				return new SftpException(message, sftpException, SftpExceptionStatus.OperationFailure, 0L);
			}

			return new SftpException(message, ex, SftpExceptionStatus.OperationFailure);
		}

		protected override Exception CreateBatchException(string message, Exception ex, TransferError type, string remotePath, string localPath)
		{
			SftpException sftpException = ex as SftpException;
			if (sftpException != null)
			{
				// The TransferError value is cast by number to the public problem type.
				return new SftpBatchTransferException(message, sftpException, (SftpBatchTransferProblemType)type, remotePath, localPath);
			}

			return new SftpBatchTransferException(message, ex, (SftpBatchTransferProblemType)type, remotePath, localPath);
		}

		protected override void CreateRemoteDirectory(string remotePath, string localPath)
		{
			try
			{
				_sftp.CreateDirectory(remotePath);
			}
			catch (SftpException ex)
			{
				if (ex.Status == SftpExceptionStatus.ProtocolError)
				{
					string message = string.Format(CultureInfo.InvariantCulture, "Cannot create remote directory ('{0}'). {1}", remotePath, ex.Message);
					throw CreateException(message, ex);
				}
				throw;
			}
		}

		protected override long PutFile(object localItem, object remoteItem, string localPath, string remotePath, bool overwrite)
		{
			// A full upload opens the remote file with Truncate and starts at offset 0 on both
			// sides; the overwrite flag is not consulted here.
			return UploadFile(Rebex.Net.SftpOpenMode.Truncate, localPath, remotePath, 0, 0);
		}

		protected override long PutFile(object localItem, object remoteItem, string localPath, string remotePath, long localOffset, long remoteOffset)
		{
			// A resumed upload opens without Truncate, so existing remote bytes are kept and
			// writing starts at remoteOffset.
			return UploadFile(Rebex.Net.SftpOpenMode.None, localPath, remotePath, localOffset, remoteOffset);
		}

		long UploadFile(Rebex.Net.SftpOpenMode flags, string localPath, string remotePath, long localOffset, long remoteOffset)
		{
			try
			{
				// The session method takes the remote offset before the local one, which is the
				// reverse of this method's parameter order.
				return _sftp.PutFileInternal(flags, _abortSignal, remotePath, localPath, remoteOffset, localOffset, -1);
			}
			catch (IOException ex)
			{
				string message = string.Format(CultureInfo.InvariantCulture, "Cannot read file ('{0}'). {1}", localPath, ex.Message);
				throw CreateException(message, ex);
			}
			catch (SftpException ex)
			{
				// OperationFailure is rewrapped here as well as ProtocolError, so a failed upload
				// is reported with the local path.
				if (ex.Status == SftpExceptionStatus.ProtocolError || ex.Status == SftpExceptionStatus.OperationFailure)
				{
					string message = string.Format(CultureInfo.InvariantCulture, "Cannot upload file ('{0}'). {1}", localPath, ex.Message);
					throw CreateException(message, ex);
				}
				throw;
			}
		}

		protected override long GetFile(object remoteItem, object localItem, string remotePath, string localPath, bool overwrite)
		{
			// FileMode.Create empties an existing local file before the download writes to it.
			return DownloadFile(FileMode.Create, remotePath, localPath, 0, 0);
		}

		protected override long GetFile(object remoteItem, object localItem, string remotePath, string localPath, long remoteOffset, long localOffset)
		{
			// OpenOrCreate keeps the existing local bytes so that writing can resume at
			// localOffset.
			return DownloadFile(FileMode.OpenOrCreate, remotePath, localPath, remoteOffset, localOffset);
		}

		long DownloadFile(FileMode fileMode, string remotePath, string localPath, long remoteOffset, long localOffset)
		{
			try
			{
				return _sftp.GetFileInternal(fileMode, _abortSignal, remotePath, localPath, remoteOffset, localOffset, -1);
			}
			catch (IOException ex)
			{
				string message = string.Format(CultureInfo.InvariantCulture, "Cannot write file ('{0}'). {1}", localPath, ex.Message);
				throw CreateException(message, ex);
			}
			catch (SftpException ex)
			{
				if (ex.Status == SftpExceptionStatus.ProtocolError || ex.Status == SftpExceptionStatus.OperationFailure)
				{
					// Unlike uploads, the message for a failed download names the remote path.
					string message = string.Format(CultureInfo.InvariantCulture, "Cannot download file ('{0}'). {1}", remotePath, ex.Message);
					throw CreateException(message, ex);
				}
				throw;
			}
		}

		/// <summary>
		/// Runs only when a handler is attached. A missing side is reported as size -1 and time
		/// DateTime.MinValue. The handler's choice of action and new name is copied back into the
		/// engine's event arguments.
		/// </summary>
		protected override void OnBatchTransferProblemDetected(FileErrorEventArgs e, Ftp.Internal.FileSystemEntry remoteInfo, Ftp.Internal.FileSystemEntry localInfo)
		{
			if (_batchTransferProblemDetected != null)
			{
				DateTime remoteModificationTime;
				long remoteFileSize;
				if (remoteInfo == null)
				{
					remoteFileSize = -1;
					remoteModificationTime = DateTime.MinValue;
				}
				else
				{
					remoteFileSize = remoteInfo.Length;
					remoteModificationTime = remoteInfo.LastModified;
				}

				long localFileSize;
				DateTime localModificationTime = DateTime.MinValue;
				if (localInfo == null)
				{
					localFileSize = -1;
					localModificationTime = DateTime.MinValue;
				}
				else
				{
					localFileSize = localInfo.Length;
					localModificationTime = localInfo.LastModified;
				}

				// The error is passed through an "as" cast, so it is null if it is not an
				// SftpBatchTransferException. _putFile selects the transfer state and which
				// invalid-name set is offered, which is the destination's set.
				SftpBatchTransferProblemDetectedEventArgs arguments = new SftpBatchTransferProblemDetectedEventArgs(((object)e.Error) as SftpBatchTransferException, _putFile ? SftpTransferState.Uploading : SftpTransferState.Downloading, (SftpBatchTransferAction)e.Action, (SftpBatchTransferAction)e.PossibleActions, remoteFileSize, remoteModificationTime, localFileSize, localModificationTime, _putFile ? InvalidRemoteFileNameChars : InvalidLocalFileNameChars);
				_batchTransferProblemDetected(_sftp, arguments);

				// Without this copy-back the engine would ignore what the handler chose.
				e.Action = (ConflictAction)arguments.Action;
				e.NewName = arguments.NewName;
			}
		}

		protected override void OnBatchTransferProgress(TransferEvent operation, string remotePath, string localPath)
		{
			// Forwards with no file info, so the event reports size -1 and time DateTime.MinValue.
			OnBatchTransferProgress(operation, (Ftp.Internal.FileSystemEntry)null, remotePath, localPath);
		}

		protected override void OnBatchTransferProgress(TransferEvent operation, Ftp.Internal.FileSystemEntry transferringFileInfo, string remotePath, string localPath)
		{
			if (_batchTransferProgress != null)
			{
				// The file and byte counters come from the base engine's running totals at the
				// moment of the call.
				_batchTransferProgress(_sftp, new SftpBatchTransferProgressEventArgs(_putFile ? SftpTransferState.Uploading : SftpTransferState.Downloading, (SftpBatchTransferOperation)operation, remotePath, localPath, (transferringFileInfo == null) ? -1 : transferringFileInfo.Length, (transferringFileInfo == null) ? DateTime.MinValue : transferringFileInfo.LastModified, _filesTotal, _filesProcessed, _filesTransferred, _bytesTotal, _bytesProcessed));
			}
		}
	}
}
