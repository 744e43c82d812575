/*
 * Speaks SCP over an SSH channel: it sends one-byte status codes or text command lines, parses the
 * server's command lines into ScpCommandInfo values, and streams file contents in both directions.
 * A 2 KB look-ahead buffer holds bytes that ReceiveLine read past a line end, and InternalReceive
 * empties that buffer before it reads the channel again, so command parsing and data reads consume
 * one ordered byte stream. An upload sends a C header, waits for OK, sends the data, sends OK and
 * waits for OK again. A download reads exactly the announced length, then expects OK and answers
 * OK.
 */
using System;
using System.IO;

using Rebex;
using Rebex.IO;

namespace Rebex.Net
{
	/// <summary>
	/// Provides client implementation of SCP protocol.
	/// </summary>
	internal class ScpChannel
	{
		/// <summary>
		/// Capacity of the look-ahead buffer; a single server line longer than this cannot be
		/// parsed, and ReceiveLine throws.
		/// </summary>
		private const int MaxBufferSize = 2 * 1024;

		private readonly Scp parent;
		private readonly SshChannel channel;
		/// <summary>
		/// Passed unchanged to every OnTransferProgress call.
		/// </summary>
		private WorkItemState state;
		private readonly byte[] buffer;
		/// <summary>
		/// Number of unconsumed look-ahead bytes; they always start at index 0 of buffer.
		/// </summary>
		private int bufferNumBytesRead;

		public ScpChannel(Scp parent, SshChannel channel, WorkItemState state)
		{
			this.parent = parent;
			this.channel = channel;
			this.state = state;
			this.buffer = new byte[ScpChannel.MaxBufferSize];
		}

		private void InternalSend(byte[] buffer, int offset, int count)
		{
			this.channel.Send(buffer, offset, count);
		}

		/// <summary>
		/// May return fewer than count bytes. Buffered bytes are returned first, without touching
		/// the channel; the channel is read only when the buffer is empty. For example, with 5
		/// bytes buffered and count 3, it copies 3 bytes, moves the other 2 to the front and
		/// returns 3.
		/// </summary>
		private int InternalReceive(byte[] buffer, int offset, int count)
		{
			this.parent.UpdateState();

			// flush buffer
			int len = Math.Min(this.bufferNumBytesRead, count);
			if (len > 0)
			{
				Array.Copy(this.buffer, 0, buffer, offset, len);
				this.bufferNumBytesRead -= len;
				// Moves the remainder to index 0, which is the invariant that ReceiveLine's scan
				// relies on.
				Array.Copy(this.buffer, len, this.buffer, 0, this.bufferNumBytesRead);
				return len;
			}

			// A return of 0 means the connection closed; each caller checks for it.
			len = this.channel.Receive(buffer, offset, count);
			return len;
		}

		/// <summary>
		/// Looks for the terminator in the buffered bytes and decodes the bytes before it with the
		/// parent's Encoding. It then drops those bytes and the terminator, and keeps anything
		/// after them for the next call. When no terminator is found, it appends more channel data
		/// to the end of the buffer and scans again.
		/// </summary>
		private string ReceiveLine(char terminator)
		{
			int start = 0;
			do
			{
				for (int i = start; i < this.bufferNumBytesRead; i++)
				{
					if (this.buffer[i] == terminator)
					{
						string result = this.parent.Encoding.GetString(this.buffer, 0, i);
						i++;
						this.bufferNumBytesRead -= i;
						Array.Copy(this.buffer, i, this.buffer, 0, this.bufferNumBytesRead);
						return result;
					}
				}

				// The next pass starts at the old end, so bytes already checked are not scanned
				// again.
				start = this.bufferNumBytesRead;
				int start_len = this.buffer.Length - this.bufferNumBytesRead;
				// The buffer is full and holds no terminator, so the line can never be completed.
				if (start_len == 0)
				{
					throw new ScpException("Unparsable server response.", Rebex.Net.ScpExceptionStatus.ServerProtocolViolation);
				}

				int len = this.channel.Receive(this.buffer, bufferNumBytesRead, start_len);
				if (len == 0)
				{
					this.parent.ToLog(LogLevel.Debug, "Info", "Connection closed.");
					throw new ScpException("The server has closed the connection.", Rebex.Net.ScpExceptionStatus.ConnectionClosed);
				}
				this.bufferNumBytesRead += len;

			} while (true);
		}

