using System;
using System.IO;

namespace Rebex.TerminalEmulation
{
	/// <summary>
	/// Provides data for a request to receive a file.
	/// </summary>
	[Serializable]
	internal class FtpReceiveFileEventArgs : EventArgs
	{
		private Packet packet;
		private TransferState state;
		private string fileName;
		private long? fileLength;
		private DateTime? lastWriteTime;
		private FtpReceiveAction action;
		private Stream targetStream;
		private bool closeTargetStream;
		private bool isNewFileRequest;
		private long fileLengthProcessed;

		/// <summary>
		/// Gets current transfer state.
		/// </summary>
		public TransferState TransferState
		{
			get { return this.state; }
			private set { this.state = value; }
		}

		/// <summary>
		/// Gets file name as specified by the sender.
		/// </summary>
		public string FileName
		{
			get { return this.fileName; }
			private set { this.fileName = value; }
		}

		/// <summary>
		/// Gets optional file length as specified by the sender.
		/// </summary>
		public long? FileLength
		{
			get { return this.fileLength; }
			private set { this.fileLength = value; }
		}

		/// <summary>
		/// Gets optional file last write time as specified by the sender.
		/// </summary>
		public DateTime? LastWriteTime
		{
			get { return this.lastWriteTime; }
			private set { this.lastWriteTime = value; }
		}

		/// <summary>
		/// Gets the amount of data processed (written) already.
		/// </summary>
		internal long FileBytesProcessed
		{
			get { return this.fileLengthProcessed; }
			private set { this.fileLengthProcessed = value; }
		}

		/// <summary>
		/// Gets the action to take.
		/// </summary>
		public FtpReceiveAction Action
		{
			get { return this.action; }
			private set { this.action = value; }
		}

		internal Stream Stream
		{
			get { return this.targetStream; }
			private set { this.targetStream = value; }
		}

		internal bool CloseStream
		{
			get { return this.closeTargetStream; }
			private set { this.closeTargetStream = value; }
		}

		internal bool IsNewFileRequest
		{
			get { return this.isNewFileRequest; }
			set { this.isNewFileRequest = value; }
		}

		public void UseStream(Stream target)
		{
			// A stream can only be chosen when a new file is announced.
			if (this.TransferState != TransferState.NewFile)
				throw new InvalidOperationException("Accept method is enabled for new file request only.");

			if (target == null)
				throw new ArgumentNullException("target", "Stream cannot be null.");

			if (!target.CanWrite)
				throw new ArgumentException("Stream is not writable.", "target");

			// A previously assigned stream is closed only if this object owned it.
			if (this.targetStream != null)
			{
				if (this.closeTargetStream)
					this.targetStream.Close();
			}

			// The stream is owned by the caller and is not closed here.
			this.closeTargetStream = false;
			this.targetStream = target;

			this.action = FtpReceiveAction.Accept;
		}

		public void Skip()
		{
			if (this.targetStream != null)
			{
				if (this.closeTargetStream)
					this.targetStream.Close();
			}

			this.targetStream = null;

			this.action = FtpReceiveAction.Skip;
		}

		public byte[] GetDataBlock()
		{
			// This returns null when no packet is attached, such as in non-data states.
			if (this.packet != null)
				return this.packet.GetData();

			return null;
		}

		/// <summary>
		/// The totalBytes and totalFiles arguments are not stored.
		/// </summary>
		internal FtpReceiveFileEventArgs(TransferState state, Packet packet, string fileName, long? length, DateTime? lastWriteTime, FtpReceiveAction action, long fileBytes, long totalBytes, int totalFiles)
		{
			this.packet = packet;
			this.state = state;
			this.fileName = fileName;
			this.fileLength = length;
			this.lastWriteTime = lastWriteTime;
			this.action = action;
			this.fileLengthProcessed = fileBytes;
		}
	}

	/// <summary>
	/// Provides data for a request to send a file.
	/// </summary>
	[Serializable]
	internal class FtpSendFileEventArgs : EventArgs
	{
		private TransferState state;
		private string fileName;
		private FtpSendAction action;
		private Stream sourceStream;
		private bool closeSourceStream;

