using System;

// ReSharper disable once CheckNamespace
namespace Rebex.Net
{
	/// <summary>
	/// Provides data for the <see cref="E:Rebex.Net.Sftp.ResponseRead" /> event.
	/// </summary>
	[Serializable]
	public class SftpResponseReadEventArgs : EventArgs
	{
		private string _response;

		/// <summary>
		/// Response read from server.
		/// </summary>
		public string Response
		{
			get => _response;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SftpResponseReadEventArgs"/> class with specified parameters.
		/// </summary>
		/// <param name="response">Response read from server</param>
		public SftpResponseReadEventArgs(string response)
		{
			_response = response;
		}
	}

	/// <summary>
	/// Provides data for the <see cref="E:Rebex.Net.Sftp.CommandSent" /> event.
	/// </summary>
	[Serializable]
	public class SftpCommandSentEventArgs : EventArgs
	{
		private string _command;

		/// <summary>
		/// Command sent to server.
		/// </summary>
		public string Command
		{
			get => _command;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SftpCommandSentEventArgs"/> class with specified parameters.
		/// </summary>
		/// <param name="command">Command sent to server.</param>
		public SftpCommandSentEventArgs(string command)
		{
			_command = command;
		}
	}

	/// <summary>
	/// Provides data for the <see cref="E:Rebex.Net.Sftp.StateChanged" /> event.
	/// </summary>
	[Serializable]
	public class SftpStateChangedEventArgs : EventArgs
	{
		private SftpState _oldState;
		private SftpState _newState;

		/// <summary>
		/// Old state.
		/// </summary>
		public SftpState OldState
		{
			get => _oldState;
		}

		/// <summary>
		/// New state.
		/// </summary>
		public SftpState NewState
		{
			get => _newState;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SftpStateChangedEventArgs"/> class with specified parameters.
		/// </summary>
		/// <param name="oldState">Old state.</param>
		/// <param name="newState">New state.</param>
		public SftpStateChangedEventArgs(SftpState oldState, SftpState newState)
		{
			_oldState = oldState;
			_newState = newState;
		}
	}

	/// <summary>
	/// Provides data for the <see cref="E:Rebex.Net.Sftp.TransferProgressChanged" /> event.
	/// </summary>
	[Serializable]
	public class SftpTransferProgressEventArgs : EventArgs
	{
		private object _id;
		private SftpTransferState _state;

		private bool _finished;
		private long _bytesTransferred;
		private int _bytesSinceLastEvent;
		private long _bytesPerSecond;
		private long _bytesTotal;

		private string _localPath;
		private string _remotePath;

		/// <summary>
		/// Object supplied to the transfer method.
		/// </summary>
		public object Id => _id;

		/// <summary>
		/// Current transfer state.
		/// </summary>
		public SftpTransferState State => _state;

		/// <summary>
		/// Set to true if transfer is complete.
		/// </summary>
		public bool Finished => _finished;

		/// <summary>
		/// Number of bytes already transferred.
		/// </summary>
		public long BytesTransferred => _bytesTransferred;

		/// <summary>
		/// Number of bytes transferred since the last event.
		/// </summary>
		public long BytesSinceLastEvent => _bytesSinceLastEvent;

		/// <summary>
		/// Number of bytes per second.
		/// </summary>
		public long BytesPerSecond => _bytesPerSecond;

		/// <summary>
		/// Number of total bytes to transfer, -1 is returned if unknown.
		/// </summary>
		public long BytesTotal => _bytesTotal;

		/// <summary>
		/// Progress as a percentage between 0 and 100 (100 = finished).
		/// 0 is returned if the total number of bytes is unknown.
		/// </summary>
		public double ProgressPercentage
		{
			// Totals below zero mean unknown and give 0. Example: 250 of 1000 bytes gives 25.0.
			// Any overrun is capped at 100.
			get
			{
				if (_bytesTotal < 0)
					return 0;
				if (_bytesTransferred >= _bytesTotal)
					return 100;
				double res = (100.0 * _bytesTransferred);
				res /= _bytesTotal;
				res = Math.Min(100, res);
				res = Math.Max(0, res);
				return res;
			}
		}

		/// <summary>
		/// Path of the current file at the client side.
		/// </summary>
		public string LocalPath => _localPath;

		/// <summary>
		/// Path of the current file at the server side.
		/// </summary>
		public string RemotePath => _remotePath;

		/// <summary>
		/// Initializes a new instance of the <see cref="SftpTransferProgressEventArgs"/> class with specified parameters.
		/// </summary>
		internal SftpTransferProgressEventArgs(object id, SftpTransferState state, string remotePath, string localPath, long bytesTotal, bool finished, long bytesTransferred, int bytesSinceLastEvent, long bytesPerSecond)
		{
			_id = id;
			_state = state;
			_finished = finished;
			_bytesTransferred = bytesTransferred;
			_bytesSinceLastEvent = bytesSinceLastEvent;
			_bytesPerSecond = bytesPerSecond;
			_localPath = localPath;
			_remotePath = remotePath;
			_bytesTotal = bytesTotal;
		}
	}

