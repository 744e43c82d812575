/*
 * Streams an upload of a local file or directory tree to a server over an SCP channel, reusing the
 * shared batch-transfer logic of its base class but implementing only the upload path. UploadTree
 * drives a run: it may open a "." directory level, calls the base Transfer, and finally closes
 * every level still open. As the base walks the tree it calls CreateRemoteDirectory and PutFile.
 * Those calls keep the open directory levels in _directories and _currentDirectory, sending D and
 * E messages so the server's position follows the traversal. Download, delete, link, listing and
 * date operations throw NotSupportedException.
 */
using System;
using System.IO;

namespace RemoteTransfer
{
	/// <summary>
	/// Uploads local items to a server using SCP.
	/// </summary>
	internal class ScpTransferEngine : Common.RemoteTransferBase
	{
		private readonly Rebex.Net.Scp _scp;
		private readonly ScpProtocol _channel;
		/// <summary>
		/// Paths of the enclosing open levels; each entry pushed here is matched by one E message
		/// when LeaveDirectory pops it.
		/// </summary>
		private readonly System.Collections.Generic.Stack<string> _directories;

		private TransferContext _context;
		/// <summary>
		/// Remote path of the open SCP directory level, ending with '/' and starting at the root
		/// "/".
		/// </summary>
		private string _currentDirectory;
		/// <summary>
		/// Destination prefix set by UploadTree, combined with each relative path in PutFile and in
		/// progress events.
		/// </summary>
		private string _targetPath;
		
		/// <summary>
		/// Empty, so no character in a remote name is rejected as invalid.
		/// </summary>
		private readonly char[] _invalidChars = new char[0];

		public ScpTransferEngine(Rebex.Net.Scp scp, ScpProtocol channel, TransferContext context)
		{
			_scp = scp;
			_channel = channel;
			_context = context;

			_directories = new System.Collections.Generic.Stack<string>();
			_currentDirectory = "/";
		}

		public void UploadTree(string localPath, string remotePath)
		{
			_targetPath = remotePath;
			// A directory source opens an extra "." level first, pushing "/" while
			// _currentDirectory stays "/"; the loop after Transfer closes it again with an E
			// message.
			if (Common.ErrorFactory.IsDirectory(localPath))
			{
				_directories.Push(_currentDirectory);
				EnterDirectory(".");
			}

			// The base walks the local tree and calls back into CreateRemoteDirectory and PutFile;
			// remote paths are relative to "/" here and get _targetPath prefixed only at upload
			// time.
			Transfer(Rebex.IO.TransferAction.Upload, new Common.TransferRequest(new RemoteMaskTraverser(localPath)), "/", Rebex.IO.TransferMethod.Copy, default(Rebex.IO.MoveMode), default(Rebex.IO.LinkProcessingMode), default(Rebex.IO.ActionOnExistingFiles), null);

			// Closes every level still open, innermost first, so the server sees matched D and E
			// messages.
			while (_directories.Count > 0)
				LeaveDirectory();
		}

		protected override string GetRemoteFullPath(string path)
		{
			return Common.RemotePathHelper.GetFullPath(path, RemoteDirectorySeparators, true, true);
		}

		protected override Common.RemoteItemInfo GetRemoteItem(string remotePath, Common.RemoteItemInfo expectedRemoteItem)
		{
			// No remote lookup is made over SCP; every path yields null.
			return null;
		}
		
		private void LeaveDirectory()
		{
			SendEndDirectory();
			_currentDirectory = _directories.Pop();
		}

		private void EnterDirectory(string name)
		{
			// D<mode> <length> <directory name>
			_channel.SendCommand(new ScpMessage(ScpResponseType.Directory, "0755", 0, name));

			// 0x00 means OK, 0x01 and 0x02 mean an error
			ScpMessage response = _channel.ReadResponse();

			// Any reply byte other than zero fails the whole transfer with a protocol error.
			if ((byte)response.Command != 0x00)
				throw new Rebex.Net.ScpException("Unclassifiable SCP error.", Rebex.Net.ScpExceptionStatus.ProtocolError);
		}

		private void SendEndDirectory()
		{
			// E
			_channel.SendCommand(new ScpMessage(ScpResponseType.EndDirectory));

			// 0x00 means OK, 0x01 and 0x02 mean an error
			ScpMessage response = _channel.ReadResponse();

			if ((byte)response.Command != 0x00)
				throw new Rebex.Net.ScpException("Unclassifiable SCP error.", Rebex.Net.ScpExceptionStatus.ProtocolError);
		}

		#region Overridden members

		protected override void CreateRemoteDirectory(string remotePath)
		{
			string name = System.IO.Path.GetFileName(remotePath);

			// Closes levels until the target lies under the current one. Example: current "/a/"
			// and remotePath "/b": "/b" does not start with "/a/", so E is sent and "/" is popped;
			// "/b" starts with "/", so "/" is pushed, current becomes "/b/" and D is sent for "b".
			while (true)
			{
				if (remotePath.StartsWith(_currentDirectory, StringComparison.Ordinal))
				{
					// direct subdirectory
					_directories.Push(_currentDirectory);
					_currentDirectory += name + "/";
					break;
				}
				LeaveDirectory();
			}

			// The D message follows any E messages sent by the loop, so the directory is created
			// inside the right parent.
			EnterDirectory(name);
		}

