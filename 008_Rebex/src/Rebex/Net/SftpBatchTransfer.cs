/*
 * Adapts the generic BatchTransfer engine to an Sftp session: the base class drives traversal and
 * calls the overrides here to stat, list, create, upload, download and delete remote items, which
 * forward to synchronous Sftp calls sharing the AsynchronousContext and the base's _info.
 * SftpException with ProtocolError status (and, for uploads and downloads, OperationFailure or a
 * local IOException) is rewrapped as BatchTransferException with a path-specific message, while
 * other SftpExceptions are rethrown unchanged. Base events are relayed to the Sftp handlers.
 * GetItems runs a traversal with no action just to collect the matched items.
 */
using System;
using System.Text.RegularExpressions;
using Rebex.IO;

namespace Rebex.Net
{
	internal class SftpBatchTransfer : BatchTransfer
	{
		private Sftp _sftp;
		private AsynchronousContext _context;
		private char[] _invalidRemoteFileNameChars;

		public SftpBatchTransfer(Sftp sftp, AsynchronousContext context)
		{
			_sftp = sftp;
			_context = context;
		}

		/// <summary>
		/// Hides the base overload: the single file set is wrapped into a collection and null is
		/// passed as the last argument.
		/// </summary>
		public new void Transfer(TransferAction action, BatchFileSet sourceFilter, string targetPath, TransferMethod transferMethod, MoveMode moveMode, LinkProcessingMode linkMode, ActionOnExistingFiles existingFileMode)
		{
			base.Transfer(action, new BatchFileSetCollection(sourceFilter), targetPath, transferMethod, moveMode, linkMode, existingFileMode, null);
		}

		public SftpItemCollection GetItems(BatchFileSet sourceFilter, LinkProcessingMode linkMode)
		{
			// TransferAction.None makes the base only traverse and fill _transferItems, so nothing
			// is copied, moved or deleted.
			base.Transfer(TransferAction.None, new BatchFileSetCollection(sourceFilter), null, TransferMethod.Copy, MoveMode.All, linkMode, ActionOnExistingFiles.ThrowException, null);

			SftpItemCollection items = new SftpItemCollection();
			items.UsePath = true;

			// The loop runs backwards, so the returned collection lists items in the reverse of
			// their _transferItems order.
			for (int i = _transferItems.Count - 1; i >= 0; i--)
			{
				TransferItem transferItem = _transferItems[i].Item;
				// For a link, the original link item is returned instead of the item it resolves
				// to.
				SftpItem item = (transferItem.IsLink ? transferItem.OriginalLink : transferItem.Item) as SftpItem;
				items.Add(item);
			}

			return items;
		}

		protected override char ServerDirectorySeparatorChar
		{
			get { return '/'; }
		}

		protected override char ServerAltDirectorySeparatorChar
		{
			// Windows servers also take a backslash as a separator; for any other server type both
			// separator properties are '/'.
			get { return (_sftp.ServerType == SftpServerType.Windows) ? '\\' : '/'; }
		}

		protected override char[] InvalidRemoteFileNameChars
		{
			get
			{
				if (_invalidRemoteFileNameChars == null)
				{
					int length = Sftp.InvalidRemotePathChars.Length;
					// Four extra slots hold '*', '?', ':' and '/', plus a fifth for the alternate
					// separator only when it differs; e.g. a Windows server adds '\\' for five
					// extras, others add four so '/' is not stored twice.
					_invalidRemoteFileNameChars = new char[length + ((ServerDirectorySeparatorChar == ServerAltDirectorySeparatorChar) ? 4 : 5)]; 
					Array.Copy(Sftp.InvalidRemotePathChars, 0, _invalidRemoteFileNameChars, 0, length);
					_invalidRemoteFileNameChars[length] = '*';
					_invalidRemoteFileNameChars[length + 1] = '?';
					_invalidRemoteFileNameChars[length + 2] = ':';
					_invalidRemoteFileNameChars[length + 3] = ServerDirectorySeparatorChar;
					if (ServerDirectorySeparatorChar != ServerAltDirectorySeparatorChar)
						_invalidRemoteFileNameChars[length + 4] = ServerAltDirectorySeparatorChar;
				}
				return _invalidRemoteFileNameChars;
			}
		}