	/// <summary>
	/// Provides data for the <see cref="E:Rebex.Net.Sftp.ListItemReceived" /> event.
	/// </summary>
	[Serializable]
	public class SftpListItemReceivedEventArgs : EventArgs
	{
		private readonly string _rawLine;
		private readonly SftpItem _item;
		private bool _aborted;
		private bool _ignored;

		/// <summary>
		/// Directory listing entry in the exact format how it was returned by the server
		/// or constructed by the client.
		/// </summary>
		public string RawLine
		{
			get => _rawLine;
		}

		/// <summary>
		/// A programmer-friendly structure containing the parsed item properties.
		/// </summary>
		public SftpItem Item
		{
			get => _item;
		}

		/// <summary>
		/// Call this method if you don't need to process this item and you can skip it.
		/// </summary>
		/// <remarks>The returned item will be skipped during this directory listing.</remarks>
		public void Ignore()
		{
			_ignored = true;
		}

		/// <summary>
		/// Call this method if you want to interrupt the action and abort the operation.
		/// </summary>
		public void Abort()
		{
			_aborted = true;
		}

		internal bool Ignored => _ignored;

		internal bool Aborted => _aborted;

		/// <summary>
		/// Initializes a new instance of the <see cref="SftpListItemReceivedEventArgs"/> class with specified parameters.
		/// </summary>
		public SftpListItemReceivedEventArgs(string rawLine, SftpItem item)
		{
			_rawLine = rawLine;
			_item = item;
		}
	}

	/// <summary>
	/// Provides data for the <see cref="E:Rebex.Net.Sftp.BatchTransferProblemDetected" /> event.
	/// </summary>
	[Serializable]
	public class SftpBatchTransferProblemDetectedEventArgs : EventArgs
	{
		private SftpTransferState _state;
		private SftpBatchTransferException _exception;

		private SftpBatchTransferAction _possibleActions;
		private SftpBatchTransferAction _action;

		private long _remoteFileLength;
		private long _localFileLength;
		private DateTime _remoteFileModified;
		private DateTime _localFileModified;

		private string _newName;
		private char[] _invalidNameChars;

		/// <summary>
		/// State of the batch transfer; ready to resolve the problem, which can be signaled by
		/// setting the Action and returning from the event.
		/// </summary>
		public SftpTransferState State
		{
			get => _state;
		}

		/// <summary>
		/// Full information about the occured problem.
		/// </summary>
		public SftpBatchTransferException Exception
		{
			get => _exception;
		}

		/// <summary>
		/// Full path of the remote file which the problem occured with.
		/// </summary>
		public string RemotePath => _exception.RemotePath;

		/// <summary>
		/// Length of the remote file which the problem occured with.
		/// </summary>
		public long RemoteFileLength => _remoteFileLength;

		/// <summary>
		/// Last modification time of the remote file which the problem occured with.
		/// </summary>
		public DateTime RemoteFileModified
		{
			get => _remoteFileModified;
		}

		/// <summary>
		/// Full path of the local file which the problem occured with.
		/// </summary>
		public string LocalPath => _exception.LocalPath;

		/// <summary>
		/// Length of the local item which the problem occured with.
		/// </summary>
		public long LocalFileLength
		{
			get => _localFileLength;
		}

		/// <summary>
		/// Last modification time of the local item which the problem occured with.
		/// </summary>
		public DateTime LocalFileModified
		{
			get => _localFileModified;
		}

		/// <summary>
		/// The problem which occured.
		/// </summary>
		public SftpBatchTransferProblemType ProblemType => _exception.ProblemType;

		/// <summary>
		/// Gets all applicable actions in the current state as a bitmask.
		/// </summary>
		/// <seealso cref="IsActionPossible" />
		public SftpBatchTransferAction PossibleActions => _possibleActions;

		/// <summary>
		/// Action for batch transfer to take in order to resolve the problem; this should be set
		/// before an event handler returns.
		/// </summary>
		/// <remarks>
		/// Only actions contained in PossibleActions can be set.
		/// </remarks>
		public SftpBatchTransferAction Action
		{
			get => _action;
			set
			{
				// ReplanIterate is accepted. Any value outside the enum throws.
				if (value != SftpBatchTransferAction.ReplanIterate && !Enum.IsDefined(typeof(SftpBatchTransferAction), value))
				{
					throw new ArgumentException(string.Format("The specified value ({0}) is not a valid action {1}.", value, typeof(SftpBatchTransferAction).Name), nameof(value));
				}

				// Every flag in the value must appear in PossibleActions.
				if (!IsActionPossible(value))
				{
					throw new InvalidOperationException(string.Format("The specified action ({0}) cannot be selected in the current state. Use PossibleActions property or IsActionPossible method to determine whether an action is possible.", value));
				}

				_action = value;
			}
		}

		/// <summary>
		/// Gets or sets the new name to be used by batch transfer if the Action property is set to
		/// Rename.
		/// </summary>
		public string NewName
		{
			get => _newName;
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException(nameof(value), "Path cannot be null.");
				}

