using System;

namespace Rebex.Net
{
	/// <summary>
	/// Provides data for the <see cref="Imap.TransferProgress"/> event.
	/// </summary>
	[Serializable]
	public class ImapTransferProgressEventArgs : EventArgs
	{
		private ImapTransferState _state;
		private long _bytesTransferred;
		private long _bytesSinceLastEvent;
		private long _bytesTotal;

		/// <summary>
		/// Current transfer state.
		/// </summary>
		public ImapTransferState State
		{
			get { return _state; }
		}

		/// <summary>
		/// Number of bytes transferred since the beginning of the transfer.
		/// </summary>
		public long BytesTransferred
		{
			get { return _bytesTransferred; }
		}

		/// <summary>
		/// Number of bytes transferred since the last event.
		/// </summary>
		/// <remarks>
		/// It also signals the amount of data that has been provided
		/// by Write and Put methods.
		/// </remarks>
		public long BytesSinceLastEvent
		{
			get { return _bytesSinceLastEvent; }
		}

		/// <summary>
		/// Total bytes to transfer in the current transfer operation.
		/// </summary>
		/// <remarks>
		/// This value is currently available when manually reading or
		/// sending data.
		/// </remarks>
		public long BytesTotal
		{
			get { return _bytesTotal; }
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ImapTransferProgressEventArgs"/> class which represents a transfer progress.
		/// </summary>
		/// <param name="state">Operation being performed.</param>
		/// <param name="bytesTransferred">Number of bytes transferred since the beginning of the transfer.</param>
		/// <param name="bytesSinceLastEvent">Number of bytes sent or received since the last event.</param>
		/// <param name="bytesTotal">Total number of bytes to be transferred.</param>
		public ImapTransferProgressEventArgs(ImapTransferState state, long bytesTransferred, long bytesSinceLastEvent, long bytesTotal)
		{
			_state = state;

			// With state None the three byte counts stay zero whatever the caller passed, so
			// handlers never see stale numbers for a non-transfer.
			if (state != ImapTransferState.None)
			{
				_bytesTransferred = bytesTransferred;
				_bytesSinceLastEvent = bytesSinceLastEvent;
				// BytesTotal is copied as given, so a caller that does not know the size can pass
				// zero.
				_bytesTotal = bytesTotal;
			}
		}
	}
}
