/*
 * Carries out batch upload, download, listing and deletion over an SFTP session by filling in the
 * hooks of the shared transfer base. TransferItems and ListTransferredItems start the base
 * Transfer. The base then calls back into GetRemoteItem, ProcessRemoteDirectory, PutFile, GetFile,
 * CreateRemoteDirectory and DeleteRemoteItem; each delegates to the session, passing the same
 * TransferContext and the base's current _info. Most hooks turn a ProtocolError SftpException
 * (and, for file transfers, also OperationFailure or an IOException) into RemoteTransferException
 * with a path-specific message, and rethrow other errors unchanged. Events, user state and abort
 * checks are routed through the session and _context.
 */
using System;
using System.IO;
using System.Net.Sockets;

namespace RemoteTransfer
{
	/// <summary>
	/// Transfers, lists and deletes items using SFTP.
	/// </summary>
	internal class SftpTransferEngine : Common.RemoteTransferBase
	{
		private Rebex.Net.Sftp _sftp;
		private TransferContext _context;
		/// <summary>
		/// Built on first use by InvalidRemoteFileNameChars and then reused.
		/// </summary>
		private char[] _invalidRemoteFileNameChars;

		public SftpTransferEngine(Rebex.Net.Sftp sftp, TransferContext context)
		{
			_sftp = sftp;
			_context = context;
		}

		public void TransferItems(Rebex.IO.TransferAction _action, Common.RemoteTraverser _sourceFileSet, string _destinationPathOrMask, Rebex.IO.TransferMethod _transferMethod, Rebex.IO.MoveMode _moveMode, Rebex.IO.LinkProcessingMode _linkProcessingMode, Rebex.IO.ActionOnExistingFiles _actionOnExistingFiles)
		{
			Transfer(_action, new Common.TransferRequest(_sourceFileSet), _destinationPathOrMask, _transferMethod, _moveMode, _linkProcessingMode, _actionOnExistingFiles, null);
		}

		public Rebex.Net.SftpItemCollection ListTransferredItems(Common.RemoteTraverser _sourceFileSet, Rebex.IO.LinkProcessingMode _linkProcessingMode)
		{
			// A List run has no destination and only collects items into _transferItems; the
			// result is then filled in reverse order, last collected item first.
			Transfer(Rebex.IO.TransferAction.List, new Common.TransferRequest(_sourceFileSet), null, Rebex.IO.TransferMethod.Copy, default(Rebex.IO.MoveMode), _linkProcessingMode, default(Rebex.IO.ActionOnExistingFiles), null);

			Rebex.Net.SftpItemCollection c = new Rebex.Net.SftpItemCollection();
			for (int i = _transferItems.Count - 1; i >= 0; i--)
			{
				Rebex.Net.SftpItem sftpItem = _transferItems[i].Source.Item as Rebex.Net.SftpItem;
				c.Add(sftpItem);
			}
			return c;
		}

		#region Overridden members

		/// <exclude/>
		protected override string GetRemoteFullPath(string path)
		{
			return _sftp.GetFullPath(path, true);
		}

		/// <exclude/>
		protected override void CheckAborted()
		{
			// A pending state on the shared context becomes an OperationAborted exception, which
			// GetAbortException recognises later.
			if (_context.IsPending)
				throw new Rebex.Net.SftpException("The operation was aborted.", null, Rebex.Net.SftpExceptionStatus.OperationAborted);
		}

		/// <exclude/>
		protected override Exception GetAbortException(Exception ex)
		{
			// Returns a fresh copy of the abort exception, so the original instance is not
			// rethrown.
			if (ex == null)
				return null;
			
			// An abort thrown directly or wrapped as the inner exception is recognised; anything
			// else returns null and is handled as a normal failure.
			if (ex is Rebex.Net.SftpException && ((Rebex.Net.SftpException)ex).Status == Rebex.Net.SftpExceptionStatus.OperationAborted)
				return new Rebex.Net.SftpException((Rebex.Net.SftpException)ex);
			if (ex.InnerException is Rebex.Net.SftpException && ((Rebex.Net.SftpException)ex.InnerException).Status == Rebex.Net.SftpExceptionStatus.OperationAborted)
				return new Rebex.Net.SftpException((Rebex.Net.SftpException)ex.InnerException);

			return null;
		}

