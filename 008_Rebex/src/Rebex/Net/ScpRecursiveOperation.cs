/*
 * Runs a recursive SCP upload of a local file or directory tree through the generic batch transfer
 * engine. ScpBatchFileSet describes the local source as a recursive put with Unix-style remote
 * paths rooted at "/". ScpRecursiveUpload turns the engine's callbacks into SCP tokens on one
 * ScpChannel. Each token carries only a bare name, so the class keeps a stack of open directory
 * levels: a directory is entered with a D token and left with an E token, and each file goes into
 * whichever level is open. Callbacks that SCP cannot serve throw NotSupportedException.
 */
namespace Rebex.Net
{
	using System;
	using System.IO;
	using System.Collections.Generic;
	using Rebex.IO;
	using Rebex;

	/// <summary>
	/// Helper subtype to implement recursive operations.
	/// </summary>
	internal class ScpBatchFileSet : BatchFileSet
	{
		public ScpBatchFileSet(string pathOrMask)
			: base(true)
		{
			Initialize(pathOrMask, TraversalMode.Recursive, TransferAction.PutFiles);
		}

		protected override char[] RemoteDirectorySeparators
		{
			get { return new[] { UnixPath.DirectorySeparatorChar }; }
		}

		protected override string RemoteRootPath
		{
			get { return UnixPath.RootDirectory; }
		}
	}

	#region ScpRecursiveUpload

	internal class ScpRecursiveUpload : BatchTransfer
	{
		private readonly Scp _scp;
		private readonly ScpChannel _channel;
		/// <summary>
		/// Holds the enclosing path of each directory opened with a D token and not yet closed with
		/// E, so its count is the number of E tokens still owed to the server.
		/// </summary>
		private readonly Stack<string> _paths;
		private AsynchronousContext _context;
		private readonly char[] InvalidRemoteFileNameCharsArray = new char[] { };

		/// <summary>
		/// Remote path of the directory level now open, starting at "/" and always ending with the
		/// separator, so a prefix test against a full remote path tells whether that path lies
		/// inside it.
		/// </summary>
		private string _currentPath;
		private string _targetPath;

		public ScpRecursiveUpload(Scp scp, ScpChannel channel, AsynchronousContext context)
		{
			_scp = scp;
			_channel = channel;
			_context = context;

			_paths = new Stack<string>();
			_currentPath = UnixPath.RootDirectory;
		}

		public void PutFiles(string localPath, string remotePath)
		{
			// If the source is a directory, a D token named "." is sent first so its contents land
			// under the target. Transfer then walks the tree, and the final loop sends one E for
			// each level still open, closing the "." level last.
			_targetPath = remotePath;

			if (FileUtil.DirectoryExists(localPath))
			{
				_paths.Push(_currentPath);
				CreateDirectory(".");
			}

			Transfer(TransferAction.PutFiles, new BatchFileSetCollection(new ScpBatchFileSet(localPath)), UnixPath.RootDirectory,
				TransferMethod.Copy, MoveMode.Mixed, LinkProcessingMode.Bypass, ActionOnExistingFiles.ThrowException,
				null);

			while (_paths.Count > 0)
				PopPath();
		}

		protected override string GetRemoteFullPath(string path)
		{
			return Common.NormalizePath(path, RemoteDirectorySeparators, true, true);
		}

		/// <summary>
		/// Returns null for every path, so the engine receives nothing about existing remote items.
		/// </summary>
		protected override TransferItem GetRemoteItem(string remotePath, TransferItem expectedRemoteItem)
		{
			return null;
		}

		private void PopPath()
		{
			EndDirectory();
			_currentPath = _paths.Pop();
		}

		/// <summary>
		/// Sends D with mode 0755 and length 0 and requires an OK reply. Warning and fatal replies
		/// already throw inside ReceiveCommandToken, so this check catches any other token.
		/// </summary>
		private void CreateDirectory(string name)
		{
			_channel.SendCommandToken(new ScpCommandToken(ScpCommand.CreateDirectory, "0755", 0, name));
			ScpCommandToken command = _channel.ReceiveCommandToken();
			if (command.Command != ScpCommand.SetSuccess)
				throw new ScpException("Unclassifiable SCP error.", ScpExceptionStatus.ProtocolError);
		}

		private void EndDirectory()
		{
			_channel.SendCommandToken(new ScpCommandToken(ScpCommand.FinishDirectory));
			ScpCommandToken command = _channel.ReceiveCommandToken();
			if (command.Command != ScpCommand.SetSuccess)
				throw new ScpException("Unclassifiable SCP error.", ScpExceptionStatus.ProtocolError);
		}

		/// <summary>
		/// Closes levels until the current path is a prefix of the new directory, then opens it
		/// beneath that level. Example: with current "/a/b/" and remotePath "/c", two PopPath calls
		/// send two E tokens and return to "/". That prefix matches, so "/" is pushed, current
		/// becomes "/c/" and D "c" is sent.
		/// </summary>
		protected override void CreateRemoteDirectory(string remotePath)
		{
			string name = Path.GetFileName(remotePath);
			for (; ; )
			{
				if (remotePath.StartsWith(_currentPath, StringComparison.Ordinal))
				{
					_paths.Push(_currentPath);
					_currentPath = _currentPath + name + UnixPath.DirectorySeparatorChar;
					break;
				}

				PopPath();
			}

			CreateDirectory(name);
		}