		protected override bool CanResolveLinks
		{
			get { return true; }
		}

		protected override TimeComparisonGranularity Granularity
		{
			get { return _sftp.Settings.TimeComparisonGranularity; }
		}

		protected override bool RecheckItemExistence
		{
			get { return _sftp.Settings.RecheckItemExistence; }
		}

		/// <summary>
		/// The batch can continue only while the session is in the Ready state.
		/// </summary>
		protected override bool IsInnerObjectUsable()
		{
			return _sftp.State == SftpState.Ready;
		}

		protected override string GetRemoteFullPath(string path)
		{
			return _sftp.GetAbsolutePath(path, true);
		}

		protected override void CheckAborted()
		{
			// An abort requested through the context surfaces as an SftpException with
			// OperationAborted status.
			if (_context.Aborting)
				throw new SftpException("The operation was aborted.", null, SftpExceptionStatus.OperationAborted);
		}

		protected override Exception GetAbortException(Exception ex)
		{
			// Only an abort carried as an inner SftpException with OperationAborted status is
			// turned into a new SftpException; a null input and every other exception give null.
			if (ex == null)
				return null;

			SftpException sex = ex.InnerException as SftpException;
			if (sex != null && sex.Status == SftpExceptionStatus.OperationAborted)
				return new SftpException(sex);
			
			return null;
		}

		protected override void Log(string format, params object[] args)
		{
			_sftp.Log(LogLevel.Info, "Batch", format, args);
		}

		protected override TransferItem ResolveLink(string remotePath, bool failIfNotFound, TransferItem expectedRemoteItem)
		{
			// Resolving a link follows symlinks and may fail on a missing item, while the plain
			// lookup below does neither.
			return GetRemoteItem(remotePath, expectedRemoteItem, failIfNotFound, true);
		}

		protected override TransferItem GetRemoteItem(string remotePath, TransferItem expectedRemoteItem)
		{
			return GetRemoteItem(remotePath, expectedRemoteItem, false, false);
		}

		private TransferItem GetRemoteItem(string remotePath, TransferItem expectedRemoteItem, bool failIfNotFound, bool followSymlinks)
		{
			try
			{
				// Trailing separators of either kind are stripped before the stat, e.g. "/data/"
				// becomes "/data".
				string path = remotePath.TrimEnd(base.RemoteDirectorySeparators);
				if (path.Length == 0)
				{
					// remote path = "/", path = ""
					// we should not trim the last slash
					path = remotePath;
				}

				SftpItem item = _sftp.GetInfoSync(path, failIfNotFound, followSymlinks, false, _context);
				// A missing item gives null when failIfNotFound is false.
				if (item == null)
					return null;

				string name = ResolveRemoteName(expectedRemoteItem, item.Name);
				// The item keeps the untrimmed remotePath, and its name may be replaced by
				// ResolveRemoteName using the expected item.
				item.SetPathAndName(remotePath, name);

				return new TransferItem(item, name, remotePath);
			}
			catch (SftpException ex)
			{
				if (ex.Status == SftpExceptionStatus.ProtocolError)
					throw new BatchTransferException(ex);

				// A bare throw rethrows the original exception with its stack trace intact.
				throw;
			}
		}