		/// <summary>
		/// Links can be resolved over SFTP, so the base may call ResolveLink.
		/// </summary>
		protected override bool CanResolveLinks { get { return true;} }

		protected override Rebex.IO.ItemDateTimes RestoreDateTime { get { return _sftp.Settings.RestoreDateTime; } }

		protected override void RestoreRemoteFileDates(string targetPath, Common.RemoteItemInfo source)
		{
			// Only the last write time is restored, and only when the settings ask for it and the
			// source has one; a ProtocolError is wrapped with the target path, other errors are
			// rethrown.
			if ((_sftp.Settings.RestoreDateTime & Rebex.IO.ItemDateTimes.LastWriteTime) != 0 && source.LastWriteTime != null)
			{
				try
				{
					_sftp.SetFileDateTime(targetPath, (DateTime) source.LastWriteTime);
				}
				catch (Rebex.Net.SftpException se)
				{
					if (se.Status == Rebex.Net.SftpExceptionStatus.ProtocolError)
					{
						throw new Common.RemoteTransferException(
							string.Format(Culture, "Cannot restore last write time of the file ('{0}').", targetPath), se
						);
					}
					throw;
				}
			}
		}

        protected override Common.RemoteItemInfo ResolveLink(string remotePath, bool failIfNotFound, Common.RemoteItemInfo expectedRemoteItem)
        {
            // Follows the link target and can fail on a missing item when asked to.
            return GetItem(remotePath, expectedRemoteItem, failIfNotFound, true);
        }

        protected override Common.RemoteItemInfo GetRemoteItem(string remotePath, Common.RemoteItemInfo expectedRemoteItem)
        {
            // Never fails on a missing item and does not follow links; a missing item gives null.
            return GetItem(remotePath, expectedRemoteItem, false, false);
        }

        private Common.RemoteItemInfo GetItem(string remotePath, Common.RemoteItemInfo expectedRemoteItem, bool failIfNotFound, bool resolveLinkTarget)
        {
            try
            {
                // remove trailing separators (SftpStat does not expect them)
                string path = remotePath.TrimEnd(RemoteDirectorySeparators);
                // Trimming a root such as "/" leaves an empty string, so the untrimmed path is
                // used; "/dir/" becomes "/dir".
                if (path.Length == 0)
                    path = remotePath;

                Rebex.Net.SftpItem sftpInfo = _sftp.GetItemInfo(path, failIfNotFound, resolveLinkTarget, true, _context);
                if (sftpInfo == null)
                    return null;

                string sftpItemLocalName = ResolveRemoteName(expectedRemoteItem, sftpInfo.Name);

                // The stored path keeps the caller's untrimmed form, while the lookup used the
                // trimmed one.
                sftpInfo.SetPaths(remotePath, sftpItemLocalName);

                return new Common.RemoteItemInfo(sftpInfo, sftpItemLocalName, remotePath);
            }
            catch (Rebex.Net.SftpException se)
            {
                if (se.Status == Rebex.Net.SftpExceptionStatus.ProtocolError)
                    throw new Common.RemoteTransferException(se);
                throw;
            }
        }

