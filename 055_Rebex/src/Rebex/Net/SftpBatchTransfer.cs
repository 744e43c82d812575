using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
#if NET_4_5
#endif
using Rebex.Net;

namespace Rebex.Net
{
	/// <summary>
	/// Implements SFTP batch transfer.
	/// </summary>
	internal class SftpBatchTransfer : BatchTransfer
	{
		private Sftp _sftp;
		private Sftp.AbortSignal _abortSignal;
		private SftpBatchTransferProblemDetectedEventHandler _batchTransferProblemDetected;
		private SftpBatchTransferProgressEventHandler _batchTransferProgress;

		public SftpBatchTransfer(Sftp sftp, Sftp.AbortSignal abortSignal,
			SftpBatchTransferProblemDetectedEventHandler batchTransferProblemDetected,
			SftpBatchTransferProgressEventHandler batchTransferProgress)
			: base()
		{
			_sftp = sftp;
			_abortSignal = abortSignal;

			_batchTransferProblemDetected = batchTransferProblemDetected;
			_batchTransferProgress = batchTransferProgress;
		}

		public void PutFiles(string localPath, string remotePath, SftpBatchTransferOptions transferOptions,
			SftpActionOnExistingFiles existingFileMode)
		{
			TransferFiles(true, null, new PathList(localPath, true), remotePath, (BatchTransferOptions)transferOptions, (ActionOnExistingFiles)existingFileMode);
		}

		public void GetFiles(string remotePath, string localPath, SftpBatchTransferOptions transferOptions,
			SftpActionOnExistingFiles existingFileMode)
		{
			TransferFiles(false, null, new PathList(remotePath, true), localPath, (BatchTransferOptions)transferOptions, (ActionOnExistingFiles)existingFileMode);
		}

		/// <summary>
		/// Checks whether the operation is aborted.
		/// </summary>
		protected override void CheckAborted()
		{
			if (_abortSignal.Aborting)
				throw new SftpException("The operation was aborted.", null, SftpExceptionStatus.OperationAborted);
		}

		/// <summary>
		/// Returns the exception to be thrown because of an abort.
		/// </summary>
		protected override Exception GetAbortException(Exception ex)
		{
			if (ex == null)
				return null;

			SftpException sftpEx = ex.InnerException as SftpException;
			if (sftpEx != null && sftpEx.Status == SftpExceptionStatus.OperationAborted)
				return new SftpException(sftpEx);
			return null;
		}

		/// <summary>
		/// Gets whether the transfer backend is able to recognize symlinks.
		/// </summary>
		protected override bool CanResolveLinks
		{
			get { return true; }
		}

		/// <summary>
		/// Returns the full path of an item specified by relative path on the server.
		/// </summary>
		/// <param name="path">Item's path relative to the current working directory.</param>
		/// <returns>Always null.</returns>
		protected override string GetRemoteFullPath(string path)
		{
			return null;
		}

		/// <summary>
		/// Resolves the target of a symlink.
		/// </summary>
		/// <param name="remotePath">Symlink path.</param>
		/// <param name="failIfNotFound">Throw <c>BatchTransferException</c> if target item does not exist.</param>
		/// <param name="expectedRemoteItem">Not used.</param>
		/// <returns>Info about the symlink's target or null if the symlink is broken and <paramref name="failIfNotFound"/> is false.</returns>
		protected override FileItemInfo ResolveLink(string remotePath, bool failIfNotFound, object expectedRemoteItem)
		{				
			return GetRemoteFileItemInfo(remotePath, failIfNotFound, true, expectedRemoteItem);
		}