				if (value.Length == 0)
				{
					throw new ArgumentException("Path cannot be empty.", nameof(value));
				}

				// The characters checked come from the constructor. If the array is null,
				// IndexOfAny throws ArgumentNullException.
				if (value.IndexOfAny(_invalidNameChars) >= 0)
				{
					throw new ArgumentException(string.Format("NewName '{0}' contains one or more invalid characters.", value), nameof(value));
				}

				_newName = value;
			}
		}

		internal SftpBatchTransferProblemDetectedEventArgs(SftpBatchTransferException exception, SftpTransferState state, SftpBatchTransferAction action, SftpBatchTransferAction possibleActions, long remoteFileLength, DateTime remoteFileModified, long localFileLength, DateTime localFileModified, char[] invalidNameChars)
		{
			_state = state;
			_exception = exception;
			_action = action;
			_possibleActions = possibleActions;
			_remoteFileLength = remoteFileLength;
			_remoteFileModified = remoteFileModified;
			_localFileLength = localFileLength;
			_localFileModified = localFileModified;
			_invalidNameChars = invalidNameChars;
		}

		/// <summary>
		/// Gets information whether the selected SftpBatchTransferAction is currently possible
		/// to take in order to resolve the problem.
		/// </summary>
		/// <param name="action">Action to check.</param>
		/// <returns>
		/// True if all flags of the action are contained in PossibleActions.
		/// </returns>
		/// <seealso cref="PossibleActions" />
		public bool IsActionPossible(SftpBatchTransferAction action)
		{
			// A subset test over the flags. Example: if PossibleActions holds A and B, then A
			// passes, A|B passes, and A|C fails. A value of zero always passes.
			return (action & _possibleActions) == action;
		}
	}

	/// <summary>
	/// Provides data for the <see cref="E:Rebex.Net.Sftp.BatchTransferProgressChanged" /> event.
	/// </summary>
	[Serializable]
	public class SftpBatchTransferProgressEventArgs : EventArgs
	{
		private SftpTransferState _state;
		private SftpBatchTransferOperation _operation;

		private string _remotePath;
		private string _localPath;

		private long _transferringFileLength;
		private DateTime _transferringFileModified;

		private int _filesTotal;
		private int _filesProcessed;
		private int _filesTransferred;
		private long _bytesTotal;
		private int _bytesProcessedPercentage;

		/// <summary>
		/// Current batch transfer state.
		/// </summary>
		public SftpTransferState State
		{
			get => _state;
		}

		/// <summary>
		/// The main batch transfer operation.
		/// </summary>
		public SftpBatchTransferOperation Operation
		{
			get => _operation;
		}

		/// <summary>
		/// Path of the remote item.
		/// </summary>
		public string RemotePath
		{
			get => _remotePath;
		}

		/// <summary>
		/// Path of the local item.
		/// </summary>
		public string LocalPath
		{
			get => _localPath;
		}

		/// <summary>
		/// Length of the current file.
		/// </summary>
		public long CurrentFileLength
		{
			get => _transferringFileLength;
		}

		/// <summary>
		/// Last modification time of the current item.
		/// </summary>
		public DateTime CurrentFileModified
		{
			get => _transferringFileModified;
		}

		/// <summary>
		/// Total number of files to process.
		/// </summary>
		public int FilesTotal
		{
			get => _filesTotal;
		}

		/// <summary>
		/// Number of items already processed.
		/// </summary>
		public int FilesProcessed
		{
			get => _filesProcessed;
		}

		/// <summary>
		/// Number of files already transferred.
		/// </summary>
		public int FilesTransferred
		{
			get => _filesTransferred;
		}

		/// <summary>
		/// Total number of bytes to transfer.
		/// </summary>
		public long BytesTotal
		{
			get => _bytesTotal;
		}

		/// <summary>
		/// Percentage of bytes already processed, 0 if the total number of bytes is not positive.
		/// </summary>
		public int ProcessedPercentage
		{
			get => _bytesProcessedPercentage;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SftpBatchTransferProgressEventArgs"/> class with specified parameters.
		/// </summary>
		internal SftpBatchTransferProgressEventArgs(SftpTransferState state, SftpBatchTransferOperation operation, string remotePath, string localPath, long fileLength, DateTime transferringFileModified, int filesTotal, int filesProcessed, int filesTransferred, long bytesTotal, long bytesProcesed)
		{
			_state = state;
			_operation = operation;
			_remotePath = remotePath;
			_localPath = localPath;
			_transferringFileLength = fileLength;
			_transferringFileModified = transferringFileModified;
			_filesTotal = filesTotal;
			_filesProcessed = filesProcessed;
			_filesTransferred = filesTransferred;
			_bytesTotal = bytesTotal;
			// Computed in long arithmetic to avoid overflow, and truncated. Example: 1 of 3 bytes
			// gives 33. The result is not clamped, so processed bytes above the total give more
			// than 100.
			if (bytesTotal > 0)
				_bytesProcessedPercentage = (int)((100L * bytesProcesed) / bytesTotal);
			else
				_bytesProcessedPercentage = 0;
		}
	}
}