		/// <exclude/>
		protected override long PutFile(Common.RemoteItemInfo localItem, Common.RemoteItemInfo remoteItem, string localPath, string remotePath, bool overwrite)
		{
			string name = System.IO.Path.GetFileName(remotePath);

			using (System.IO.Stream fs = Common.ErrorFactory.OpenRead(localPath))
			{
				// The length is read before sending because the SCP file header states the size
				// ahead of the content.
				long fileSize = fs.Length;
				// patch the destination file name to the appropriate path
				return _channel.Upload(localPath, this.PathCombine(_targetPath, remotePath, false), name, fs, fileSize);
			}
		}

		protected override bool TargetRemoteDirectoryMustExists { get { return false; } }

		protected override bool CanResolveLinks { get { return false; } }

		protected override char ServerDirectorySeparatorChar { get { return '/'; } }

		protected override char ServerAltDirectorySeparatorChar { get { return '/'; } }

		protected override char[] InvalidRemoteFileNameChars { get { return _invalidChars; } }

		protected override Rebex.IO.ItemDateTimes RestoreDateTime { get { return Rebex.IO.ItemDateTimes.None; } }

		protected override void RestoreRemoteFileDates(string targetPath, Common.RemoteItemInfo source)
		{
			throw new NotSupportedException();
		}

		protected override bool IsInnerObjectUsable()
		{
			return true;
		}

		protected override object UserState { get { return null; } }
		protected override bool HasTraversingHandler { get { return false; } }
		protected override bool HasTransferProgressChangedHandler { get { return false; } }
		protected override bool HasDeleteProgressChangedHandler { get { return false; } }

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

		#endregion

		#region Batch transfer notifications

		/// <exclude/>
		protected override void OnBatchTransferProgress(Common.SftpRequestType step)
		{
			base.OnBatchTransferProgress(step);

			if (_scp.HasBatchTransferProgressHandler)
			{
				// The step is reinterpreted as an SCP operation by its numeric value; only the
				// five cases below raise an event, any other step is dropped.
				Rebex.Net.ScpBatchTransferOperation operation = (Rebex.Net.ScpBatchTransferOperation) step;
				switch (operation)
				{
					case Rebex.Net.ScpBatchTransferOperation.FileProcessingStarted:
					case Rebex.Net.ScpBatchTransferOperation.FileTransferStarting:
					case Rebex.Net.ScpBatchTransferOperation.FileTransferred:
					case Rebex.Net.ScpBatchTransferOperation.DirectoryProcessingStarted:
					case Rebex.Net.ScpBatchTransferOperation.DirectoryCreated:
						// A missing last write time is reported as DateTime.MinValue; the target
						// path carries the _targetPath prefix, matching PutFile.
						_scp.RaiseBatchTransferProgress(
							Rebex.Net.ScpTransferState.Uploading, operation, PathCombine(_targetPath, _info.TargetPath, false),
							_info.SourcePath, _info.SourceItem.Length, _info.SourceItem.LastWriteTime ?? DateTime.MinValue,
							_info.ProcessedFileCount, _info.TotalFileCount, _info.TransferredBytes, _context
						);
						break;
				}
			}
		}

		/// <exclude/>
		protected override void OnBatchTransferProblemDetected(Common.TransferProblemInfo e, Common.RemoteItemInfo remoteInfo, Common.RemoteItemInfo localInfo)
		{
			// not applicable for SCP
		}
		#endregion

		/// <exclude/>
		protected override void CheckAborted() { }

		/// <exclude/>
		protected override Exception GetAbortException(Exception ex) {
			// Aborts are reported as an OperationFailure that keeps the original message and inner
			// exception.
			return new Rebex.Net.ScpException(ex.Message, ex, Rebex.Net.ScpExceptionStatus.OperationFailure);
		}

		/// <exclude/>
		protected override Exception CreateException(string message, Exception ex) {
			// An SCP exception keeps its status; any other error becomes OperationFailure.
			var scpEx = ex as Rebex.Net.ScpException;
			return new Rebex.Net.ScpException(
				message, ex, scpEx != null ? scpEx.Status : Rebex.Net.ScpExceptionStatus.OperationFailure
			);
		}

		/// <exclude/>
		protected override Exception CreateBatchException(string message, Exception ex, Rebex.IO.TransferProblemType type)
		{
			// Batch problems get the same exception as single failures; the problem type is not
			// used.
			return CreateException(message, ex);
		}

		/// <exclude/>
		protected override long PutFile(Common.RemoteItemInfo localItem, Common.RemoteItemInfo remoteItem, string localPath, string remotePath, long localOffset, long remoteOffset)
		{
			throw new NotSupportedException();
		}

		/// <exclude/>
		protected override long GetFile(Common.RemoteItemInfo remoteItem, Common.RemoteItemInfo localItem, string remotePath, string localPath, bool overwrite)
		{
			throw new NotSupportedException();
		}

		/// <exclude/>
		protected override long GetFile(Common.RemoteItemInfo remoteItem, Common.RemoteItemInfo localItem, string remotePath, string localPath, long remoteOffset, long localOffset)
		{
			throw new NotSupportedException();
		}

		/// <exclude/>
		protected override void DeleteRemoteItem(Common.RemoteItemInfo remoteItem, string remotePath)
		{
			throw new NotSupportedException();
		}

		/// <exclude/>
		protected override Common.RemoteItemInfo ResolveLink(string remotePath, bool failIfNotFound, Common.RemoteItemInfo expectedRemoteItem)
		{
			throw new NotSupportedException();
		}

		/// <exclude/>
		protected override int ProcessRemoteDirectory(Common.TraversalInfo traversalInfo, bool addNewInfos)
		{
			throw new NotSupportedException();
		}
	}
}