		/// <summary>
		/// Gets info about a remote file or directory.
		/// </summary>
		/// <param name="remotePath">Remote item path.</param>
		/// <param name="failIfNotFound">Throw <c>BatchTransferException</c> if item does not exist.</param>
		/// <param name="followSymlinks">Resolve remote symlinks.</param>
		/// <param name="expectedRemoteItem">Not used.</param>
		/// <returns>Remote file or directory info or null if the item does not exist and <paramref name="failIfNotFound"/> is false.</returns>
		private FileItemInfo GetRemoteFileItemInfo(string remotePath, bool failIfNotFound, bool followSymlinks, object expectedRemoteItem)
		{
			try
			{
				SftpItem item = _sftp.GetInfo(remotePath, failIfNotFound, followSymlinks);
				if (item == null)
					return null;

				return new FileItemInfo(item, item.Name, remotePath, item.IsSymlink, item.IsFile, item.IsDirectory, item.Size, item.Modified);
			}
			catch (SftpException ex)
			{
				if (ex.Status == SftpExceptionStatus.ProtocolError)
					throw new BatchTransferException(ex);
				throw;
			}
		}

		/// <summary>
		/// Gets info about a remote file or directory (sync).
		/// </summary>
		/// <param name="remotePath">Remote item path.</param>
		/// <param name="expectedRemoteItem">Not used.</param>
		/// <returns>Remote file or directory info.</returns>
		protected override FileItemInfo GetRemoteFileItemInfo(string remotePath, object expectedRemoteItem)
		{
			return GetRemoteFileItemInfo(remotePath, false, false, expectedRemoteItem);
		}

		/// <summary>
		/// Lists remote diretory items if the item is a directory, strores info about them into lists dirs and items and
		/// returns total length of files. Reports transfer errors to <c>BatchTransferProblemDetected</c>.
		/// </summary>
		protected override long AppendRemoteFileList(List<DirectoryPathInfo> dirs, List<TransferItemInfo> items, DirectoryPathInfo remotePathInfo,
			Regex nameFilter, bool appendDirs, bool isXCopy, string remotePath, string localPath)
		{
			long totalLength = 0;
			SftpItemCollection remoteItems;
			try
			{
				remoteItems = _sftp.GetList(remotePathInfo.Path, _abortSignal.State);
			}
			catch (SftpException ex)
			{
				if (ex.Status == SftpExceptionStatus.ProtocolError)
				{
					string message = string.Format(Culture, "Error when retrieving items from a directory ('{0}'). {1}", remotePathInfo.Path, ex.Message);
					throw new BatchTransferException(message, ex);
				}
				throw;
			}

			for (int i = 0; i < remoteItems.Count; i++)
			{
				if (remoteItems[i].IsFile)
				{
					if (nameFilter == null || nameFilter.IsMatch(remoteItems[i].Name))
					{
						items.Add(new TransferFileInfo(remoteItems[i], remotePathInfo.Element, PathCombine(remotePathInfo.Path, remoteItems[i].Name, true), remoteItems[i].Name,
							remoteItems[i].Size));
						totalLength += remoteItems[i].Size;
					}
				}
				else if (remoteItems[i].IsSymlink || remoteItems[i].IsDirectory)
				{
					if ((appendDirs || !remoteItems[i].IsDirectory) && (nameFilter == null || isXCopy || nameFilter.IsMatch(remoteItems[i].Name)))
					{
						if (remotePathInfo.MarkedPath == null)
							dirs.Add(new DirectoryPathInfo(remotePathInfo.Element, PathCombine(remotePathInfo.Path, remoteItems[i].Name, true), remoteItems[i].Name, null,
								remoteItems[i].IsSymlink));
						else
							dirs.Add(new DirectoryPathInfo(remotePathInfo.Element, PathCombine(remotePathInfo.Path, remoteItems[i].Name, true), remoteItems[i].Name,
								PathCombine(remotePathInfo.MarkedPath, remoteItems[i].Name, true), remoteItems[i].IsSymlink));
					}
				}
				else
				{
					string itemRemotePath = PathCombine(remotePath, remoteItems[i].Name, true);
					string itemLocalPath = PathCombine(localPath, remoteItems[i].Name, false);

					Exception innerException = CreateBatchException(string.Format("Item is not a file or directory ('{0}').", itemRemotePath),
						null, BatchTransferProblemType.NotFileOrDirectory, itemRemotePath, itemLocalPath);
					BatchTransferAction action;
					HandleException(innerException, BatchTransferProblemType.NotFileOrDirectory, BatchTransferAction.ThrowException, BatchTransferAction.Skip,
						out action);
				}
			}

			return totalLength;
		}

