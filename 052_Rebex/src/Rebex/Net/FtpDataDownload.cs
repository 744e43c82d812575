using System.IO;

namespace Rebex.Net
{
	/// <exclude/>
	internal class FtpDataDownload : FtpData
	{
		public FtpDataDownload(Ftp ftp, Stream stream, int uploadBufferLength) : base(ftp, stream, uploadBufferLength, FtpTransferState.Downloading)
		{
		}

		private int GetAvailable()
		{
			return _socket.Available;
		}

		private int Receive()
		{
			return _socket.Receive(_array);
		}

		/// <summary>
		/// Returns bytes written to the stream, 0 when nothing arrived yet, and -1 once the server
		/// has closed the channel.
		/// </summary>
		protected override int DoTransfer()
		{
			// if there is no data immediatelly avalaible, we need to make sure that
			// the connection was not closed and thus conclude the transfer
			if (GetAvailable() == 0)
			{
				// wait briefly, then look at the connection
				if (_socket.Socket.Poll(100, System.Net.Sockets.SelectMode.SelectRead) == false)
				{
					// data not avalaible
					return 0;
				}

				// the connection was closed, the transfer was completed
				if (_socket.Available == 0)
				{
					// A socket that polls readable yet has nothing to read has been closed by the
					// server.
					return -1;
				}
			}

			// response is avaliable, process it
			int length = Receive();

			// A zero-byte receive is reported as no data rather than as the end.
			if (length == 0)
			{
				return 0;
			}

			_stream.Write(_array, 0, length);
			return length;
		}
	}
}