		protected override long PutFile(TransferItem localItem, TransferItem remoteItem, string localPath, string remotePath, bool overwrite)
		{
			// The file is sent by its bare name into the level now open. The path combined with
			// the target is used only for progress events. If the stream ends before the length
			// announced in the C token, UploadFile throws.
			string name = Path.GetFileName(remotePath);

			using (Stream istream = FileUtil.OpenRead(localPath))
			{
				return _channel.UploadFile(localPath, PathCombine(_targetPath, remotePath, false), name, istream, istream.Length);
			}
		}

		protected override bool TargetRemoteDirectoryMustExists => false;
		protected override bool CanResolveLinks => false;
		protected override char ServerDirectorySeparatorChar => UnixPath.DirectorySeparatorChar;
		protected override char ServerAltDirectorySeparatorChar => '/';
		protected override char[] InvalidRemoteFileNameChars => InvalidRemoteFileNameCharsArray;
		protected override bool IsInnerObjectUsable() => true;
		protected override object UserState => null;
		protected override bool HasTraversingHandler => false;
		protected override bool HasTransferProgressChangedHandler => false;
		protected override bool HasDeleteProgressChangedHandler => false;

		protected override void OnTraversing(object info)
		{
			throw new NotSupportedException();
		}

		protected override void OnTransferProgressChanged(object info)
		{
			throw new NotSupportedException();
		}

		protected override void OnDeleteProgressChanged(object info)
		{
			throw new NotSupportedException();
		}

		protected override void OnBatchTransferProgress(BatchOperationStep step)
		{
			base.OnBatchTransferProgress(step);

			// The base handling runs first. The Scp event is raised only when a handler is
			// attached and only for the cases listed below. It always reports the Uploading state,
			// and a missing last write time is given as DateTime.MinValue.
			if (!_scp.HasBatchTransferProgressHandler)

				return;

			ScpBatchTransferOperation scpOperaion = step;
			switch (scpOperaion)
			{
				case ScpBatchTransferOperation.PutFile:
				case ScpBatchTransferOperation.PutDirectory:
				case ScpBatchTransferOperation.PutFileContentOnly:
				case ScpBatchTransferOperation.GetFile:
				case ScpBatchTransferOperation.PutLink:
					{
						_scp.RaiseBatchTransferProgress(ScpTransferState.Uploading, scpOperaion, PathCombine(_targetPath, _info.RemotePath, false), _info.LocalPath,
							  _info.Item.Length,
							  _info.Item.LastWriteTime.HasValue ? _info.Item.LastWriteTime.Value : DateTime.MinValue,
							  _info.FilesProcessed, _info.FilesTransferred, _info.BytesProcessed, _context);
						break;
					}

				default:
					return;
			}
		}

		protected override void OnBatchTransferProblemDetected(BatchProblemEventArgs e, TransferItem remoteInfo, TransferItem localInfo)
		{
		}

		protected override void CheckAborted()
		{
		}

		/// <summary>
		/// Each exception from the engine is mapped to an ScpException with status
		/// OperationFailure.
		/// </summary>
		protected override Exception GetAbortException(Exception ex)
		{
			return new ScpException(ex.Message, ex, ScpExceptionStatus.OperationFailure);
		}

		protected override Exception CreateException(string message)
		{
			return new ScpException(message, ScpExceptionStatus.OperationFailure);
		}

		protected override Exception CreateBatchException(string message, Exception ex, TransferProblemType type)
		{
			return new ScpException(message, ScpExceptionStatus.OperationFailure);
		}

		/// <summary>
		/// Offset-based puts, downloads, deletes, link resolution and remote listing all throw
		/// NotSupportedException in this class.
		/// </summary>
		protected override long PutFile(TransferItem localItem, TransferItem remoteItem, string localPath, string remotePath, long localOffset, long remoteOffset)
		{

			throw new NotSupportedException();
		}

		protected override long GetFile(TransferItem remoteItem, TransferItem localItem, string remotePath, string localPath, bool overwrite)
		{
			throw new NotSupportedException();
		}

		protected override long GetFile(TransferItem remoteItem, TransferItem localItem, string remotePath, string localPath, long remoteOffset, long localOffset)
		{
			throw new NotSupportedException();
		}

		protected override void DeleteRemoteItem(TransferItem remoteItem, string remotePath)
		{
			throw new NotSupportedException();
		}

		protected override TransferItem ResolveLink(string remotePath, bool failIfNotFound, TransferItem expectedRemoteItem)
		{
			throw new NotSupportedException();
		}

		protected override int ProcessRemoteDirectory(TraversalPathInfo traversalInfo, bool addNewInfos)
		{
			throw new NotSupportedException();
		}
	}

	#endregion
}