		/// <summary>
		/// Gets the character used by remote system to separate directories in a path.
		/// </summary>
		protected override char ServerDirectorySeparatorChar
		{
			get { return '/'; }
		}

		/// <summary>
		/// Gets the alternate character used by remote system to separate directories in a path.
		/// </summary>
		protected override char ServerAltDirectorySeparatorChar
		{
			get
			{
				if (_sftp.ServerType == SftpServerType.Windows)
					return '\\';

				return '/';
			}
		}

		/// <summary>
		/// Gets a list of characters a remote file name cannot contain.
		/// </summary>
		protected override char[] InvalidRemoteFileNameChars
		{
			get
			{
				if (_invalidRemoteFileNameChars == null)
				{
					int ix = Sftp.InvalidRemotePathChars.Length;
					_invalidRemoteFileNameChars = new char[ix + ((ServerDirectorySeparatorChar == ServerAltDirectorySeparatorChar) ? (4) : (5))];
					Array.Copy(Sftp.InvalidRemotePathChars, 0, _invalidRemoteFileNameChars, 0, ix);
					_invalidRemoteFileNameChars[ix] = '*';
					_invalidRemoteFileNameChars[ix + 1] = '?';
					_invalidRemoteFileNameChars[ix + 2] = ':';
					_invalidRemoteFileNameChars[ix + 3] = ServerDirectorySeparatorChar;
					if (ServerDirectorySeparatorChar != ServerAltDirectorySeparatorChar)
						_invalidRemoteFileNameChars[ix + 4] = ServerAltDirectorySeparatorChar;
				}
				return _invalidRemoteFileNameChars;
			}
		}

		private char[] _invalidRemoteFileNameChars;

		/// <summary>
		/// Gets whether the inner object is usable.
		/// </summary>
		protected override bool IsInnerObjectUsable()
		{
			return (_sftp.State == SftpState.Ready);
		}

		/// <summary>
		/// Creates inner exception for non-batch exception.
		/// </summary>
		protected override Exception CreateException(string message, Exception ex)
		{
			SftpException sftpEx = ex as SftpException;
			if (sftpEx != null)
				return new SftpException(message, sftpEx, SftpExceptionStatus.OperationFailure, 0);
			else
				return new SftpException(message, ex, SftpExceptionStatus.OperationFailure);
		}

		/// <summary>
		/// Creates inner exception for batch exception.
		/// </summary>
		protected override Exception CreateBatchException(string message, Exception ex, BatchTransferProblemType type, string remotePath,
			string localPath)
		{
			SftpException sftpEx = ex as SftpException;
			if (sftpEx != null)
				return new SftpBatchTransferException(message, sftpEx, (SftpBatchTransferProblemType)type, remotePath, localPath);
			else
				return new SftpBatchTransferException(message, ex, (SftpBatchTransferProblemType)type, remotePath, localPath);
		}

		/// <summary>
		/// Creates a directory on remote server.
		/// </summary>
		/// <param name="remotePath">Absolute remote path.</param>
		/// <param name="localPath">Absolute path of correnponding local directory. Used for reporting problems.</param>
		protected override void CreateRemoteDirectory(string remotePath, string localPath)
		{
			try
			{
				_sftp.CreateDirectory(remotePath);
			}
			catch (SftpException ex)
			{
				if (ex.Status == SftpExceptionStatus.ProtocolError)
					throw new BatchTransferException(string.Format(Culture, "Cannot create remote directory ('{0}'). {1}", remotePath, ex.Message), ex);
				throw;
			}
		}

		/// <summary>
		/// Uploads a file (overwrites if exists).
		/// </summary>
		/// <param name="localItem">Local file info.</param>
		/// <param name="remoteItem">Remote file info.</param>
		/// <param name="localPath">Absolute local path.</param>
		/// <param name="remotePath">Absolute remote path.</param>
		/// <param name="overwrite">Whether to overwrite file if it exists.</param>
		/// <returns>Number of transferred bytes.</returns>
		protected override long PutFile(object localItem, object remoteItem, string localPath, string remotePath, bool overwrite)
		{
			return PutFile(SftpOpenMode.Truncate, localPath, remotePath, 0, 0);
		}

