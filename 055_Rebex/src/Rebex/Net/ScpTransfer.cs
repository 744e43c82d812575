using System;
using System.Runtime.Serialization;
using System.Net.Sockets;

using Rebex.IO;
using Rebex.Net;

using Rebex;

namespace Rebex.Net
{
	#region ScpTransferProgressEventArgs

	/// <summary>
	/// Provides data for the transfer progress event.
	/// </summary>
	/// <remarks>
	/// Instances of this class contain information about the state
	/// of the current file transfer.
	/// </remarks>
	[Serializable]
	public class ScpTransferProgressEventArgs : EventArgs
	{
		/// <summary>
		/// Every field is readonly; each progress report creates a new instance.
		/// </summary>
		private readonly ScpTransferState _state;
		private readonly bool _finished;
		private readonly long _bytesTransferred;
		private readonly int _bytesSinceLastEvent;

		/// <summary>
		/// This property is obsolete.
		/// </summary>
		[Obsolete("This property is obsolete.", false)]
		public object Id
		{
			get { return null; }
		}

		/// <summary>
		/// Gets the state of the current transfer - whether it is file download or upload.
		/// </summary>
		public ScpTransferState State
		{
			get { return _state; }
		}

		/// <summary>
		/// Gets a value indicating whether the transfer has finished.
		/// </summary>
		public bool Finished
		{
			get { return _finished; }
		}

		/// <summary>
		/// Gets the number of bytes transferred so far.
		/// </summary>
		public long BytesTransferred
		{
			get { return _bytesTransferred; }
		}

		/// <summary>
		/// Gets the number of bytes transferred since the previous event.
		/// </summary>
		public long BytesSinceLastEvent
		{
			get { return _bytesSinceLastEvent; }
		}


		/// <summary>
		/// bytesSinceLastEvent is the size of the last chunk. Upload start and finish events pass
		/// 0.
		/// </summary>
		internal ScpTransferProgressEventArgs(ScpTransferState state, bool finished,
			long bytesTransferred, int bytesSinceLastEvent)
		{
			_state = state;
			_finished = finished;
			_bytesTransferred = bytesTransferred;
			_bytesSinceLastEvent = bytesSinceLastEvent;
		}
	}

	#endregion

	#region ScpBatchTransferProgressEventArgs

	/// <summary>
	/// Provides data for the <see cref="Scp.BatchTransferProgress"/> event.
	/// </summary>
	/// <remarks>
	/// Instances of this class are passed to the event handlers
	/// of the <see cref="Scp.BatchTransferProgress"/> event.
	/// They contain information about current state of batch operation.
	/// Be sure to see the documentation to each property of this class
	/// because some of the properties are valid only in some situations.
	/// </remarks>
	[Serializable]
	public class ScpBatchTransferProgressEventArgs : EventArgs
	{
		private ScpTransferState _state;
		private ScpBatchTransferOperation _operation;
		/// <summary>
		/// Stored but not exposed by any property.
		/// </summary>
		private string _remotePath;
		private string _localPath;
		/// <summary>
		/// Holds -1 when the event has no file information.
		/// </summary>
		private long _transferringFileLength;
		/// <summary>
		/// Holds DateTime.MinValue when the event has no file information.
		/// </summary>
		private DateTime _transferringFileModified;
		private int _filesProcessed;
		private int _filesTransferred;
		private long _bytesTransferred;


		/// <summary>
		/// Gets the state of the current transfer - whether it is file download or upload.
		/// </summary>
		public ScpTransferState State
		{
			get { return _state; }
		}

		/// <summary>
		/// Gets the operation type.
		/// </summary>
		/// <remarks>
		/// Gets the operation type (e.g. reading directory, transferring file...)
		/// of this <see cref="ScpBatchTransferProgressEventArgs"/> event.
		/// </remarks>
		public ScpBatchTransferOperation Operation
		{
			get { return _operation; }
		}

		/// <summary>
		/// Gets the local path (file or directory) related to the current event.
		/// </summary>
		public string LocalPath
		{
			get { return _localPath; }
		}

		/// <summary>
		/// Gets the length (in bytes) of the file being transferred in current operation.
		/// </summary>
		/// <remarks>
		/// If no file information is available for the current operation, this value is -1.
		/// </remarks>
		public long CurrentFileLength
		{
			get { return _transferringFileLength; }
		}

		/// <summary>
		/// Gets the last modification timestamp date and time of the transferring file.
		/// </summary>
		/// <remarks>
		/// If no file information is available for the current operation,
		/// this value is <see cref="DateTime.MinValue"/>.
		/// </remarks>
		public DateTime CurrentFileModified
		{
			get { return _transferringFileModified; }
		}

