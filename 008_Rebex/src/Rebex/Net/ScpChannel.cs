namespace Rebex.Net
{
	using System;
	using System.Diagnostics;
	using System.Text;
	using System.IO;

	using Rebex;
	using Rebex.Security.Cryptography;

	/// <summary>
	/// Implements SCP communication channel.
	/// </summary>
	internal class ScpChannel
	{
		private const int MaxLineLength = 2048;

		private readonly Scp _scp;
		private readonly SshChannel _channel;
		private AsynchronousContext _context;

		/// <summary>
		/// Holds bytes read ahead while looking for a line terminator; Receive serves these before
		/// reading from the channel again.
		/// </summary>
		private readonly byte[] _receiveBuffer;
		private int _receiveBufferUsed;

		/// <summary>
		/// Creates instance.
		/// </summary>
		/// <param name="scp">Parent <see cref="Scp"/> instance.</param>
		/// <param name="channel">Underlying SSH channel.</param>
		/// <param name="context">Asynchronous context.</param>
		public ScpChannel(Scp scp, SshChannel channel, AsynchronousContext context)
		{
			_scp = scp;
			_channel = channel;
			_context = context;

			// A single response field longer than this buffer fails ReceiveUntil as a protocol
			// violation.
			_receiveBuffer = new byte[MaxLineLength];
		}

		/// <summary>
		/// Sends buffer to the server-side via channel and does not perofrm any logging.
		/// </summary>
		/// <param name="buffer">Buffer.</param>
		/// <param name="offset">Offset.</param>
		/// <param name="count">Count of bytes to send.</param>
		private void Send(byte[] buffer, int offset, int count)
		{
			_channel.Send(buffer, offset, count);
		}

		/// <summary>
		/// Receives data from the server-side via channel without any logging.
		/// </summary>
		/// <param name="buffer">Buffer.</param>
		/// <param name="offset">Offset.</param>
		/// <param name="count">Count of bytes to receive.</param>
		private int Receive(byte[] buffer, int offset, int count)
		{
			_scp.CheckNotDisposed();

			int result = Math.Min(_receiveBufferUsed, count);
			if (result > 0)
			{
				Array.Copy(_receiveBuffer, 0, buffer, offset, result);

				// remove the read part from the buffer
				_receiveBufferUsed -= result;
				// Shifts the unread remainder to the front so the buffered bytes always start at
				// index 0.
				Array.Copy(_receiveBuffer, result, _receiveBuffer, 0, _receiveBufferUsed);

				return result;
			}
			else
			{
				result = _channel.Receive(buffer, offset, count);
				return result;
			}
		}

		/// <summary>
		/// Receives a line terminated by \n from the channel.
		/// </summary>
		/// <returns>Returns the received line.</returns>
		private string ReceiveUntil(char terminator)
		{
			int startPos = 0;
			for (; ; )
			{
				// scan the buffer
				for (int i = startPos; i < _receiveBufferUsed; i++)
				{
					if (_receiveBuffer[i] == terminator)
					{
						// Line terminator found.
						string result = _scp.Encoding.GetString(_receiveBuffer, 0, i);

						// Remove the read part (this also terminator) from the buffer
						i++;
						_receiveBufferUsed -= i;
						Array.Copy(_receiveBuffer, i, _receiveBuffer, 0, _receiveBufferUsed);
						return result;
					}
				}

				// There's no enough data in the buffer, prepare next scan
				startPos = _receiveBufferUsed;
				int space = _receiveBuffer.Length - _receiveBufferUsed;
				if (space == 0)
				{
					// Error: Line is too long...
					throw new ScpException("Unparsable server response.", ScpExceptionStatus.ServerProtocolViolation);
				}

				// Read more data
				int receivedCount = _channel.Receive(_receiveBuffer, _receiveBufferUsed, space);
				if (receivedCount == 0)
					throw new ScpException("The server has closed the connection.", ScpExceptionStatus.ConnectionClosed);
				_receiveBufferUsed += receivedCount;
			}
		}

		/// <summary>
		/// Sends command token to the server-side and logs it.
		/// </summary>
		public void SendCommandToken(ScpCommandToken token)
		{
			SendCommandToken(token, false);
		}

		/// <summary>
		/// Sends command token to the server-side and logs it.
		/// </summary>
		public void SendCommandToken(ScpCommandToken token, bool allowClose)
		{
			_scp.CheckNotDisposed();

			try
			{
				switch (token.Command)
				{
					case ScpCommand.CreateDirectory:
					case ScpCommand.CreateFile:
					case ScpCommand.FinishDirectory:
					case ScpCommand.SetTime:
						{
							byte[] packet = token.ToArray(_scp.Encoding);
							Send(packet, 0, packet.Length);
							_scp.Log(LogLevel.Info, "Command", token.ToString());
							break;
						}

					// Status replies go out as a single byte with no line ending.
					case ScpCommand.SetSuccess:
					case ScpCommand.SetWarning:
					case ScpCommand.SetFatalError:
						{
							Send(new byte[] { (byte)token.Command }, 0, 1);
							_scp.Log(LogLevel.Info, "Command", ScpCommandToken.ToString(token.Command));
							break;
						}

					default:
						throw new InvalidOperationException("Invalid command.");
				}
			}
			catch (SshException)
			{
				// Send errors are ignored only when the channel has closed but still holds unread
				// data, so the reason for the close can still be read.
				if (_channel.State == SshChannelState.Closed && _channel.Available > 0)
					return; // while the connection is closed, exceptions are ignored

				throw;
			}
		}

		internal ScpCommandToken ReceiveCommandToken()
		{
			return ReceiveCommandToken(false);
		}

		/// <summary>
		/// Receives a command token from the channel and logs it.
		/// </summary>
		/// <returns>Command token</returns>
		internal ScpCommandToken ReceiveCommandToken(bool allowClose)
		{
			byte[] data = new byte[1];

			int readBytes = Receive(data, 0, 1);
			if (readBytes == 0)
			{
				_scp.Log(LogLevel.Debug, "Info", "Connection closed.");

				if (allowClose)
					return null;
				throw new ScpException("The server has closed the connection.", ScpExceptionStatus.ConnectionClosed);
			}

			// The first byte alone decides the command; the rest of the line is read by field
			// according to that command.
			ScpCommand command = (ScpCommand)data[0];
			switch (command)
			{
				case ScpCommand.SetSuccess:
					{
						_scp.Log(LogLevel.Info, "Response", "{0}", ScpCommandToken.ToString(command));
						return new ScpCommandToken(command);
					}

				case ScpCommand.FinishDirectory:
					{
						ReceiveUntil('\n');
						_scp.Log(LogLevel.Info, "Response", "{0}", ScpCommandToken.ToString(command));
						return new ScpCommandToken(command);
					}

				case ScpCommand.SetWarning:
				case ScpCommand.SetFatalError:
					{
						string message = ReceiveUntil('\n');
						_scp.Log(LogLevel.Info, "Response", "{0}{1}", ScpCommandToken.ToString(command), message);
						// The server's warning or error text becomes the exception message.
						throw new ScpException(message, ScpExceptionStatus.ProtocolError);
					}

				case ScpCommand.CreateFile:
				case ScpCommand.CreateDirectory:
					{
						// The mode and length fields each end with a space, and the name field
						// ends at the line end.
						string mode = ReceiveUntil(' ');

						long length;
						string lengthText = ReceiveUntil(' ');
						if (!long.TryParse(lengthText, out length))
							throw new ScpException("Unparsable server response.", ScpExceptionStatus.ServerProtocolViolation);

						string name = ReceiveUntil('\n');

						ScpCommandToken token = new ScpCommandToken(command, mode, length, name);

						_scp.Log(LogLevel.Info, "Response", "{0}", token);
						return token;
					}

				case ScpCommand.SetTime:
					{
						string mtimeText = ReceiveUntil(' ');
						// The second and fourth fields of the time line are read and discarded.
						ReceiveUntil(' ');
						string atimeText = ReceiveUntil(' ');
						ReceiveUntil('\n');

						long mtime;
						long atime;
						if (!long.TryParse(mtimeText, out mtime))
							throw new ScpException("Unparsable server response.", ScpExceptionStatus.ServerProtocolViolation);

						if (!long.TryParse(atimeText, out atime))
							throw new ScpException("Unparsable server response.", ScpExceptionStatus.ServerProtocolViolation);

						ScpCommandToken token = new ScpCommandToken(command, mtime, atime);

						_scp.Log(LogLevel.Info, "Response", "{0}", token);
						return token;
					}

				default:
					_scp.Log(LogLevel.Info, "Response", "{0}", ScpCommandToken.ToString(command));
					throw new InvalidOperationException("Invalid command.");
			}
		}

		/// <summary>
		/// Sends file to the server. 
		/// </summary>
		/// <param name="localPath">Local path.</param>
		/// <param name="remotePath">Target remote path.</param>
		/// <param name="fileName">Target file name.</param>
		/// <param name="sourceStream">Stream to be uploaded.</param>
		/// <param name="length">Length of data.</param>
		/// <returns>Returns number of bytes uploaded.</returns>
		internal long UploadFile(string localPath, string remotePath, string fileName, Stream sourceStream, long length)
		{
			long remainingCount;
			long totalUploaded = 0;
			int dataCount = 8192;
			byte[] data = new byte[dataCount];

			// Initialize upload
			SendCommandToken(new ScpCommandToken(ScpCommand.CreateFile, "0644", length, fileName));
			ScpCommandToken command = ReceiveCommandToken();
			if (command.Command != ScpCommand.SetSuccess)
				throw new ScpException("Unclassifiable SCP error.", ScpExceptionStatus.ProtocolError);

			_scp.Log(LogLevel.Info, "Info", "Uploading {0} bytes of data.", length);
			_scp.RaiseTransferProgressEvent(ScpTransferState.Uploading, remotePath, localPath, false, 0, 0, _context);

			for (; ; )
			{
				remainingCount = dataCount;
				// A negative length means the size is unknown, so the loop reads until the stream
				// ends.
				if (length >= 0)
					remainingCount = (int)Math.Min((length - totalUploaded), remainingCount);

				if (remainingCount > 0)
				{
					remainingCount = sourceStream.Read(data, 0, (int)remainingCount);
					// A known length is trusted; the stream ending early raises an error instead
					// of sending a short file.
					if (remainingCount == 0 && length >= 0)
						throw new ScpException("Local file changed while uploading.", ScpExceptionStatus.OperationFailure);
				}
				if (remainingCount == 0)
				{
					_scp.RaiseTransferProgressEvent(ScpTransferState.Uploading, remotePath, localPath, true, totalUploaded, 0, _context);

					// Finish transfer
					SendCommandToken(new ScpCommandToken(ScpCommand.SetSuccess));
					command = ReceiveCommandToken();
					if (command.Command != ScpCommand.SetSuccess)
						throw new ScpException("Unclassifiable SCP error.", ScpExceptionStatus.ProtocolError);

					// Upload done
					return totalUploaded;
				}

				Send(data, 0, (int)remainingCount);
				_scp.Log(LogLevel.Verbose, "Command", "({0} bytes)", remainingCount);

				totalUploaded += remainingCount;
				_scp.RaiseTransferProgressEvent(ScpTransferState.Uploading, remotePath, localPath, false, totalUploaded, (int)remainingCount, _context);
			}
		}

		internal long DownloadFile(string remotePath, string localPath, ScpCommandToken token, Stream outputStream)
		{
			long totalDownloaded = 0;

			byte[] data = new byte[1024 * 16];
			int readBytes = 0;

			for (; ; )
			{
				long remaining = token.FileLength - totalDownloaded;
				// Stops exactly at the announced file length; the status byte that follows is read
				// as a command, not as file data.
				if (remaining == 0)
				{
					// Indicate last file transfer progress event
					_scp.RaiseTransferProgressEvent(ScpTransferState.Downloading, remotePath, localPath, true, totalDownloaded, readBytes, _context);
					break;
				}

				// Raise event
				_scp.RaiseTransferProgressEvent(ScpTransferState.Downloading, remotePath, localPath, false, totalDownloaded, readBytes, _context);

				readBytes = (int)Math.Min(remaining, data.Length);
				readBytes = Receive(data, 0, readBytes);
				if (readBytes == 0)
				{
					_scp.Log(LogLevel.Debug, "Info", "Connection closed.");
					throw new ScpException("The server has closed the connection.", ScpExceptionStatus.ConnectionClosed);
				}
				_scp.Log(LogLevel.Verbose, "Response", "({0} bytes)", readBytes);

				totalDownloaded += readBytes;
				outputStream.Write(data, 0, readBytes);
			}

			ScpCommandToken finishToken = ReceiveCommandToken();
			if (finishToken.Command != ScpCommand.SetSuccess)
				throw new ScpException("Unclassifiable SCP error.", ScpExceptionStatus.ProtocolError);

			SendCommandToken(new ScpCommandToken(ScpCommand.SetSuccess));

			return totalDownloaded;
		}

		public void Close()
		{
			_channel.Shutdown();
		}
	}
}
