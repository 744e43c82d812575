/*
 * Runs an SCP upload through the generic local-to-remote transfer in the base class. The base
 * walks the local tree, while this class turns directory creation into D and E commands and file
 * sends into ScpCommandChannel.UploadFile. SCP addresses the remote side only relative to the
 * directory last entered. The class therefore tracks currentDirectory and a stack of parent
 * directories, sending E to climb out until the next path lies under the current one. Operations
 * SCP cannot perform throw NotSupportedException, and no remote item is ever looked up.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Rebex;
using Rebex.IO;
using Rebex.Net;

namespace Rebex.Net
{
	internal class ScpUploadOperation : LocalToRemoteOperation
	{
		public ScpUploadOperation(Scp scp, ScpCommandChannel channel, ScpOperationContext context)
		{
			this.scp = scp;
			this.channel = channel;
			this.context = context;
			this.directoryStack = new Stack<string>();
			this.currentDirectory = "/";
		}

		/// <summary>
		/// When the VZ.J check on localPath passes, a D command for "." is sent and the root is
		/// pushed first, so its matching E is sent during the final unwinding. After the transfer,
		/// every directory still open is closed with E, innermost first.
		/// </summary>
		public void UploadFile(string localPath, string remoteFilename)
		{
			this.remoteFilename = remoteFilename;
			if (VZ.J(localPath))
			{
				this.directoryStack.Push(this.currentDirectory);
				this.SendCreateDirectory(".");
			}
			base.TransferInternal((TransferAction)1, new LocalFileSystemSource(new SlashPathSource(localPath)), "/", TransferMethod.Copy, MoveMode.All, (LinkProcessingMode)0, ActionOnExistingFiles.ThrowException, null);
			while (this.directoryStack.Count > 0)
			{
				this.LeaveDirectory();
			}
		}

		protected override string NormalizeSourcePath(string path)
		{
			return FV.VP(path, base.DestinationSeparator, true, true);
		}

		/// <summary>
		/// Every path gets null because SCP offers no way to query the remote side.
		/// </summary>
		protected override FileSystemItem GetDestinationFile(string destinationPath, FileSystemItem sourceFile)
		{
			return null;
		}

		/// <summary>
		/// The E command is sent before the pop. If the server rejects it, the exception leaves
		/// currentDirectory and the stack unchanged.
		/// </summary>
		private void LeaveDirectory()
		{
			this.SendFinishDirectory();
			this.currentDirectory = this.directoryStack.Pop();
		}

		private void SendCreateDirectory(string remoteFilename)
		{
			this.channel.SendCommand(new ScpCommandInfo(ScpCommand.CreateDirectory, "0755", 0L, remoteFilename));
			ScpCommandInfo scpCommandInfo = this.channel.ReceiveCommandResponse();
			if (scpCommandInfo.Command != ScpCommand.OK)
			{
				throw new ScpException("Unclassifiable SCP error.", ScpExceptionStatus.ProtocolError);
			}
		}

		private void SendFinishDirectory()
		{
			this.channel.SendCommand(new ScpCommandInfo(ScpCommand.FinishDirectory));
			ScpCommandInfo scpCommandInfo = this.channel.ReceiveCommandResponse();
			if (scpCommandInfo.Command != ScpCommand.OK)
			{
				throw new ScpException("Unclassifiable SCP error.", ScpExceptionStatus.ProtocolError);
			}
		}

		/// <summary>
		/// Climbs out with E until path starts with currentDirectory (an ordinal, case-sensitive
		/// test), then enters the new directory. Starting at "/", the path "/a" pushes "/" and
		/// becomes "/a/", sending D "a". Then "/a/b" becomes "/a/b/". Then "/c" first sends E
		/// twice, back to "/", and then enters "/c/". Only the last segment is sent, because D
		/// lines are relative to the directory last entered.
		/// </summary>
		protected override void MakeDirectoryCore(string path)
		{
			string fileName = Path.GetFileName(path);
			for (;;)
			{
				if (path.StartsWith(this.currentDirectory, StringComparison.Ordinal))
				{
					this.directoryStack.Push(this.currentDirectory);
					this.currentDirectory = this.currentDirectory + fileName + "/";
					break;
				}
				this.LeaveDirectory();
			}
			this.SendCreateDirectory(fileName);
		}

		/// <summary>
		/// The local stream's Length is announced as the file size, so the stream must be able to
		/// report its length. The stream is disposed even when the transfer fails. Only the last
		/// segment of destinationPath is sent, since the D commands already issued set the remote
		/// directory.
		/// </summary>
		protected override long SendFile(FileSystemItem destinationFile, FileSystemItem sourceFile, string sourcePath, string destinationPath, bool resuming)
		{
			string fileName = Path.GetFileName(destinationPath);
			Stream stream = VZ.Z(sourcePath);
			long result;
			try
			{
				result = this.channel.UploadFile(sourcePath, base.ToRemotePath(this.remoteFilename, destinationPath, false), fileName, stream, stream.Length);
			}
			finally
			{
				if (stream != null)
				{
					stream.Dispose();
				}
			}
			return result;
		}

		protected override bool CanGetDestinationFileSignatureFromFileTransfer
		{
			get
			{
				return false;
			}
		}

		protected override bool IsDestinationPathCaseSensitive
		{
			get
			{
				return false;
			}
		}

		protected override char SourceSeparatorChar
		{
			get
			{
				return '/';
			}
		}

		protected override char DestinationSeparatorChar
		{
			get
			{
				return '/';
			}
		}

		protected override char[] PathTrimChars
		{
			get
			{
				return this.trimChars;
			}
		}

		protected override bool RestoreModificationDateAfterFileDownload()
		{
			return true;
		}

		protected override object FileStreamOptions
		{
			get
			{
				return null;
			}
		}

		protected override bool IncludesNonCriticalFileAttributes
		{
			get
			{
				return false;
			}
		}

		protected override bool CanResumeTransfer
		{
			get
			{
				return false;
			}
		}

		protected override bool CanRestoreFileAttributes
		{
			get
			{
				return false;
			}
		}

		protected override void SetFileStreamOptions(object options)
		{
			throw new NotSupportedException();
		}

		protected override void SetRestoreFileAttributes(object value)
		{
			throw new NotSupportedException();
		}

		protected override void SetFileCopyingEventArgs(object value)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Item events are forwarded to scp.OIP only when scp.DM is set, and only these five kinds.
		/// The file and byte counters are cast to int, and a missing last write time is sent as
		/// DateTime.MinValue.
		/// </summary>
		protected override void OnItemProcessing(ItemProcessingEventArgs e)
		{
			base.OnItemProcessing(e);
			if (this.scp.DM)
			{
				switch (e.Operation)
				{
				case ScpBatchTransferOperation.FileProcessingStarted:
				case ScpBatchTransferOperation.FileTransferStarting:
				case ScpBatchTransferOperation.FileTransferred:
				case ScpBatchTransferOperation.DirectoryProcessingStarted:
				case ScpBatchTransferOperation.DirectoryCreated:
				{
					Scp scp = this.scp;
					int direction = 1;
					ScpBatchTransferOperation operation = e.Operation;
					string remotePath = base.ToRemotePath(this.remoteFilename, e.RemotePath, false);
					string localPath = e.LocalPath;
					long length = e.Item.Length;
					DateTime? lastWriteTime = e.Item.LastWriteTime;
					DateTime modified = (lastWriteTime != null) ? lastWriteTime.GetValueOrDefault() : DateTime.MinValue;
					scp.OIP((ScpTransferState)direction, operation, remotePath, localPath, length, modified, (int)e.FilesProcessed, (int)e.FilesTransferred, e.BytesProcessed, this.context);
					return;
				}
				default:
					return;
				}
			}
		}

		protected override void OnFileCopying(FileCopyingEventArgs eventArgs, FileSystemItem sourceFile, FileSystemItem destinationFile)
		{
		}

		protected override void CancelTransfer()
		{
		}

		/// <summary>
		/// All errors are turned into ScpException with OperationFailure. ClassifyTransferError
		/// keeps only the message.
		/// </summary>
		protected override Exception WrapException(Exception ex)
		{
			return new ScpException(ex.Message, ex, ScpExceptionStatus.OperationFailure);
		}

		protected override Exception CreateError(string message)
		{
			return new ScpException(message, ScpExceptionStatus.OperationFailure);
		}

		protected override Exception ClassifyTransferError(string message, Exception innerException, TransferProblemType type)
		{
			return new ScpException(message, ScpExceptionStatus.OperationFailure);
		}

		protected override long SendFile(FileSystemItem destinationFile, FileSystemItem sourceFile, string sourcePath, string destinationPath, long offset, long length)
		{
			throw new NotSupportedException();
		}

		protected override long ReceiveFile(FileSystemItem destinationFile, FileSystemItem sourceFile, string sourcePath, string destinationPath, bool resuming)
		{
			throw new NotSupportedException();
		}

		protected override long ReceiveFile(FileSystemItem destinationFile, FileSystemItem sourceFile, string sourcePath, string destinationPath, long offset, long length)
		{
			throw new NotSupportedException();
		}

		protected override void RestoreAttributes(FileSystemItem item, string path)
		{
			throw new NotSupportedException();
		}

		protected override FileSystemItem CreateDestinationItem(string path, bool isDirectory, FileSystemItem sourceItem)
		{
			throw new NotSupportedException();
		}

		protected override int DeleteDestinationItem(FileSystemEntry item, bool recursive)
		{
			throw new NotSupportedException();
		}

		private readonly ScpCommandChannel channel;

		private readonly Scp scp;

		private readonly Stack<string> directoryStack;

		private ScpOperationContext context;

		/// <summary>
		/// Always ends with "/", because it starts as "/" and each entry appends a name followed by
		/// "/".
		/// </summary>
		private string currentDirectory;

		/// <summary>
		/// Set by UploadFile and used by ToRemotePath to build the remote paths shown in progress
		/// and item events.
		/// </summary>
		private string remoteFilename;

		/// <summary>
		/// Empty, so no characters are trimmed from paths.
		/// </summary>
		private readonly char[] trimChars = new char[0];
	}
}