		/// <summary>
		/// Gets the number of items processed by current batch operation.
		/// </summary>
		public int FilesProcessed
		{
			get { return _filesProcessed; }
		}

		/// <summary>
		/// Gets the number of transferred files (uploaded or downloaded) by current batch operation.
		/// </summary>
		public int FilesTransferred
		{
			get { return _filesTransferred; }
		}

		/// <summary>
		/// Gets the number of bytes transferred (uploaded or downloaded) by current batch operation.
		/// </summary>
		public long BytesTransferred
		{
			get { return _bytesTransferred; }
		}


		/// <summary>
		/// All values are copied as given; the caller supplies -1 and MinValue when no file is
		/// involved.
		/// </summary>
		internal ScpBatchTransferProgressEventArgs(ScpTransferState state, ScpBatchTransferOperation operation,
			string remotePath, string localPath,
			long transferringFileLength, DateTime transferringFileModified,
			int filesProcessed, int filesTransferred, long bytesTransferred)
		{
			_state = state;
			_operation = operation;
			_remotePath = remotePath;
			_localPath = localPath;
			_transferringFileLength = transferringFileLength;
			_transferringFileModified = transferringFileModified;
			_filesProcessed = filesProcessed;
			_filesTransferred = filesTransferred;
			_bytesTransferred = bytesTransferred;
		}
	}

	#endregion

	#region ScpException

	/// <summary>
	/// The exception that is thrown by SFTP component classes when
	/// an exceptional SCP error occurs.
	/// </summary>
#pragma warning disable 0618
	[Serializable]
#pragma warning restore 0618
	public class ScpException : Exception
	{
		/// <summary>
		/// Both fields are written by GetObjectData and read back by the serialization constructor.
		/// </summary>
		private ScpExceptionStatus _status;
		/// <summary>
		/// Stays 0 unless the constructor that takes transferred sets it.
		/// </summary>
		private long _transferred;

		/// <summary>
		/// Gets the exception status (status of the SSH server response).
		/// </summary>
		public ScpExceptionStatus Status
		{
			get { return _status; }
		}

		/// <summary>
		/// Gets the number of bytes which have been transferred
		/// before exception was generated (if raised during batch transfer).
		/// </summary>
		public long Transferred
		{
			get { return _transferred; }
		}


#pragma warning disable 1591 // not documented
		// the exception has to implement new-style serialization defined in .NET 2.0
		protected ScpException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			if (info == null)
				throw new ArgumentNullException("info");

			// The keys "status" and "transferred" must match GetObjectData, or deserialization
			// fails.
			_status = (ScpExceptionStatus)info.GetValue("status", typeof(ScpExceptionStatus));
			_transferred = info.GetInt64("transferred");
		}

		/// <summary>
		/// For internal use only. Do not use.
		/// </summary>
		[System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, SerializationFormatter = true)]
		public override void GetObjectData(SerializationInfo info,
			StreamingContext context)
		{
			if (info == null)
				throw new ArgumentNullException("info");

			// save inherited values
			base.GetObjectData(info, context);

			// save own values
			info.AddValue("status", _status);
			info.AddValue("transferred", _transferred);
		}