		/// <summary>
		/// Sends command to the server.
		/// </summary>
		public void SendCommand(ScpCommandInfo cmd)
		{
			SendCommand(cmd, false);
		}

		/// <summary>
		/// Sends command to the server.
		/// </summary>
		/// <param name="keepAliveRequest">Set to true when sending keep-alive notification.</param>
		public void SendCommand(ScpCommandInfo cmd, bool keepAliveRequest)
		{
			this.parent.UpdateState();

			try
			{
				switch (cmd.Command)
				{
					// Status codes go out as a single raw byte with no line end.
					case ScpCommand.OK: // 0
					case ScpCommand.SetWarning: // 1
					case ScpCommand.SetFatalError: // 2
						{
							byte[] buffer = { (byte)cmd.Command };
							InternalSend(buffer, 0, 1);
							this.parent.ToLog(LogLevel.Info, "Command", ScpCommandInfo.CommandAsString(cmd.Command));
							break;
						}

					// Text commands are sent as ToString() plus "\n", encoded with the parent's
					// Encoding.
					case ScpCommand.CreateFile: // C
					case ScpCommand.CreateDirectory: // D
					case ScpCommand.FinishDirectory: // E
					case ScpCommand.SetTime: // T
						{
							byte[] buffer = cmd.GetBytes(this.parent.Encoding);
							InternalSend(buffer, 0, buffer.Length);
							this.parent.ToLog(LogLevel.Info, "Command", cmd.ToString());
							break;
						}

					default:
						// Any other command value is rejected before anything is sent.
						throw new InvalidOperationException("Invalid command.");
				}
			}
			catch (SshException)
			{
				// A send failure is swallowed when the channel is retired but still has incoming
				// data, which leaves that data for the next ReceiveCommand to read.
				if (this.channel.State == SshChannelState.Retired && this.channel.Available > 0)
					return;
				throw;
			}
		}

		/// <summary>
		/// Waits for command reply from the server.
		/// </summary>
		internal ScpCommandInfo ReceiveCommand()
		{
			return ReceiveCommand(false);
		}

