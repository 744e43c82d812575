/*
 * Adapts a generic batch transfer engine to one FTP session held in _ftp, supplying remote item
 * lookup, directory listing, single-file upload and download, error wrapping and event forwarding.
 * The engine drives the overrides, and the listing, STOR upload and RETR download steps each set
 * the session's InBatchStep flag and clear it in a finally block. Listing adds matching files to
 * the running file and byte totals, which progress events later report with the processed counts.
 * Problem and progress callbacks become FTP-specific event args, and the problem handler's chosen
 * action and new name are written back to the engine. Upload or download direction is read from
 * the inherited _putFile flag.
 */
using System;
using System.Collections;
using System.IO;
using System.Text.RegularExpressions;
using Rebex;
using Rebex.Net;

namespace Ftp.Internal
{
	/// <summary>
	/// FTP batch operations.
	/// </summary>
	internal class FtpBatchTransfer : BatchTransferEngine
	{
		/// <summary>
		/// Constructs a new instance of <see cref="FtpBatchTransfer"/> class.
		/// </summary>
		public FtpBatchTransfer(Rebex.Net.Ftp ftp, FtpBatchTransferProblemDetectedEventHandler batchTransferProblemDetected, FtpBatchTransferProgressEventHandler batchTransferProgress)
		{
			// Either handler may be null; the matching event is then simply not raised.
			_ftp = ftp;
			_batchTransferProblemDetected = batchTransferProblemDetected;
			_batchTransferProgress = batchTransferProgress;
		}

		/// <exclude/>
		protected override bool HasExtendedRemoteFileItemInfo
		{
			// Returns false; the extended lookup overload below only throws NotSupportedException.
			get { return false; }
		}

		/// <exclude/>
		protected override FileSystemEntry GetRemoteFileItemInfo(string remotePath, bool followSymlinks, bool failIfNotFound, object expectedRemoteItem)
		{
			throw new NotSupportedException("Extended GetRemoteFileItemInfo method not supported.");
		}

		/// <exclude/>
		protected override FileSystemEntry GetRemoteFileItemInfo(string remotePath, object expectedRemoteItem)
		{
			// The current directory and the root are answered without a server call, as a
			// directory entry with no item, size 0 and DateTime.MinValue.
			if (remotePath == "." || remotePath == "/")
			{
				return new FileSystemEntry(null, remotePath, remotePath, false, false, true, 0, DateTime.MinValue);
			}
			// A null result means the item was not found, and null is passed on to the engine.
			FtpItem item = _ftp.GetItemInfo(remotePath, false);
			if (item == null)
				return null;
			// The name is cut from the path with the remote side's separators: target ones when
			// uploading, source ones when downloading.
			return new FileSystemEntry(item, GetFileName(remotePath, _putFile ? _targetDirectorySeparators : _sourceDirectorySeparators), remotePath, item.IsSymlink, item.IsFile, item.IsDirectory, item.Size, item.Modified);
		}

		/// <exclude/>
		protected override void AppendRemoteFileList(ArrayList dirs, ArrayList files, LinkPathInfo remotePathDesc, Regex nameFilter, bool appendDirs, bool isXCopy, string remotePath, string localPath)
		{
			// An entry for the directory itself (no item, size 0) is added before its contents.
			files.Add(new FileEntryInfo(null, remotePathDesc.Name, remotePathDesc.Path, 0, true));
			FtpList entries = GetRemoteList(remotePathDesc.Path);

			for (int i = 0; i < entries.Count; i++)
			{
				// Only files count toward the totals; for example two matching files of 100 and
				// 250 bytes add 2 to _filesTotal and 350 to _bytesTotal.
				if (entries[i].IsFile)
				{
					if (nameFilter == null || nameFilter.IsMatch(entries[i].Name))
					{
						files.Add(new FileEntryInfo(entries[i], entries[i].Name, entries[i].Size));
						_bytesTotal += entries[i].Size;
						_filesTotal++;
					}
				}
				else if (entries[i].IsSymlink || entries[i].IsDirectory)
				{
					// Directories are queued only when appendDirs is set, but symlinks are queued
					// regardless; for xcopy the name filter is not applied to them.
					if ((appendDirs || !entries[i].IsDirectory) && (nameFilter == null || isXCopy || nameFilter.IsMatch(entries[i].Name)))
					{
						// When a marked path exists it is extended with the child name in step
						// with the real path.
						if (remotePathDesc.MarkedPath == null)
							dirs.Add(new LinkPathInfo(entries[i].Name, PathCombine(remotePathDesc.Path, entries[i].Name, true), null, entries[i].IsSymlink));
						else
							dirs.Add(new LinkPathInfo(entries[i].Name, PathCombine(remotePathDesc.Path, entries[i].Name, true), PathCombine(remotePathDesc.MarkedPath, entries[i].Name, true), entries[i].IsSymlink));
					}
				}
				else
				{
					// Entries that are neither file, symlink nor directory are reported through
					// HandleException, offering ThrowException and Skip, with the remote and local
					// paths extended by the entry name.
					remotePath = PathCombine(remotePath, entries[i].Name, true);
					localPath = PathCombine(localPath, entries[i].Name, false);
					Exception ex = CreateBatchException(string.Format("'{0}' is not file or directory.", remotePath), null, TransferError.NotFileOrDirectory, remotePath, localPath);
					ConflictAction action;
					HandleException(ex, TransferError.NotFileOrDirectory, remotePath, localPath, ConflictAction.ThrowException, ConflictAction.Skip, out action);
				}
			}
		}

