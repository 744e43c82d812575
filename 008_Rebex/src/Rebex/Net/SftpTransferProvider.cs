/*
 * Connects the generic batch transfer engine to an SFTP client. The overrides supply remote path
 * rules, look up and list remote items, create and delete remote entries, run single uploads and
 * downloads, and forward engine events. Every client call made here shares one client and one
 * State; State carries the cancel signal and the async state handed to events. Protocol-level
 * SftpExceptions are rewrapped as RemoteFileTransferException with the path in the message, while
 * other statuses are rethrown unchanged.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;

namespace Rebex.Net
{
	internal class SftpTransferProvider : FileTransferProvider
	{
		Sftp _client;
		State _state;

		public SftpTransferProvider(Sftp client, State state)
		{ _client = client; _state = state; }

		/// <summary>
		/// Shorthand that wraps the file set in a ProviderFileSet and passes null as the final
		/// argument of the full ReadWriteFile.
		/// </summary>
		public void ReadWriteFile(Rebex.IO.TransferAction action, TransferFileSet fileset, string rootPath, Rebex.IO.TransferMethod transferMethod, Rebex.IO.MoveMode moveMode, Rebex.IO.LinkProcessingMode linkProcessingMode, Rebex.IO.ActionOnExistingFiles actionOnExistingFiles)
		{ ReadWriteFile(action, new ProviderFileSet(fileset), rootPath, transferMethod, moveMode, linkProcessingMode, actionOnExistingFiles, null); }

		public SftpItemCollection ReadRemoteFileAttributes(TransferFileSet fileset, Rebex.IO.LinkProcessingMode linkProcessingMode)
		{
			// Runs the engine in Listing mode only to fill its task list. The transfer method,
			// move mode and existing-file arguments are fixed values here.
			ReadWriteFile(Rebex.IO.TransferAction.Listing, new ProviderFileSet(fileset), null, Rebex.IO.TransferMethod.Copy, Rebex.IO.MoveMode.FeatureNotAvailable, linkProcessingMode, Rebex.IO.ActionOnExistingFiles.ThrowException, null);

			SftpItemCollection items = new SftpItemCollection();
			items.UsePath = true;
			// Tasks are walked from last to first, so the collection is in reverse task order. For
			// a link, the original link item is returned rather than its target.
			for (int i = _task.Count - 1; i >= 0; i--)
			{
				FileTransferItem item = _task[i].Source;
				object sftpItem = item.IsLink ? item.OriginalLink : item.Item;
				items.Add(sftpItem as SftpItem);
			}

			return items;
		}

		protected override char SourcePathSeparatorChar { get { return '/'; } }
		/// <summary>
		/// Remote source paths always use '/'; the target separator is '\\' only while the client
		/// reports a Windows server.
		/// </summary>
		protected override char TargetPathSeparatorChar
		{
			get
			{
				if (_client.ServerType == SftpServerType.Windows)
					return '\\';
				else
					return '/';
			}
		}
		private char[] _invalidCharacters;
		protected override char[] TargetInvalidCharacters
		{
			get
			{
				if (_invalidCharacters == null)
				{
					int len = Sftp.InvalidCharacters.Length;
					// The size is the client's list plus '*', '?', ':' and '/', plus the target
					// separator when it differs. For example, 3 client entries with a Windows
					// server give 3 + 5 = 8 slots ending in '\\'. The array is built on first
					// access and reused afterwards.
					_invalidCharacters = new char[len + (SourcePathSeparatorChar != TargetPathSeparatorChar ? 5 : 4)];
					Array.Copy(Sftp.InvalidCharacters, 0, _invalidCharacters, 0, len);
					_invalidCharacters[len + 0] = '*';
					_invalidCharacters[len + 1] = '?';
					_invalidCharacters[len + 2] = ':';
					_invalidCharacters[len + 3] = SourcePathSeparatorChar;
					if (SourcePathSeparatorChar != TargetPathSeparatorChar)
						_invalidCharacters[len + 4] = TargetPathSeparatorChar;
				}
				return _invalidCharacters;
			}
		}

		protected override bool CorrectNotSupportedCharacters { get { return true; } }
		protected override TimeComparisonGranularity TimeComparisonGranularity { get { return _client.Settings.TimeComparisonGranularity; } }
		protected override bool AlwaysRecheckExistenceInDownloadUpload { get { return _client.Settings.RecheckItemExistence; } }

		/// <summary>
		/// The engine treats the client as usable only in the Ready state.
		/// </summary>
		protected override bool IsClientReady() { return _client.State == SftpState.Ready; }
		protected override string ResolvePath(string path) { return _client.ResolvePath(path, true); }

		/// <summary>
		/// The engine polls this method; a signaled cancel becomes an OperationAborted
		/// SftpException, the status WrapAbort later looks for.
		/// </summary>
		protected override void CheckCancel()
		{ if (_state.CancelSignaled) throw new SftpException("The operation was aborted.", null, SftpExceptionStatus.OperationAborted); }

		protected override Exception WrapAbort(Exception ex)
		{
			if (ex == null)
				return null;

			// Only an exception whose inner exception is an aborted SftpException becomes a new
			// SftpException. A null argument or any other exception returns null.
			SftpException sftpEx = ex.InnerException as SftpException;
			if (sftpEx != null && sftpEx.Status == SftpExceptionStatus.OperationAborted)
				return new SftpException(sftpEx);
			return null;
		}


		protected override void PrivateTrace(string format, params object[] args)
		{ _client.PrivateTrace(LogLevel.Debug, "Batch", format, args); }

		/// <summary>
		/// Client-side lookups check links and honour the caller's isLink. The two-argument
		/// GetLocalItem passes false for both.
		/// </summary>
		protected override FileTransferItem GetClientItem(string localPath, bool isLink, FileTransferItem sourceItem)
		{
			return GetLocalItem(localPath, sourceItem, isLink, true);
		}

		protected override FileTransferItem GetLocalItem(string clientPath, FileTransferItem targetRootItem)
		{
			return GetLocalItem(clientPath, targetRootItem, false, false);
		}

		private FileTransferItem GetLocalItem(string clientPath, FileTransferItem targetRootItem, bool isLink, bool checkLinks)
		{
			try
			{
				// Trailing separators are trimmed before the lookup. A path made only of
				// separators, such as '/', trims to empty, so the untrimmed path is used instead.
				string tempPath = clientPath.TrimEnd(PathSeparator);
				if (tempPath.Length == 0)
				{
					tempPath = clientPath;
				}
				SftpItem si = _client.GetItemInternal(tempPath, isLink, checkLinks, false, _state);
				// A null item from the client means nothing exists at the path, and null is handed
				// back to the engine.
				if (si == null) return null;

				// The target name comes from the remote item's name under targetRootItem, and both
				// paths are stored on the item before it is wrapped.
				string target = GetTargetNameForLocalItem(targetRootItem, si.Name);
				si.NegotiateItemPaths(clientPath, target);
				return new FileTransferItem(si, target, clientPath);
			}
			catch (SftpException e)
			{
				// Only protocol errors are rewrapped; other statuses, such as OperationAborted,
				// keep their original exception.
				if (e.Status == SftpExceptionStatus.ProtocolError)
				{
					throw new RemoteFileTransferException(e);
				}
				throw;
			}
		}

		protected override int GetClientItems(FileTransferLevel level, bool addDirectories)
		{
			SftpItemCollection items;
			string path;
			Regex mask;
			try
			{
				// The level path '.' goes to TranslateMask as null; any other path is passed as
				// is. TranslateMask returns the path to list and a mask.
				if (level.Path == ".")
				{
					path = null;
				}
				else
				{
					path = level.Path;
				}
				path = _client.TranslateMask(path, out mask);
				items = _client.GetItemsInternal(path, mask, _state, _item);
			}
			catch (SftpException e)
			{
				if (e.Status == SftpExceptionStatus.ProtocolError)
				{
					string errorMessage = string.Format(CultureHelper.Culture, "Error when retrieving items from a remote directory ('{0}'). {1}", level.Path, e.Message);
					throw new RemoteFileTransferException(errorMessage, e);
				}
				throw;
			}

			// Without addDirectories the listing is only counted and nothing is added to the
			// engine.
			if (addDirectories)
			{
				// add result into the global list
				for (int i = 0; i < items.Count; i++)
				{
					SftpItem si = items[i];

					string source, target;
					NegotiateDirectoryItemPaths(level.Path, si.Name, out source, out target);

					// Non-file items are always added, while files are added only when the file
					// set matches their source path in deep mode.
					if (!si.IsFile || level.FileSet.IsMatch(source, MatchOptions, Rebex.IO.FileSetMatchMode.MatchFilesDeep))
					{
						si.NegotiateItemPaths(source, target);
						AddItem(level, new FileTransferItem(si, target, source));
					}
				}
			}

			// The count covers every listed item, including files the file set filtered out.
			return items.Count;
		}

		protected override Exception CreateItemExistsException(string itemPath)
		{
			// An existing item is reported as an OperationFailure SftpException carrying the path.
			return new SftpException(itemPath, SftpExceptionStatus.OperationFailure);
		}

		protected override Exception WrapException(string message, Exception cause, Rebex.IO.TransferProblemType problemType)
		{
			SftpException ex;
			// An unreadable local file always yields OperationAborted. Otherwise an SftpException
			// cause keeps its own status, and any other cause becomes ProtocolError.
			if (cause is SftpException)
			{
				ex = new SftpException((SftpException)cause, message,
					(problemType == Rebex.IO.TransferProblemType.CantReadLocalFile) ? SftpExceptionStatus.OperationAborted : ((SftpException)cause).Status);
			}
			else
				ex = new SftpException(message, cause, (problemType == Rebex.IO.TransferProblemType.CantReadLocalFile) ? SftpExceptionStatus.OperationAborted : SftpExceptionStatus.ProtocolError);
			// The current item's remote and local paths are attached so the error identifies which
			// transfer failed.
			ex.SetTransferError(problemType, _item.RemotePath, _item.LocalPath);
			return ex;
		}

		protected override void CreateClientDirectory(string clientPath)
		{
			try
			{
				// The path returned by CreateDirectory is not used.
				string dummy = _client.CreateDirectory(clientPath);
			}
			catch (SftpException e)
			{
				if (e.Status == SftpExceptionStatus.ProtocolError)
				{
					throw new RemoteFileTransferException(string.Format(CultureHelper.Culture, "Cannot create remote directory ('{0}'). {1}", clientPath, e.Message), e);
				}
				throw;
			}
		}

		/// <summary>
		/// A plain upload always opens with Overwrite and passes offset and length 0;
		/// checkForResume is not consulted.
		/// </summary>
		protected override long UploadFile(FileTransferItem sourceItem, FileTransferItem targetItem, string localPath, string clientPath, bool checkForResume)
		{
			return UploadFileInternal(FileOpenFlags.Overwrite, localPath, clientPath, 0, 0);
		}

		protected override long UploadFile(FileTransferItem sourceItem, FileTransferItem targetItem, string localPath, string clientPath, long offset, long length)
		{
			// The ranged upload opens with Resume and passes the engine's offset and length
			// through.
			return UploadFileInternal(FileOpenFlags.Resume, localPath, clientPath, offset, length);
		}

		private long UploadFileInternal(FileOpenFlags openFlags, string localPath, string clientPath, long offset, long length)
		{
			try
			{
				// The client method takes length before offset, the reverse of this method's
				// parameter order.
				return _client.UploadFileInternal(openFlags, _state, clientPath, localPath, length, offset, -1, _item);
			}
			catch (IOException ioEx)
			{
				// A local read failure becomes a RemoteFileTransferException naming localPath.
				throw new RemoteFileTransferException(string.Format(CultureHelper.Culture, "Cannot read file ('{0}'). {1}", localPath, ioEx.Message), ioEx);
			}
			catch (SftpException e)
			{
				// Both ProtocolError and OperationFailure are rewrapped here. The listing,
				// directory-creation and delete paths rewrap ProtocolError only.
				if (e.Status == SftpExceptionStatus.ProtocolError ||
				   e.Status == SftpExceptionStatus.OperationFailure)
				{
					throw new RemoteFileTransferException(string.Format(CultureHelper.Culture, "Cannot upload file ('{0}'). {1}", localPath, e.Message), e);
				}
				throw;
			}
		}

		protected override long DownloadFile(FileTransferItem sourceItem, FileTransferItem targetItem, string localPath, string clientPath, bool checkForResume)
		{
			// A plain download creates the local file anew with offset and length 0; the ranged
			// overload below uses OpenOrCreate with the engine's offset and length.
			return DownloadFileInternal(FileMode.Create, localPath, clientPath, 0, 0);
		}

		protected override long DownloadFile(FileTransferItem sourceItem, FileTransferItem targetItem, string localPath, string clientPath, long offset, long length)
		{
			return DownloadFileInternal(FileMode.OpenOrCreate, localPath, clientPath, offset, length);
		}

		private long DownloadFileInternal(FileMode fileMode, string clientPath, string localPath, long offset, long length)
		{
			try
			{
				return _client.DownloadFileInternal(fileMode, _state, clientPath, localPath, offset, length, -1, _item);
			}
			catch (IOException ioEx)
			{
				throw new RemoteFileTransferException(string.Format(CultureHelper.Culture, "Cannot write file ('{0}'). {1}", localPath, ioEx.Message), ioEx);
			}
			catch (SftpException e)
			{
				if (e.Status == SftpExceptionStatus.ProtocolError ||
					e.Status == SftpExceptionStatus.OperationFailure)
				{
					throw new RemoteFileTransferException(string.Format(CultureHelper.Culture, "Cannot download file ('{0}'). {1}", clientPath, e.Message), e);
				}
				throw;
			}
		}

		protected override void DeleteItem(FileTransferItem item, string targetItemPath)
		{
			try
			{
				// Links are deleted as files; every other non-file item goes through directory
				// deletion.
				if (item.IsFile || item.IsLink)
					_client.DeleteFileInternal(_state, targetItemPath, _item);
				else
					_client.DeleteDirectoryInternal(_state, targetItemPath, _item);
			}
			catch (SftpException e)
			{
				if (e.Status == SftpExceptionStatus.ProtocolError)
				{
					string errorMessage = string.Format(CultureHelper.Culture, "Cannot delete remote {2} ('{0}'). {1}", targetItemPath, e.Message, (item.IsFile ? "file" : "directory"));
					throw new RemoteFileTransferException(errorMessage, e);
				}
				throw;
			}
		}

		protected override void OnItemBeginResolvingProblem(ProblemDetectedInfo psea, FileTransferItem source, FileTransferItem target)
		{
			// The event round trip runs only when the client reports problem handling as enabled;
			// otherwise psea keeps the engine's own reaction.
			if (_client.ProblemDetectedInternal)
			{
				SftpProblemDetectedEventArgs args = new SftpProblemDetectedEventArgs(PsExtensions.GetProblem(psea));
				_client.OnProblemDetected(args, _state);

				// The handler's reaction and overwrite condition are merged into one engine
				// reaction, and any new name is copied back before the resolved notification.
				psea.Reaction = PsExtensions.Compose(args.Reaction, args.OverwriteCondition);
				psea.NewName = args.NewName;

				_client.OnProblemResolved(psea, _state);
			}
		}

		protected override void OnOperationChanged(TransferOperation operation)
		{
			// Base handling runs first. The client event fires only when enabled and for an
			// operation other than None.
			base.OnOperationChanged(operation);

			if (_client.TransferringAfterInternal)
				if (operation != TransferOperation.None)
					_client.OnTransferringAfter((SftpBatchTransferOperation)operation, _item, _state);
		}

		/// <summary>
		/// These members read the client's current settings and state on every access, and the
		/// raise hooks forward to the client together with the shared State.
		/// </summary>
		protected override object RaiseBeginItemOperation { get { return _state.AsyncState; } }
		protected override bool RaiseStaticEvents { get { return _client.StaticEventsInternal; } }
		protected override bool RaiseTraceEvents { get { return _client.TransferringTraceInternal; } }
		protected override bool RaiseTransferringEvents { get { return _client.TransferringEventsInternal; } }
		protected override void RaiseOnItemBeginInternal(object asyncState) { _client.OnItemBeginTransferring(asyncState, _state); }
		protected override void RaiseOnItemEndInternal(object asyncState) { _client.OnItemEndTransferring(asyncState, _state); }
		protected override void RaiseOnItemFailedInternal(object asyncState) { _client.OnItemFailedTransferring(asyncState, _state); }
	}
}
