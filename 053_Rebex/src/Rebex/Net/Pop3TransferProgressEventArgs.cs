using System;

namespace Rebex.Net
{
	/// <summary>
	/// Provides data for the Pop3.TransferProgress event.
	/// </summary>
	[Serializable]
	public class Pop3TransferProgressEventArgs : EventArgs
	{
		private Pop3TransferState _state;
		private long _bytesTransferred;
		/// <summary>
		/// Stored as int but exposed as long through BytesSinceLastEvent.
		/// </summary>
		private int _bytesSinceLastEvent;

		/// <summary>
		/// Gets the current state of the data transfer.
		/// </summary>
		public Pop3TransferState State { get { return _state; } }

		/// <summary>
		/// Gets the total number of bytes transferred.
		/// </summary>
		public long BytesTransferred { get { return _bytesTransferred; } }

		/// <summary>
		/// Gets the number of bytes transferred since the last TransferProgress event.
		/// </summary>
		public long BytesSinceLastEvent { get { return _bytesSinceLastEvent; } }

		/// <summary>
		/// Initializes a new instance of the Pop3TransferProgressEventArgs class.
		/// </summary>
		/// <param name="state">The current state of the data transfer.</param>
		/// <param name="bytesTransferred">The total number of bytes transferred so far.</param>
		/// <param name="bytesSinceLastEvent">The number of bytes transferred since the last TransferProgress event.</param>
		public Pop3TransferProgressEventArgs(Pop3TransferState state, long bytesTransferred, int bytesSinceLastEvent)
		{
			_state = state;

			// When the state is None both byte counts stay zero, whatever the caller passed in.
			if (state != Pop3TransferState.None)
			{
				_bytesTransferred = bytesTransferred;
				_bytesSinceLastEvent = bytesSinceLastEvent;
			}
		}
	}
}