		/// <exclude/>
		protected override char ServerDirectorySeparatorChar
		{
			get { return '/'; }
		}

		/// <exclude/>
		protected override char ServerAltDirectorySeparatorChar
		{
			get { return '\\'; }
		}

		/// <exclude/>
		protected override char[] InvalidRemoteFileNameChars
		{
			get
			{
				// Built lazily into a static field, so every instance shares one array: the FTP
				// invalid path characters followed by five more (both wildcards, colon and both
				// separators), giving length n + 5.
				if (_invalidRemoteFileNameChars == null)
				{
					int length = Rebex.Net.Ftp.InvalidRemotePathChars.Length;
					_invalidRemoteFileNameChars = new char[length + 5];
					Array.Copy(Rebex.Net.Ftp.InvalidRemotePathChars, 0, _invalidRemoteFileNameChars, 0, length);
					_invalidRemoteFileNameChars[length + 0] = '*';
					_invalidRemoteFileNameChars[length + 1] = '?';
					_invalidRemoteFileNameChars[length + 2] = ':';
					_invalidRemoteFileNameChars[length + 3] = ServerDirectorySeparatorChar;
					_invalidRemoteFileNameChars[length + 4] = ServerAltDirectorySeparatorChar;
				}
				return _invalidRemoteFileNameChars;
			}
		}

		/// <exclude/>
		protected override bool IsInnerObjectUsable()
		{
			// Transfers continue only while the session is in the Ready state.
			return _ftp.State == FtpState.Ready;
		}

		/// <exclude/>
		protected override Exception CreateException(string message, Exception ex)
		{
			// An FtpException cause is wrapped through the four-argument constructor; any other
			// cause through the three-argument one.
			FtpException fe = ex as FtpException;
			if (fe != null)
				return new FtpException(message, fe, FtpExceptionStatus.OperationFailure, 0);
			return new FtpException(message, ex, FtpExceptionStatus.OperationFailure);
		}

		/// <exclude/>
		protected override Exception CreateBatchException(string message, Exception ex, TransferError type, string remotePath, string localPath)
		{
			// The cast maps TransferError to FtpBatchTransferProblemType by underlying value, so
			// both enums must keep matching numbers.
			FtpException fe = ex as FtpException;
			if (fe != null)
				return new FtpBatchTransferException(message, fe, (FtpBatchTransferProblemType)type, remotePath, localPath);
			return new FtpBatchTransferException(message, ex, (FtpBatchTransferProblemType)type, remotePath, localPath);
		}

		protected override void CreateRemoteDirectory(string remotePath, string localPath)
		{
			_ftp.CreateDirectoryForBatch(remotePath);
		}

		/// <exclude/>
		protected override long PutFile(object localItem, object remoteItem, string localPath, string remotePath, bool overwrite)
		{
			// The overwrite flag is not passed on; the transfer starts at offset 0 on both sides.
			return PutFile(localItem, remoteItem, localPath, remotePath, 0, 0);
		}

		/// <exclude/>
		protected override long PutFile(object localItem, object remoteItem, string localPath, string remotePath, long localOffset, long remoteOffset)
		{
			// With localOffset 1000 the first 1000 local bytes are skipped and the rest is sent
			// with STOR starting at remoteOffset; the upload result's Length is returned.
			using (Stream stream = File.OpenRead(localPath))
			{
				try
				{
					// Set inside try so the finally clears it even when the upload throws.
					_ftp.InBatchStep = true;
					if (localOffset > 0)
						stream.Seek(localOffset, SeekOrigin.Begin);
					return _ftp.UploadInternal("STOR", remotePath, stream, remoteOffset, -1).Length;
				}
				finally
				{
					_ftp.InBatchStep = false;
				}
			}
		}

		/// <exclude/>
		protected override long GetFile(object remoteItem, object localItem, string remotePath, string localPath, bool overwrite)
		{
			return GetFile(remoteItem, localItem, remotePath, localPath, 0, 0);
		}

