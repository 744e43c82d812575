// Written from their callers (052's Ftp/Internal/FtpBatchTransfer.cs and the two event handler delegates; the classes
// stand in no file): the arguments of the Ftp class's batch transfer events, in the form of their SFTP twins
// (055's SftpBatchTransferProblemDetectedEventArgs, SftpBatchTransferProgressEventArgs).
using System;

namespace Rebex.Net
{
	/// <summary>
	/// A problem met by a batch transfer (an existing file, a folder that cannot be made, a link ...): the handler
	/// chooses the action (one of PossibleActions) and, for Rename, the new name.
	/// </summary>
	public class FtpBatchTransferProblemDetectedEventArgs : EventArgs
	{
		private FtpBatchTransferAction _action;
		private string _newName;
		private readonly char[] _invalidNameChars;

		internal FtpBatchTransferProblemDetectedEventArgs(FtpBatchTransferException exception, FtpTransferState state, FtpBatchTransferAction action, FtpBatchTransferAction possibleActions,
			long remoteFileLength, DateTime remoteFileModified, long localFileLength, DateTime localFileModified, char[] invalidNameChars)
		{
			Exception = exception;
			State = state;
			_action = action;
			PossibleActions = possibleActions;
			RemoteFileLength = remoteFileLength;
			RemoteFileModified = remoteFileModified;
			LocalFileLength = localFileLength;
			LocalFileModified = localFileModified;
			_invalidNameChars = invalidNameChars;
		}

		public FtpBatchTransferException Exception { get; }

		public FtpTransferState State { get; }

		public FtpBatchTransferProblemType ProblemType => Exception.ProblemType;

		public string RemotePath => Exception.RemotePath;

		public string LocalPath => Exception.LocalPath;

		/// <summary>The remote file's length, or -1 when there is none.</summary>
		public long RemoteFileLength { get; }

		public DateTime RemoteFileModified { get; }

		/// <summary>The local file's length, or -1 when there is none.</summary>
		public long LocalFileLength { get; }

		public DateTime LocalFileModified { get; }

		public FtpBatchTransferAction PossibleActions { get; }

		/// <summary>
		/// The action chosen: ThrowException (which ends the transfer with the problem's exception) or one of
		/// PossibleActions.
		/// </summary>
		public FtpBatchTransferAction Action
		{
			get { return _action; }
			set
			{
				if (value != FtpBatchTransferAction.ThrowException && (value & PossibleActions) != value)
					throw new InvalidOperationException(string.Format("The specified action ({0}) cannot be selected in the current state.", value));
				_action = value;
			}
		}

		/// <summary>
		/// The new name of the target, for the Rename action.
		/// </summary>
		public string NewName
		{
			get { return _newName; }
			set
			{
				if (string.IsNullOrEmpty(value))
					throw new ArgumentException("Name cannot be null or empty.", nameof(value));
				if (value.IndexOfAny(_invalidNameChars) >= 0)
					throw new ArgumentException(string.Format("NewName '{0}' contains one or more invalid characters.", value), nameof(value));
				_newName = value;
			}
		}
	}

	/// <summary>
	/// A step of a batch transfer, with its counters.
	/// </summary>
	public class FtpBatchTransferProgressEventArgs : EventArgs
	{
		internal FtpBatchTransferProgressEventArgs(FtpTransferState state, FtpBatchTransferOperation operation, string remotePath, string localPath, long fileLength, DateTime fileModified,
			int filesTotal, int filesProcessed, int filesTransferred, long bytesTotal, long bytesProcessed)
		{
			State = state;
			Operation = operation;
			RemotePath = remotePath;
			LocalPath = localPath;
			CurrentFileLength = fileLength;
			CurrentFileModified = fileModified;
			FilesTotal = filesTotal;
			FilesProcessed = filesProcessed;
			FilesTransferred = filesTransferred;
			BytesTotal = bytesTotal;
			BytesProcessed = bytesProcessed;
		}

		public FtpTransferState State { get; }

		public FtpBatchTransferOperation Operation { get; }

		public string RemotePath { get; }

		public string LocalPath { get; }

		/// <summary>The length of the file of this step, or -1.</summary>
		public long CurrentFileLength { get; }

		public DateTime CurrentFileModified { get; }

		public int FilesTotal { get; }

		public int FilesProcessed { get; }

		public int FilesTransferred { get; }

		public long BytesTotal { get; }

		public long BytesProcessed { get; }
	}
}