		/// <summary>
		/// Waits for command reply from the server.
		/// </summary>
		/// <param name="returnNullwhenClosed">If true, the function returns null when the connection has been closed instead of throwing an exception.</param>
		internal ScpCommandInfo ReceiveCommand(bool returnNullwhenClosed)
		{
			//
			// response command
			byte[] buffer = new byte[1];
			// The first byte is the command code; it can come from the look-ahead buffer.
			int numBytesRead = this.InternalReceive(buffer, 0, 1);
			if (numBytesRead == 0)
			{
				this.parent.ToLog(LogLevel.Debug, "Info", "Connection closed.");
				if (returnNullwhenClosed)
					return null;
				throw new ScpException("The server has closed the connection.", Rebex.Net.ScpExceptionStatus.ConnectionClosed);
			}

			// Any byte outside the known commands falls through to the default case.
			ScpCommand type = (ScpCommand)buffer[0];
			switch (type)
			{
				case ScpCommand.OK:
					{
						this.parent.ToLog(LogLevel.Info, "Response", "{0}", ScpCommandInfo.CommandAsString(type));
						return new ScpCommandInfo(type);
					}

				case ScpCommand.FinishDirectory:
					{
						// The rest of the E line is read and dropped, so the next read starts at
						// the following command.
						string filename = ReceiveLine('\n');
						this.parent.ToLog(LogLevel.Info, "Response", "{0}", ScpCommandInfo.CommandAsString(type));
						return new ScpCommandInfo(type);
					}
				case ScpCommand.SetWarning:
				case ScpCommand.SetFatalError:
					{
						// Warnings and fatal errors both become exceptions that carry the server's
						// text; neither returns a value.
						string msg = ReceiveLine('\n');
						this.parent.ToLog(LogLevel.Info, "Response", "{0}{1}", ScpCommandInfo.CommandAsString(type), msg);
						throw new ScpException(msg, Rebex.Net.ScpExceptionStatus.ProtocolError);
					}

				case ScpCommand.CreateFile:
				case ScpCommand.CreateDirectory:
					{
						// The command letter is already consumed. For example, "C0644 1024
						// a.txt\n" yields mode "0644", size 1024 and name "a.txt". A size that is
						// not a whole number is a protocol violation.
						string filemode = ReceiveLine(' ');
						string str_filesize = ReceiveLine(' ');
						long filesize;
						if (!long.TryParse(str_filesize, out filesize))
							throw new ScpException("Unparsable server response.", Rebex.Net.ScpExceptionStatus.ServerProtocolViolation);
						string filename = ReceiveLine('\n');
						ScpCommandInfo result = new ScpCommandInfo(type, filemode, filesize, filename);
						this.parent.ToLog(LogLevel.Info, "Response", "{0}", result);
						return result;
					}

				case ScpCommand.SetTime:
					{
						string str_mtime, str_atime;
						// All four space- or newline-ended fields are read in order so the whole
						// line leaves the stream; the first and third are parsed as modification
						// and access times.
						str_mtime = ReceiveLine(' ');
						string s1 = ReceiveLine(' ');
						str_atime = ReceiveLine(' ');
						string s2 = ReceiveLine('\n');
						long mtime, atime;
						if (!long.TryParse(str_mtime, out mtime))
							throw new ScpException("Unparsable server response.", Rebex.Net.ScpExceptionStatus.ServerProtocolViolation);
						if (!long.TryParse(str_atime, out atime))
							throw new ScpException("Unparsable server response.", Rebex.Net.ScpExceptionStatus.ServerProtocolViolation);

						ScpCommandInfo result = new ScpCommandInfo(type, mtime, atime);
						this.parent.ToLog(LogLevel.Info, "Response", "{0}", result);
						return result;
					}

				default:
					{
						// Unknown codes are logged before the exception so the raw byte shows up
						// in the log.
						this.parent.ToLog(LogLevel.Info, "Response", "{0}", ScpCommandInfo.CommandAsString(type));
						throw new InvalidOperationException("Invalid command.");
					}
			}
		}