		private long? fileLength;
		private DateTime? lastWriteTime;
		private long fileLengthProcessed;

		/// <summary>
		/// Gets current transfer state.
		/// </summary>
		public TransferState TransferState
		{
			get { return this.state; }
			private set { this.state = value; }
		}

		/// <summary>
		/// Gets the name of the file to transfer.
		/// </summary>
		public string FileName
		{
			get { return this.fileName; }
			private set { this.fileName = value; }
		}

		/// <summary>
		/// Gets the action to take.
		/// </summary>
		public FtpSendAction Action
		{
			get { return this.action; }
			private set { this.action = value; }
		}

		/// <summary>
		/// Gets optional file length that can be sent to the other side to display transfer progress.
		/// </summary>
		internal long? FileLength
		{
			get { return this.fileLength; }
			private set { this.fileLength = value; }
		}

		/// <summary>
		/// Gets optional file last write time that is sent to the other side.
		/// </summary>
		internal DateTime? LastWriteTime
		{
			get { return this.lastWriteTime; }
			private set { this.lastWriteTime = value; }
		}

		/// <summary>
		/// Gets the amount of data processed (sent) already.
		/// </summary>
		internal long FileBytesProcessed
		{
			get { return this.fileLengthProcessed; }
			private set { this.fileLengthProcessed = value; }
		}

		internal Stream Stream
		{
			get { return this.sourceStream; }
			private set { this.sourceStream = value; }
		}

		internal bool CloseStream
		{
			get { return this.closeSourceStream; }
			private set { this.closeSourceStream = value; }
		}

		public void Next(Stream source, string fileName, long? length, DateTime? lastWriteTime)
		{
			// Next and Finish are allowed only in the NewFile state. Cancel works in any state.
			if (this.TransferState != TransferState.NewFile)
				throw new InvalidOperationException("Next method is enabled for new file request only.");

			if (source == null)
				throw new ArgumentNullException("source", "Stream cannot be null.");

			if (!source.CanRead)
				throw new ArgumentException("Stream is not readable.", "source");

			if (fileName == null)
				throw new ArgumentNullException("fileName", "String cannot be null.");

			if (fileName.Length == 0)
				throw new ArgumentException("String cannot have zero length.", "fileName");

			// Names of 128 characters or more are rejected.
			if (fileName.Length >= 128)
				throw new ArgumentException("File name is too long.", "fileName");

			if (this.sourceStream != null)
			{
				if (this.closeSourceStream)
					this.sourceStream.Close();
			}

			this.sourceStream = source;
			// Unlike the receive side, the supplied source stream is owned here and is closed when
			// it is replaced, finished or cancelled.
			this.closeSourceStream = true;
			this.fileName = fileName;
			this.fileLength = length;
			this.lastWriteTime = lastWriteTime;

			this.action = FtpSendAction.Send;
		}

		public void Finish()
		{
			if (this.TransferState != TransferState.NewFile)
				throw new InvalidOperationException("Finish method is enabled for new file request only.");

			if (this.sourceStream != null)
			{
				if (this.closeSourceStream)
					this.sourceStream.Close();
			}
			this.sourceStream = null;
			// Finish clears every file detail, so nothing stale is sent with the finish request.
			this.fileName = null;
			this.fileLength = null;
			this.lastWriteTime = null;

			this.action = FtpSendAction.Finish;
		}

		public void Cancel()
		{
			if (this.sourceStream != null)
			{
				if (this.closeSourceStream)
					this.sourceStream.Close();
			}
			this.sourceStream = null;

			this.action = FtpSendAction.Cancel;
		}

		internal FtpSendFileEventArgs(TransferState state, string fileName, long? length, DateTime? lastWriteTime, FtpSendAction action, long fileBytes, long totalBytes, int totalFiles)
		{
			this.state = state;
			this.fileName = fileName;
			this.fileLength = length;
			this.lastWriteTime = lastWriteTime;
			this.action = action;
			this.fileLengthProcessed = fileBytes;
		}
	}
}