#pragma warning restore 1591


		/// <summary>
		/// Initializes a new instance of the <see cref="Rebex.Net.ScpException"/> class.
		/// </summary>
		/// <remarks>
		/// <para>
		/// This constructor creates a new instance of the <b>ScpException</b> 
		/// exception with the
		/// <see cref="Status"/> property set to
		/// <see cref="ScpExceptionStatus.UnclassifiableError"/> and the
		/// <see cref="Exception.Message"/> property set to an implementation-specific text.
		/// </para>
		/// </remarks>
		public ScpException() : this(@"Unclassifiable SCP error.", null, ScpExceptionStatus.UnclassifiableError)
		{
		}


		/// <summary>
		/// Initializes a new instance of the <see cref="Rebex.Net.ScpException"/> class
		/// with a specified error message.
		/// </summary>
		/// <param name="message">The message that describes the error.</param>
		/// <remarks>
		/// <para>
		/// This constructor creates a new instance of the <b>ScpException</b> 
		/// exception with the
		/// <see cref="Status"/> property set to
		/// <see cref="ScpExceptionStatus.UnclassifiableError"/> and the
		/// <see cref="Exception.Message"/> property set to the specified
		/// value.
		/// </para>
		/// </remarks>
		public ScpException(string message) : this(message, null, ScpExceptionStatus.UnclassifiableError)
		{
		}


		/// <summary>
		/// Initializes a new instance of the <see cref="Rebex.Net.ScpException"/> class 
		/// with a specified error message and status.
		/// </summary>
		/// <param name="message">The message that describes the error.</param>
		/// <param name="status">The status code of this error.</param>
		/// <remarks>
		/// <para>
		/// This constructor creates a new instance of the <b>ScpException</b> 
		/// exception with the
		/// <see cref="Status"/> property set to the specified value and the
		/// <see cref="Exception.Message"/> property set to the specified
		/// value.
		/// </para>
		/// </remarks>
		public ScpException(string message, ScpExceptionStatus status) : this(message, null, status)
		{
		}


		/// <summary>
		/// Wraps ex as the inner exception and keeps its message, status and transferred count.
		/// </summary>
		internal ScpException(ScpException ex)
			: base(ex.Message, ex)
		{
			// clone essential properties
			_status = ex._status;
			_transferred = ex._transferred;
		}


		/// <summary>
		/// Same as the three-argument constructor, plus the transferred byte count.
		/// </summary>
		internal ScpException(string message, ScpException ex,
			ScpExceptionStatus status, long transferred)
			: this(message, ex, status)
		{
			// rewrite with new
			_transferred = transferred;
		}


		/// <summary>
		/// Initializes a new instance of the <see cref="Rebex.Net.ScpException"/> class 
		/// with a specified
		/// error message and a reference to the inner exception that is the cause of
		/// this exception.
		/// </summary>
		/// <param name="message">The message that describes the error.</param>
		/// <param name="innerException">The exception that is the cause
		/// of the current exception, or a <b>null</b> reference if no inner exception is
		/// specified.</param>
		/// <remarks>
		/// <para>
		/// This constructor creates a new instance of the <b>ScpException</b> 
		/// exception with the
		/// <see cref="Status"/> property set to
		/// <see cref="ScpExceptionStatus.UnclassifiableError"/> and the
		/// <see cref="Exception.Message"/> property set to the specified
		/// value.
		/// </para>
		/// <para>
		/// An exception that is thrown as a direct result of a previous exception can include a reference
		/// to the previous exception in the <see cref="Exception.InnerException"/>
		/// property. The <b>InnerException</b> property returns the same value that is passed into
		/// the constructor, or a <b>null</b> reference if the <b>InnerException</b> property does
		/// not supply the inner exception value to the constructor.
		/// </para>
		/// </remarks>
		public ScpException(string message, Exception innerException) : this(message, innerException, ScpExceptionStatus.UnclassifiableError)
		{
		}


		/// <summary>
		/// Initializes a new instance of the <see cref="Rebex.Net.ScpException"/> class 
		/// with a specified
		/// error message, status and a reference to the inner exception that is the cause of
		/// this exception.
		/// </summary>
		/// <param name="message">The message that describes the error.</param>
		/// <param name="innerException">The exception that is the cause
		/// of the current exception, or a <b>null</b> reference if no inner exception is
		/// specified.</param>
		/// <param name="status">The status code of this error.</param>
		/// <remarks>
		/// <para>
		/// This constructor creates a new instance of the <b>ScpException</b> 
		/// exception with the
		/// <see cref="Status"/> property set to the specified value and the
		/// <see cref="Exception.Message"/> property set to the specified
		/// value.
		/// </para>
		/// <para>
		/// An exception that is thrown as a direct result of a previous exception can include a reference
		/// to the previous exception in the <see cref="Exception.InnerException"/>
		/// property. The <b>InnerException</b> property returns the same value that is passed into
		/// the constructor, or a <b>null</b> reference if the <b>InnerException</b> property does
		/// not supply the inner exception value to the constructor.
		/// </para>
		/// </remarks>
		public ScpException(string message, Exception innerException, ScpExceptionStatus status) : base(message, innerException)
		{
			_status = status;
		}


		/// <summary>
		/// The message comes from the socket error; the status is given by the caller.
		/// </summary>
		internal ScpException(SocketException inner, ScpExceptionStatus status)
			: this(ProxySocketException.GetSocketExceptionMessage(inner), inner, status)
		{
		}


		/// <summary>
		/// Maps SSH failures to SCP statuses. Only connect failure and timeout keep their meaning;
		/// every other SSH status becomes ConnectionClosed.
		/// </summary>
		internal ScpException(SshException ex) : base(ex.Message, ex)
		{
			// evaluate status

			switch (ex.Status)
			{
				case SshExceptionStatus.ConnectFailure:
					_status = ScpExceptionStatus.ConnectFailure;
					break;

				case SshExceptionStatus.Timeout:
					_status = ScpExceptionStatus.Timeout;
					break;

				default:
					_status = ScpExceptionStatus.ConnectionClosed;
					break;
			}
		}
	}
	#endregion
}