		/// <summary>
		/// Uploads a file (resumes transfer).
		/// </summary>
		/// <param name="localItem">Local file info.</param>
		/// <param name="remoteItem">Remote file info.</param>
		/// <param name="localPath">Absolute local path.</param>
		/// <param name="remotePath">Absolute remote path.</param>
		/// <param name="localOffset">Local offset.</param>
		/// <param name="remoteOffset">Remote offset.</param>
		/// <returns>Number of transferred bytes.</returns>
		protected override long PutFile(object localItem, object remoteItem, string localPath, string remotePath, long localOffset, long remoteOffset)
		{
			return PutFile(SftpOpenMode.None, localPath, remotePath, localOffset, remoteOffset);
		}

		/// <summary>
		/// Uploads a file.
		/// </summary>
		/// <param name="mode">Open mode specifier.</param>
		/// <param name="localPath">Absolute local path.</param>
		/// <param name="remotePath">Absolute remote path.</param>
		/// <param name="localOffset">Local offset.</param>
		/// <param name="remoteOffset">Remote offset.</param>
		/// <returns>Number of transferred bytes.</returns>
		private long PutFile(SftpOpenMode mode, string localPath, string remotePath, long localOffset, long remoteOffset)
		{
			try
			{
				return _sftp.PutFileInternal(mode, _abortSignal.State, remotePath, localPath, remoteOffset, localOffset, -1);
			}
			catch (IOException ex)
			{
				throw new BatchTransferException(string.Format(Culture, "Cannot read file ('{0}'). {1}", localPath, ex.Message), ex);
			}
			catch (SftpException ex)
			{
				if (ex.Status == SftpExceptionStatus.ProtocolError || ex.Status == SftpExceptionStatus.OperationFailure)
					throw new BatchTransferException(string.Format(Culture, "Cannot upload file ('{0}'). {1}", localPath, ex.Message), ex);
				throw;
			}
		}

		/// <summary>
		/// Downloads a file (overwrites if exists).
		/// </summary>
		/// <param name="remoteItem">Remote file info.</param>
		/// <param name="localItem">Local file info.</param>
		/// <param name="remotePath">Absolute remote path.</param>
		/// <param name="localPath">Absolute local path.</param>
		/// <param name="overwrite">Whether to overwrite local file if it exists.</param>
		/// <returns>Number of transferred bytes.</returns>
		protected override long GetFile(object remoteItem, object localItem, string remotePath, string localPath, bool overwrite)
		{
			return GetFile(FileMode.Create, remotePath, localPath, 0, 0);
		}

		/// <summary>
		/// Downloads a file (resumes transfer).
		/// </summary>
		/// <param name="remoteItem">Remote file info.</param>
		/// <param name="localItem">Local file info.</param>
		/// <param name="remotePath">Absolute remote path.</param>
		/// <param name="localPath">Absolute local path.</param>
		/// <param name="remoteOffset">Remote offset.</param>
		/// <param name="localOffset">Local offset.</param>
		/// <returns>Number of transferred bytes.</returns>
		protected override long GetFile(object remoteItem, object localItem, string remotePath, string localPath, long remoteOffset, long localOffset)
		{
			return GetFile(FileMode.OpenOrCreate, remotePath, localPath, remoteOffset, localOffset);
		}