		protected override int ProcessRemoteDirectory(TraversalPathInfo traversalInfo, bool addNewInfos)
		{
			SftpItemCollection items;

			try
			{
				string path;
				// "." stands for the current remote directory, so a null path is handed to
				// ToPathAndFilter.
				if (traversalInfo.SourcePath == ".")
					path = null;
				else
					path = traversalInfo.SourcePath;

				Regex filter;
				// ToPathAndFilter returns the directory to list and outputs a Regex filter applied
				// by GetListSync.
				path = _sftp.ToPathAndFilter(path, out filter);

				items = _sftp.GetListSync(path, filter, _context, _info);
			}
			catch (SftpException ex)
			{
				if (ex.Status == SftpExceptionStatus.ProtocolError)
				{
					string message = StringUtil.Format("Error when retrieving items from a remote directory ('{0}'). {1}", traversalInfo.SourcePath, ex.Message);
					throw new BatchTransferException(message, ex);
				}

				throw;
			}

			// When addNewInfos is false, the listing is only counted and nothing is queued for
			// traversal.
			if (addNewInfos)
			{
				string sourcePath, name;

				for (int i = 0; i < items.Count; i++)
				{
					var item = items[i];
					ResolveRemotePathAndName(traversalInfo.SourcePath, item.Name, out sourcePath, out name);

					// if this item is a directory, it will eventually pass the filter
					// if not, then we need to check it
					if (!item.IsFile || traversalInfo.FileSet.IsMatch(sourcePath, _sourceDirectorySeparators))
					{
						item.SetPathAndName(sourcePath, name);
						AddNewTraversalInfo(traversalInfo, new TransferItem(item, name, sourcePath));
					}
				}
			}

			// The count covers every listed item, including files the file set rejected.
			return items.Count;
		}

		protected override Exception CreateException(string message)
		{
			return new SftpException(message, SftpExceptionStatus.OperationFailure);
		}

		protected override Exception CreateBatchException(string message, Exception ex, TransferProblemType type)
		{
			SftpException sex = ex as SftpException;
			// The original SftpException status is kept unless the problem type is
			// OperationAborted; a non-Sftp exception becomes the inner exception with
			// OperationFailure status.
			SftpException ex2
				= (sex != null)
				? new SftpException(sex, message, (type == TransferProblemType.OperationAborted) ? SftpExceptionStatus.OperationAborted : sex.Status)
				: new SftpException(message, ex, (type == TransferProblemType.OperationAborted) ? SftpExceptionStatus.OperationAborted : SftpExceptionStatus.OperationFailure);

			// Attaches the problem type and the current remote and local paths from _info.
			ex2.SetBatchInfo(type, _info.RemotePath, _info.LocalPath);
			return ex2;
		}

		protected override void CreateRemoteDirectory(string remotePath)
		{
			try
			{
				_sftp.CreateDirectory(remotePath);
			}
			catch (SftpException ex)
			{
				if (ex.Status == SftpExceptionStatus.ProtocolError)
					throw new BatchTransferException(StringUtil.Format("Cannot create remote directory ('{0}'). {1}", remotePath, ex.Message), ex);

				throw;
			}
		}

		protected override long PutFile(TransferItem localItem, TransferItem remoteItem, string localPath, string remotePath, bool overwrite)
		{
			// A whole-file upload opens the remote file with Truncate and starts at offset 0 on
			// both sides; resuming below uses SftpOpenMode.None with the given offsets.
			return PutFile(SftpOpenMode.Truncate, localPath, remotePath, 0, 0);
		}

		protected override long PutFile(TransferItem localItem, TransferItem remoteItem, string localPath, string remotePath, long localOffset, long remoteOffset)
		{
			return PutFile(SftpOpenMode.None, localPath, remotePath, localOffset, remoteOffset);
		}

		private long PutFile(SftpOpenMode mode, string localPath, string remotePath, long localOffset, long remoteOffset)
		{
			try
			{
				// PutFileInternalSync takes the remote offset before the local one.
				return _sftp.PutFileInternalSync(mode, _context, remotePath, localPath, remoteOffset, localOffset, -1, _info);
			}
			catch (System.IO.IOException ex)
			{
				throw new BatchTransferException(StringUtil.Format("Cannot read file ('{0}'). {1}", localPath, ex.Message), ex);
			}
			catch (SftpException ex)
			{
				if (ex.Status == SftpExceptionStatus.ProtocolError || ex.Status == SftpExceptionStatus.OperationFailure)
					throw new BatchTransferException(StringUtil.Format("Cannot upload file ('{0}'). {1}", localPath, ex.Message), ex);

				throw;
			}
		}

		protected override long GetFile(TransferItem remoteItem, TransferItem localItem, string remotePath, string localPath, bool overwrite)
		{
			// FileMode.Create empties or creates the local file, while the resume overload uses
			// OpenOrCreate so existing bytes stay in place for writing at localOffset.
			return GetFile(System.IO.FileMode.Create, remotePath, localPath, 0, 0);
		}