		/// <summary>
		/// Sends stream of data representing file contents.
		/// </summary>
		internal long SendFileData(string localPath, string remotePath, string filename, Stream stream, long numBytes)
		{
			long numBytesSent = 0;
			int numBytesToRead = 8 * 1024;
			byte[] data = new byte[numBytesToRead];

			// set up the confirm message
			SendCommand(new ScpCommandInfo(ScpCommand.CreateFile, "0644", numBytes, filename));
			// Announces the file with mode 0644 and the given size, and waits for the server to
			// accept before any data is sent.
			ScpCommandInfo cmdResponse = ReceiveCommand();
			if (cmdResponse.Command != ScpCommand.OK)
				throw new ScpException("Unclassifiable SCP error.", Rebex.Net.ScpExceptionStatus.ProtocolError);

			this.parent.ToLog(LogLevel.Info, "Info", "Uploading {0} bytes of data.", numBytes);
			this.parent.OnTransferProgress(ScpTransferState.Uploading, remotePath, localPath, false, numBytesSent, 0, this.state);

			do
			{
				// don't read over eof
				numBytesToRead = data.Length;
				// A negative numBytes means the length is unknown, so reading goes on until the
				// stream returns 0. Otherwise a read never goes past numBytes. For example, 20000
				// bytes go out as chunks of 8192, 8192 and 3616; then the remaining count is 0 and
				// the transfer finishes.
				if (numBytes >= 0)
					numBytesToRead = (int)Math.Min(numBytes - numBytesSent, numBytesToRead);

				if (numBytesToRead > 0)
				{
					numBytesToRead = stream.Read(data, 0, numBytesToRead);
					// With a known length, a stream that ends early is an error rather than a
					// short file.
					if (numBytesToRead == 0 && numBytes >= 0)
						throw new ScpException("Local file changed while uploading.", Rebex.Net.ScpExceptionStatus.OperationFailure);
				}

				// End of data: OK is sent as the end marker, and the server's OK must come back
				// before the byte total is returned.
				if (numBytesToRead == 0)
				{
					// send confirmation message
					this.parent.OnTransferProgress(ScpTransferState.Uploading, remotePath, localPath, true, numBytesSent, 0, this.state);
					SendCommand(new ScpCommandInfo(ScpCommand.OK));

					// read confirmation message
					cmdResponse = ReceiveCommand();
					if (cmdResponse.Command != ScpCommand.OK)
						throw new ScpException("Unclassifiable SCP error.", Rebex.Net.ScpExceptionStatus.ProtocolError);

					return numBytesSent;
				}
				else
				{
					// send a chunk
					InternalSend(data, 0, numBytesToRead);
					this.parent.ToLog(LogLevel.Verbose, "Command", "({0} bytes)", numBytesToRead);
				}
				numBytesSent += numBytesToRead;

				// Progress reports carry the running total and the size of this chunk.
				this.parent.OnTransferProgress(ScpTransferState.Uploading, remotePath, localPath, false, numBytesSent, numBytesToRead, this.state);

			} while (true);
		}

		/// <summary>
		/// Writes exactly scpCommand.Length bytes, taken from the C header that ReceiveCommand
		/// already parsed, to stream in chunks of up to 16 KB. It then expects the server's OK and
		/// answers with OK. With a length of 0 it reports completion at once and goes straight to
		/// the confirmation.
		/// </summary>
		internal long ReceiveFileData(string localPath, string remotePath, ScpCommandInfo scpCommand, Stream stream)
		{
			//
			// read the data

			long numBytesRead = 0;
			byte[] data = new byte[16384];
			int len = 0;

			while (true)
			{
				long rest = scpCommand.Length - numBytesRead;
				if (rest == 0)
				{
					this.parent.OnTransferProgress(ScpTransferState.Downloading, localPath, remotePath, true, numBytesRead, len, this.state);
					break;
				}

				// This is reported before each read; len still holds the previous chunk size,
				// which is 0 on the first pass.
				this.parent.OnTransferProgress(ScpTransferState.Downloading, localPath, remotePath, false, numBytesRead, len, this.state);

				// The cap keeps the server's following status byte from being consumed as file
				// data.
				len = (int)Math.Min(rest, data.Length);
				len = InternalReceive(data, 0, len);
				if (len == 0)
				{
					this.parent.ToLog(LogLevel.Debug, "Info", "Connection closed.");
					throw new ScpException("The server has closed the connection.", Rebex.Net.ScpExceptionStatus.ConnectionClosed);
				}
				this.parent.ToLog(LogLevel.Verbose, "Response", "({0} bytes)", len);

				numBytesRead += len;
				stream.Write(data, 0, len);
			}

			// receive confirmation
			ScpCommandInfo cmdResponse = ReceiveCommand();
			if (cmdResponse.Command != ScpCommand.OK)
				throw new ScpException("Unclassifiable SCP error.", Rebex.Net.ScpExceptionStatus.ProtocolError);

			// send confirmation
			SendCommand(new ScpCommandInfo(ScpCommand.OK));

			return numBytesRead;
		}

		public void Disconnect()
		{
			// Only the SSH channel is shut down; no SCP command is sent.
			this.channel.Shutdown();
		}
	}
}