		/// <exclude/>
		protected override int ProcessRemoteDirectory(Common.TraversalInfo traversalInfo, bool addNewInfos)
		{
			Rebex.Net.SftpItemCollection directoryCollection;
            string relativePath;
            System.Text.RegularExpressions.Regex mask;
			try
			{
				// "." stands for the session's current directory and is passed on as null.
				if (traversalInfo.RemotePath == ".")
				{
					// a special case to handle the current directory
					relativePath = null;
				}
				else
				{
					relativePath = traversalInfo.RemotePath;
				}

                // Splits off a trailing mask as a regex and returns the directory part that is
                // then listed.
                relativePath = _sftp.SplitPathAndMask(relativePath, out mask);
                directoryCollection = _sftp.ListItems(relativePath, mask, _context, _info);
            }
			catch (Rebex.Net.SftpException se)
			{
				if (se.Status == Rebex.Net.SftpExceptionStatus.ProtocolError)
				{
					string message = string.Format(Culture,
						"Error when retrieving items from a remote directory ('{0}'). {1}",
						traversalInfo.RemotePath, se.Message);

					throw new Common.RemoteTransferException(message, se);
				}
				throw;
			}

			// With addNewInfos false the listing only supplies the count.
			if (addNewInfos)
			{
				for (int i = 0; i < directoryCollection.Count; i++)
				{
					Rebex.Net.SftpItem directoryItem = directoryCollection[i];
                    string itemRemotePath;
					string itemLocalName;
                    ResolveRemotePathAndName(traversalInfo.RemotePath, directoryItem.Name, out itemRemotePath, out itemLocalName);

					// if we encounter a file, test it against the filter
					// we will allow directories (even those, that do not match)
					// because there may be a matching file in the directory, that will not
					// be processed otherwise
					if (!directoryItem.IsFile || traversalInfo.Traverser.IsMatch(itemRemotePath, _sourceDirectorySeparators, Rebex.IO.FileSetMatchMode.File))
					{
						directoryItem.SetPaths(itemRemotePath, itemLocalName);
						AddNewTraversalInfo(traversalInfo, new Common.RemoteItemInfo(directoryItem, itemLocalName, itemRemotePath));
					}
				}
			}
			// The count covers every listed item, including files the filter rejected.
			return directoryCollection.Count;
		}

		/// <exclude/>
		protected override char ServerDirectorySeparatorChar { get { return '/'; } }

		/// <exclude/>
		protected override char ServerAltDirectorySeparatorChar
		{
			// Windows servers also accept a backslash as separator.
			get { return _sftp.ServerType == Rebex.Net.SftpServerType.Windows ? '\\' : '/'; }
		}

		/// <exclude/>
		protected override char[] InvalidRemoteFileNameChars
		{
			get
			{
				if (_invalidRemoteFileNameChars == null)
				{
					int count = Rebex.Net.Sftp.InvalidFileNameChars.Length;
					// Four fixed extras (*, ?, : and the separator) plus a fifth slot when the
					// alternate separator differs. Example: on a Windows server the extras are * ?
					// : / \ and the array is count + 5 long; otherwise count + 4.
					_invalidRemoteFileNameChars = new char[count + (ServerDirectorySeparatorChar == ServerAltDirectorySeparatorChar ? 4 : 5)];
					Array.Copy(Rebex.Net.Sftp.InvalidFileNameChars, 0, _invalidRemoteFileNameChars, 0, count);
					_invalidRemoteFileNameChars[count] = '*';
					_invalidRemoteFileNameChars[count + 1] = '?';
					_invalidRemoteFileNameChars[count + 2] = ':';
					_invalidRemoteFileNameChars[count + 3] = ServerDirectorySeparatorChar;
					if (ServerDirectorySeparatorChar != ServerAltDirectorySeparatorChar)
						_invalidRemoteFileNameChars[count + 4] = ServerAltDirectorySeparatorChar;
				}

				return _invalidRemoteFileNameChars;
			}
		}

		/// <exclude/>
		protected override bool IsInnerObjectUsable()
		{
			// The session counts as usable only in the Ready state.
			return _sftp.State == Rebex.Net.SftpState.Ready;
		}

		/// <exclude/>
		protected override Exception CreateException(string message, Exception ex)
		{
			Rebex.Net.SftpException sex = ex as Rebex.Net.SftpException;
			
			if (sex != null)
			{
				// keep the transferred amount of data
				return new Rebex.Net.SftpException(
					message, sex, Rebex.Net.SftpExceptionStatus.OperationFailure, sex.Transferred
				);
			}

			// Errors of other types carry no transferred amount.
			return new Rebex.Net.SftpException(message, ex, Rebex.Net.SftpExceptionStatus.OperationFailure);
		}