		protected override long GetFile(TransferItem remoteItem, TransferItem localItem, string remotePath, string localPath, long remoteOffset, long localOffset)
		{
			return GetFile(System.IO.FileMode.OpenOrCreate, remotePath, localPath, remoteOffset, localOffset);
		}

		private long GetFile(System.IO.FileMode mode, string remotePath, string localPath, long remoteOffset, long localOffset)
		{
			try
			{
				return _sftp.GetFileInternalSync(mode, _context, remotePath, localPath, remoteOffset, localOffset, -1, _info);
			}
			catch (System.IO.IOException ex)
			{
				throw new BatchTransferException(StringUtil.Format("Cannot write file ('{0}'). {1}", localPath, ex.Message), ex);
			}
			catch (SftpException ex)
			{
				if (ex.Status == SftpExceptionStatus.ProtocolError || ex.Status == SftpExceptionStatus.OperationFailure)
					throw new BatchTransferException(StringUtil.Format("Cannot download file ('{0}'). {1}", remotePath, ex.Message), ex);

				throw;
			}
		}

		protected override void DeleteRemoteItem(TransferItem remoteItem, string remotePath)
		{
			try
			{
				// Links are removed as files, never with the directory-removal call.
				if (remoteItem.IsFile || remoteItem.IsLink)
					_sftp.DeleteFileSync(_context, remotePath, _info);
				else
					_sftp.RemoveDirectorySync(_context, remotePath, _info);
			}
			catch (SftpException ex)
			{
				if (ex.Status == SftpExceptionStatus.ProtocolError)
				{
					string message = StringUtil.Format("Cannot delete remote {2} ('{0}'). {1}", remotePath, ex.Message, remoteItem.IsFile ? "file" : "directory");
					throw new BatchTransferException(message, ex);
				}

				throw;
			}
		}

		protected override void OnBatchTransferProblemDetected(BatchProblemEventArgs e, TransferItem remoteInfo, TransferItem localInfo)
		{
			// With no ProblemDetected handler attached, e is left unchanged and the batch problem
			// event is not raised either.
			if (_sftp.HasProblemDetectedHandler)
			{
				SftpProblemDetectedEventArgs arg = new SftpProblemDetectedEventArgs(EventHelper.CreateProblemDetectedEventArgsData(e));
				_sftp.CallProblemDetectedEvent(arg, _context);
				// The Sftp handler's reaction, overwrite condition and new name are copied back
				// into e before the batch event receives the same e.
				e.Reaction = EventHelper.ToBatchProblemReactions(arg.Reaction, arg.OverwriteCondition);
				e.NewName = arg.NewName;

				_sftp.CallBatchTransferProblemDetectedEvent(e, _context);
			}
		}

		protected override void OnBatchTransferProgress(BatchOperationStep step)
		{
			base.OnBatchTransferProgress(step);
			// The FileProcessed step reaches the base class but is not forwarded to the Sftp
			// progress event.
			if (_sftp.HasBatchTransferProgressHandler && step != BatchOperationStep.FileProcessed)
				_sftp.RaiseBatchTransferProgressEvent(step, _info, _context);
		}

		protected override object UserState
		{
			// The user state comes from the asynchronous context, so it is what was supplied to
			// the running operation.
			get { return _context.State; }
		}

		protected override bool HasTraversingHandler
		{
			get { return _sftp.HasTraversingHandler; }
		}

		protected override bool HasTransferProgressChangedHandler
		{
			get { return _sftp.HasTransferProgressChangedHandler; }
		}

		protected override bool HasDeleteProgressChangedHandler
		{
			get { return _sftp.HasDeleteProgressChangedHandler; }
		}

		protected override void OnTraversing(object info)
		{
			_sftp.RaiseTraversingEvent(info, _context);
		}

		protected override void OnTransferProgressChanged(object info)
		{
			_sftp.RaiseTransferProgressChangedEvent(info, _context);
		}

		protected override void OnDeleteProgressChanged(object info)
		{
			_sftp.RaiseDeleteProgressChangedEvent(info, _context);
		}
	}

}