		/// <exclude/>
		protected override long GetFile(object remoteItem, object localItem, string remotePath, string localPath, long remoteOffset, long localOffset)
		{
			FileStream stream = null;
			try
			{
				// A positive offset opens the existing file for writing without truncation and
				// moves the freshly opened stream forward by localOffset; otherwise the file is
				// created or truncated.
				if (localOffset > 0)
				{
					stream = File.OpenWrite(localPath);
					stream.Seek(localOffset, SeekOrigin.Current);
				}
				else
				{
					stream = File.Create(localPath);
				}
				_ftp.InBatchStep = true;
				// The value returned by DownloadInternal is returned as the transferred length.
				return _ftp.DownloadInternal("RETR " + remotePath, stream, remoteOffset);
			}
			finally
			{
				// Runs on failure too, clearing the flag and closing the file if it was opened.
				_ftp.InBatchStep = false;
				if (stream != null)
					stream.Close();
			}
		}

		/// <exclude/>
		protected override void OnBatchTransferProblemDetected(FileErrorEventArgs e, FileSystemEntry remoteInfo, FileSystemEntry localInfo)
		{
			if (_batchTransferProblemDetected != null)
			{
				long remoteSize, localSize;
				DateTime remoteModified, localModified = DateTime.MinValue;
				// Missing entries are reported as size -1 and DateTime.MinValue.
				if (remoteInfo == null)
				{
					remoteSize = -1;
					remoteModified = DateTime.MinValue;
				}
				else
				{
					remoteSize = remoteInfo.Length;
					remoteModified = remoteInfo.LastModified;
				}
				if (localInfo == null)
				{
					localSize = -1;
					localModified = DateTime.MinValue;
				}
				else
				{
					localSize = localInfo.Length;
					localModified = localInfo.LastModified;
				}
				FtpBatchTransferProblemDetectedEventArgs args = new FtpBatchTransferProblemDetectedEventArgs(
					e.Error as FtpBatchTransferException, (_putFile ? FtpTransferState.Uploading : FtpTransferState.Downloading), (FtpBatchTransferAction)e.Action, (FtpBatchTransferAction)e.PossibleActions,
					remoteSize, remoteModified, localSize, localModified,
					(_putFile ? this.InvalidRemoteFileNameChars : InvalidLocalFileNameChars));

				_batchTransferProblemDetected(_ftp, args);
				// The handler's decision is copied back by enum cast so the engine acts on it.
				e.Action = (ConflictAction)args.Action;
				e.NewName = args.NewName;
			}
		}

		/// <exclude/>
		protected override void OnBatchTransferProgress(TransferEvent operation, string remotePath, string localPath)
		{
			// Without file info the event reports size -1 and DateTime.MinValue.
			OnBatchTransferProgress(operation, null, remotePath, localPath);
		}

		/// <exclude/>
		protected override void OnBatchTransferProgress(TransferEvent operation, FileSystemEntry transferringFileInfo, string remotePath, string localPath)
		{
			// File and byte counters are the engine's running values at the moment of the call.
			if (_batchTransferProgress != null)
				_batchTransferProgress(_ftp, new FtpBatchTransferProgressEventArgs((_putFile ? FtpTransferState.Uploading : FtpTransferState.Downloading), (FtpBatchTransferOperation)operation, remotePath, localPath,
					(transferringFileInfo == null ? -1 : transferringFileInfo.Length), (transferringFileInfo == null ? DateTime.MinValue : transferringFileInfo.LastModified),
					_filesTotal, _filesProcessed, _filesTransferred, _bytesTotal, _bytesProcessed));
		}

		/// <exclude/>
		protected override void CheckAborted()
		{
			// Abort detection is delegated to the session's connection check.
			_ftp.CheckStillConnected();
		}

		/// <exclude/>
		protected override Exception GetAbortException(Exception ex)
		{
			// Only an inner FtpException with OperationAborted status yields a new FtpException;
			// every other case gives null.
			if (ex == null)
				return null;

			FtpException fe = ex.InnerException as FtpException;
			if (fe != null && fe.Status == FtpExceptionStatus.OperationAborted)
				return new FtpException(fe);

			return null;
		}

		/// <summary>
		/// Lists one remote directory with InBatchStep set for the call and cleared afterwards.
		/// </summary>
		private FtpList GetRemoteList(string remoteDirectory)
		{
			try
			{
				_ftp.InBatchStep = true;
				return _ftp.GetList(remoteDirectory);
			}
			finally
			{
				_ftp.InBatchStep = false;
			}
		}
		
		private Rebex.Net.Ftp _ftp;
		private FtpBatchTransferProblemDetectedEventHandler _batchTransferProblemDetected;
		private FtpBatchTransferProgressEventHandler _batchTransferProgress;
		/// <summary>
		/// Static, so the cache built by InvalidRemoteFileNameChars is shared by all instances.
		/// </summary>
		private static char[] _invalidRemoteFileNameChars;
	}
}
