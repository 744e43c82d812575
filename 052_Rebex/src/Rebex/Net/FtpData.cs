using System;
using System.Net;
using System.Net.Sockets;

namespace Rebex.Net
{
	/// <summary>
	/// Defines a base class for FTP data connections.
	/// </summary>
	internal abstract class FtpData : IDisposable
	{
		protected const int DownloadBufferLength = 64 * 1024;

		//
		// Private state
		//

		private Ftp _ftp;

		protected bool _closedUpload;
		private int _uploadBufferLength;

		private bool _transfer;
		private bool _disposed;
		private long _length;
		private FtpTransferState _state;

		protected ProxySocket _socket;
		protected System.IO.Stream _stream;
		protected byte[] _array = new Byte[DownloadBufferLength];

		//
		// Internal methods
		//

		/// <summary>
		/// Transfers data in the direction of the data connection (see Connect and Accept).
		/// </summary>
		/// <returns>Number of bytes transferred, -1 on end-of-stream or 0 on timeout.</returns>
		protected abstract int DoTransfer();

		private void WaitForCompletion(IAsyncResult result)
		{
			// Polls every millisecond instead of blocking, so _ftp.CheckTimeout runs while the
			// socket operation is pending.
			while (!result.IsCompleted)
			{
				_ftp.CheckTimeout();

				System.Threading.Thread.Sleep(1);
			}
		}

		public bool ClosedUpload
		{
			get { return _closedUpload; }
		}

		public int UploadBufferLength
		{
			get { return _uploadBufferLength; }
		}

		//
		// Public methods
		//

		public FtpData(Ftp ftp, System.IO.Stream stream, int uploadBufferLength, FtpTransferState state)
		{
			_ftp = ftp;

			_stream = stream;

			_uploadBufferLength = uploadBufferLength;

			_state = state;

			// create active proxy socket
			_socket = ftp.ActiveProxy.CreateSocket();
		}

		/// <summary>
		/// Sends buffer to the data stream.
		/// </summary>
		/// <param name="buffer">Buffer with data to be sent.</param>
		/// <param name="size">Size of data to be sent.</param>
		/// <returns>Number of bytes sent, or -1 if the connection was closed by the remote side.</returns>
		public int Send(byte[] buffer, int size)
		{
			try
			{
				if ((_ftp.Options & FtpOptions.SendDataAsynchronously) != 0)
				{
					IAsyncResult result = _socket.BeginSend(
						buffer,
						0, // arguments to BeginSend do not parametrize sending data
						size,
						SocketFlags.None,
						null,
						null);

					try
					{
						// wait until completion
						WaitForCompletion(result);

						// finish send operation
						_socket.EndSend(result);
					}
					catch
					{
						// Closing the socket abandons the pending send before the exception
						// propagates.
						_socket.Close();
						throw;
					}
				}
				else
				{
					_socket.Send(
						buffer,
						size,
						SocketFlags.None);
				}

				return size;
			}
			catch (SocketException e)
			{
				// data connection was closed by remote side
				if (e.ErrorCode == 10054 || e.ErrorCode == 10053)
				{
					_closedUpload = true;

					return -1;
				}

				throw;
			}
		}

		/// <summary>
		/// Only positive DoTransfer results add to this total. Timeouts (0) and end-of-stream (-1)
		/// add nothing.
		/// </summary>
		public long Length
		{
			get { return _length; }
		}

		public FtpTransferState State
		{
			get { return _state; }
		}

		/// <summary>
		/// Transfers data from the data stream to some outside stream or buffer
		/// and vice versa - depending on its direction (see Connect and Accept).
		/// </summary>
		/// <returns>Number of bytes transferred, -1 on end-of-stream or 0 on timeout.</returns>
		public int Transfer()
		{
			// _transfer becomes true only when Connect or Accept completes, and is cleared at
			// end-of-stream. Calls made before connecting or after finishing return -1 without
			// touching the socket, which is null after finishing.
			if (!_transfer)
			{
				// transfer had been terminated by an exception
				return -1;
			}

			int result = DoTransfer();

			if (result == 0)
			{
				// timeout occured
				return 0;
			}
			else if (result > 0)
			{
				// bytes were transferred, increment length
				_length += result;

				return result;
			}
			else
			{
				// transfer have finished succesfully (-1 == end-of-stream), free resources
				try
				{
					// shutdown data stream in opposite direction
					_socket.Shutdown(SocketShutdown.Send);
				}
				catch
				{
					// we don't care about shutdown disfunction, we still have nothing to do (only close)
				}

				// close connection
				_socket.Close();

				// Clearing the reference lets Dispose skip a second Close.
				_socket = null;

				_transfer = false;

				return -1;
			}
		}

		/// <summary>
		/// Connect to remote host.
		/// </summary>
		/// <param name="remote">Endpoint of remote host.</param>
		public void Connect(IPEndPoint remote)
		{
			IAsyncResult result = _socket.BeginConnect(
				remote,
				null,
				null);

			try
			{
				// wait until completion
				WaitForCompletion(result);

				// finish connect operation
				_socket.EndConnect(result);

				// ready to transfer
				_transfer = true;
			}
			catch (ProxySocketException e)
			{
				_socket.Close();

				// Proxy failures are rewrapped as a ConnectFailure FtpException, while any other
				// exception is rethrown unchanged after closing.
				throw new FtpException(e.Message, e, FtpExceptionStatus.ConnectFailure);
			}
			catch
			{
				_socket.Close();
				throw;
			}
		}

		public IPEndPoint Listen(ProxySocket controlSocket)
		{
			IAsyncResult result = _socket.BeginListen(
				controlSocket,
				null,
				null);

			try
			{
				// wait until completion
				WaitForCompletion(result);

				// finish listen operation
				return _socket.EndListen(result);
			}
			catch (ProxySocketException e)
			{
				_socket.Close();

				throw new FtpException(e.Message, e, FtpExceptionStatus.ConnectFailure);
			}
			catch
			{
				_socket.Close();
				throw;
			}
		}

		public void Accept()
		{
			IAsyncResult result = _socket.BeginAccept(null, null);

			try
			{
				// wait until completion
				WaitForCompletion(result);

				// finish accept operation
				_socket.EndAccept(result);

				// ready to transfer
				_transfer = true;
			}
			catch
			{
				// accept failed, shutdown
				_socket.Close();
				throw;
			}
		}

		//
		// IDisposable interface methods
		//

		~FtpData()
		{
			Dispose();
		}

		public void Dispose()
		{
			if (_disposed)
			{
				return;
			}

			// The finally block marks the object disposed even if Close throws, so a later Dispose
			// or the finalizer does not retry.
			try
			{
				if (_socket != null)
					_socket.Close();
			}
			finally
			{
				_socket = null;
				_disposed = true;

				GC.SuppressFinalize(this);
			}
		}
	}
}