		/// <summary>
		/// Downloads a file.
		/// </summary>
		/// <param name="mode">Open mode specifier.</param>
		/// <param name="remotePath">Absolute remote path.</param>
		/// <param name="localPath">Absolute local path.</param>
		/// <param name="remoteOffset">Remote offset.</param>
		/// <param name="localOffset">Local offset.</param>
		/// <returns>Number of transferred bytes.</returns>
		private long GetFile(FileMode mode, string remotePath, string localPath, long remoteOffset, long localOffset)
		{
			try
			{
				return _sftp.GetFileInternal(mode, _abortSignal.State, remotePath, localPath, remoteOffset, localOffset, -1);
			}
			catch (IOException ex)
			{
				throw new BatchTransferException(string.Format(Culture, "Cannot write file ('{0}'). {1}", localPath, ex.Message), ex);
			}
			catch (SftpException ex)
			{
				if (ex.Status == SftpExceptionStatus.ProtocolError || ex.Status == SftpExceptionStatus.OperationFailure)
					throw new BatchTransferException(string.Format(Culture, "Cannot download file ('{0}'). {1}", remotePath, ex.Message), ex);
				throw;
			}
		}

		/// <summary>
		/// Raises the <c>BatchTransferProblemDetected</c> event.
		/// </summary>
		/// <param name="e">Information about the exception.</param>
		/// <param name="remoteInfo">Source file info.</param>
		/// <param name="localInfo">Destination file info.</param>
		protected override void OnBatchTransferProblemDetected(BatchTransferExceptionEventArgs e, FileItemInfo remoteInfo, FileItemInfo localInfo)
		{
			if (_batchTransferProblemDetected != null)
			{
				long remoteLength;
				DateTime remoteLastModified;
				if (remoteInfo == null)
				{
					remoteLength = -1;
					remoteLastModified = DateTime.MinValue;
				}
				else
				{
					remoteLength = remoteInfo.Length;
					remoteLastModified = remoteInfo.LastModified;
				}

				long localLength;
				DateTime localLastModified = DateTime.MinValue;
				if (localInfo == null)
				{
					localLength = -1;
					localLastModified = DateTime.MinValue;
				}
				else
				{
					localLength = localInfo.Length;
					localLastModified = localInfo.LastModified;
				}

				SftpBatchTransferProblemDetectedEventArgs args = new SftpBatchTransferProblemDetectedEventArgs(
					e.Exception as SftpBatchTransferException,
					_putFile ? SftpTransferState.CopyingFromClient : SftpTransferState.CopyingFromServer,
					(SftpBatchTransferAction)e.Action,
					(SftpBatchTransferAction)e.PossibleActions,
					remoteLength,
					remoteLastModified,
					localLength,
					localLastModified,
					_putFile ? InvalidRemoteFileNameChars : InvalidLocalFileNameChars);

				_batchTransferProblemDetected(_sftp, args);

				e.Action = (BatchTransferAction)args.Action;
				e.NewName = args.NewName;
			}
		}

		/// <summary>
		/// Raises the <c>BatchTransferProgress</c> event.
		/// </summary>
		/// <param name="operation">Current operation.</param>
		/// <param name="remotePath">Remote file path.</param>
		/// <param name="localPath">Local file path.</param>
		protected override void OnBatchTransferProgress(BatchTransferOperation operation, string remotePath, string localPath)
		{
			OnBatchTransferProgress(operation, null, remotePath, localPath);
		}

		/// <summary>
		/// Raises the <c>BatchTransferProgress</c> event.
		/// </summary>
		/// <param name="operation">Current operation.</param>
		/// <param name="transferringFileInfo">Info about currently transferring file.</param>
		/// <param name="remotePath">Remote file path.</param>
		/// <param name="localPath">Local file path.</param>
		protected override void OnBatchTransferProgress(BatchTransferOperation operation, FileItemInfo transferringFileInfo, string remotePath, string localPath)
		{
			if (_batchTransferProgress != null)
				_batchTransferProgress(_sftp,
					new SftpBatchTransferProgressEventArgs(_putFile ? SftpTransferState.CopyingFromClient : SftpTransferState.CopyingFromServer,
						(SftpBatchTransferOperation)operation,
						remotePath, localPath,
						transferringFileInfo == null ? -1 : transferringFileInfo.Length,
						transferringFileInfo == null ? DateTime.MinValue : transferringFileInfo.LastModified,
						_filesTotal, _filesProcessed, _filesTransferred, _bytesTotal, _bytesProcessed));
		}
	}
}