		/// <exclude/>
		protected override Exception CreateBatchException(string message, Exception ex, Rebex.IO.TransferProblemType type)
		{
			Rebex.Net.SftpException sex = ex as Rebex.Net.SftpException;
			if (sex != null)
			{
				// Both branches record the current target and source paths; the cast only selects
				// the constructor overload taking an SftpException.
				return new Rebex.Net.SftpBatchTransferException(
					message, sex, type, _info.TargetPath, _info.SourcePath
				);
			}

			return new Rebex.Net.SftpBatchTransferException(
				message, ex, type, _info.TargetPath, _info.SourcePath
			);
		}

		/// <exclude/>
		protected override void CreateRemoteDirectory(string remotePath)
		{
			try
			{
				// A ProtocolError is wrapped with the directory path; other errors pass through.
				_sftp.CreateDirectory(remotePath);
			}
			catch (Rebex.Net.SftpException se)
			{
				if (se.Status == Rebex.Net.SftpExceptionStatus.ProtocolError)
				{
					throw new Common.RemoteTransferException(
						string.Format(Culture, "Cannot create remote directory ('{0}'). {1}", remotePath, se.Message), se
					);
				}
				throw;
			}			
		}

		/// <exclude/>
		protected override long PutFile(Common.RemoteItemInfo localItem, Common.RemoteItemInfo remoteItem, string localPath, string remotePath, bool overwrite)
		{
            // A fresh upload truncates the remote file and starts both sides at offset zero.
            return PutFileCore(SftpOpenFlags.Truncate, localPath, remotePath, 0L, 0L);
		}

		/// <exclude/>
		protected override long PutFile(Common.RemoteItemInfo localItem, Common.RemoteItemInfo remoteItem, string localPath, string remotePath, long localOffset, long remoteOffset)
		{
            return PutFileCore(default(SftpOpenFlags), localPath, remotePath, localOffset, remoteOffset); // resume
		}

        /// <summary>
        /// An IOException comes from reading the local file; ProtocolError and OperationFailure
        /// from the server are wrapped with the local path, and other statuses such as
        /// OperationAborted propagate unchanged.
        /// </summary>
        private long PutFileCore(SftpOpenFlags flags, string localPath, string remotePath, long localOffset, long remoteOffset)
        {
            try
            {
                return _sftp.UploadFile(flags, _context, remotePath, localPath, remoteOffset, localOffset, -1, _info);
            }
            catch (IOException ioException)
            {
                throw new Common.RemoteTransferException(
                  string.Format(Culture, "Cannot read file ('{0}'). {1}", localPath, ioException.Message), ioException
                );
            }
            catch (Rebex.Net.SftpException sftpException)
            {
                if (sftpException.Status == Rebex.Net.SftpExceptionStatus.ProtocolError ||
                  sftpException.Status == Rebex.Net.SftpExceptionStatus.OperationFailure)
                {
                    throw new Common.RemoteTransferException(
                      string.Format(Culture, "Cannot upload file ('{0}'). {1}", localPath, sftpException.Message), sftpException
                    );
                }
                throw;
            }
        }

		/// <exclude/>
		protected override long GetFile(Common.RemoteItemInfo remoteItem, Common.RemoteItemInfo localItem, string remotePath, string localPath, bool overwrite)
		{
            // Create truncates any existing local file; the resume overload uses OpenOrCreate,
            // which keeps existing local content.
            return GetFileCore(FileMode.Create, remotePath, localPath, 0L, 0L);
		}

		/// <exclude/>
		protected override long GetFile(Common.RemoteItemInfo remoteItem, Common.RemoteItemInfo localItem, string remotePath, string localPath, long remoteOffset, long localOffset)
		{
            return GetFileCore(FileMode.OpenOrCreate, remotePath, localPath, remoteOffset, localOffset);
        }

        /// <summary>
        /// Mirrors PutFileCore: an IOException is a local write failure, and server failures are
        /// wrapped with the remote path.
        /// </summary>
        private long GetFileCore(FileMode mode, string remotePath, string localPath, long remoteOffset, long localOffset)
        {
            try
            {
                return _sftp.DownloadFile(mode, _context, remotePath, localPath, remoteOffset, localOffset, -1, _info);
            }
            catch (IOException ioException)
            {
                throw new Common.RemoteTransferException(
                  string.Format(Culture, "Cannot write file ('{0}'). {1}", localPath, ioException.Message), ioException
                );
            }
            catch (Rebex.Net.SftpException sftpException)
            {
                if (sftpException.Status == Rebex.Net.SftpExceptionStatus.ProtocolError ||
                  sftpException.Status == Rebex.Net.SftpExceptionStatus.OperationFailure)
                {
                    throw new Common.RemoteTransferException(
                      string.Format(Culture, "Cannot download file ('{0}'). {1}", remotePath, sftpException.Message), sftpException
                    );
                }
                throw;
            }
        }

		/// <exclude/>
		protected override void DeleteRemoteItem(Common.RemoteItemInfo remoteItem, string remotePath)
		{
			try
			{
				// Links and special items are removed with the file call; anything else is treated
				// as a directory.
				if (remoteItem.IsFile || remoteItem.IsLink || remoteItem.IsSpecial)
				{
					_sftp.DeleteFileInternal(_context, remotePath, _info);
				}
				else
				{
					_sftp.DeleteDirectoryInternal(_context, remotePath, _info);
				}
			}
			catch (Rebex.Net.SftpException se)
			{
				if (se.Status == Rebex.Net.SftpExceptionStatus.ProtocolError)
				{
					string message = string.Format(Culture,
						"Cannot delete remote {2} ('{0}'). {1}", remotePath, se.Message,
						remoteItem.IsFile ? "file" : "directory");

					throw new Common.RemoteTransferException(message, se);
				}
				throw;
			}
		}

		/// <exclude/>
		protected override void OnBatchTransferProblemDetected(Common.TransferProblemInfo problem, Common.RemoteItemInfo remoteInfo, Common.RemoteItemInfo localInfo)
		{
			// Without a handler the problem keeps whatever reaction the base already set.
			if (_sftp.HasProblemDetectedHandler)
			{
				Rebex.Net.SftpProblemDetectedEventArgs et = new Rebex.Net.SftpProblemDetectedEventArgs(
					Common.ProblemReactionMapper.MapProblem(problem)
				);
				
				_sftp.RaiseProblemDetected(et, _context);

				// The handler's choice is copied back before ProcessProblemReaction so the rest of
				// the run acts on it.
				problem.Reaction = Common.ProblemReactionMapper.MapReaction(et.Reaction, et.OverwriteCondition);
				problem.NewName = et.NewName;
				_sftp.ProcessProblemReaction(problem, _context);
			}
		}

		/// <exclude/>
		protected override void OnBatchTransferProgress(Common.SftpRequestType step)
		{
			base.OnBatchTransferProgress(step);
			// InternalStep progress is never raised to users; other steps are cast to the public
			// operation enum by value.
			if (_sftp.HasBatchTransferProgressHandler && step != Common.SftpRequestType.InternalStep)
				_sftp.RaiseBatchTransferProgress((Rebex.Net.SftpBatchTransferOperation)step, _info, _context);
		}

		/// <exclude/>
		protected override object UserState { get { return _context.State; } }
		/// <exclude/>
		protected override bool HasTraversingHandler { get { return _sftp.HasTraversingHandler; } }
		/// <exclude/>
		protected override bool HasTransferProgressChangedHandler { get { return _sftp.HasTransferProgressChangedHandler; } }
		/// <exclude/>
		protected override bool HasDeleteProgressChangedHandler { get { return _sftp.HasDeleteProgressChangedHandler; } }

		/// <exclude/>
		protected override void OnTraversing(object info)
		{
			_sftp.RaiseTraversing(info, _context);
		}

		/// <exclude/>
		protected override void OnTransferProgressChanged(object info)
		{
			_sftp.RaiseTransferProgressChanged(info, _context);
		}

		/// <exclude/>
		protected override void OnDeleteProgressChanged(object info)
		{
			_sftp.RaiseDeleteProgressChanged(info, _context);
		}
		#endregion
	}
}
