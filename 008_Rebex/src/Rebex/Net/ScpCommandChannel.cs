/*
 * Speaks the SCP protocol over an SSH channel, where status replies are single bytes, commands are
 * newline-terminated text lines and file contents travel as raw bytes. SendCommand and SendData
 * write to the channel directly. Incoming bytes come either from the channel or from
 * receiveBuffer, which ReadToken fills while parsing text fields and may leave holding bytes past
 * the token. ReceiveData therefore drains that buffer before touching the channel, so no data is
 * lost between a command line and the file contents that follow it. UploadFile and DownloadFile
 * each run one file's exchange on top of these primitives.
 */
using System;
using System.IO;
using Rebex;
using Rebex.Net;

namespace Rebex.Net
{
	internal class ScpCommandChannel
	{
		public ScpCommandChannel(Scp scp, SshChannel channel, ScpOperationContext context)
		{
			this.scp = scp;
			this.channel = channel;
			this.context = context;
			// The 2048-byte buffer is the longest text line ReadToken can parse; a longer field is
			// reported as a protocol violation.
			this.receiveBuffer = new byte[ScpCommandChannel.BufferSize];
		}

		private void SendData(byte[] buffer, int offset, int count)
		{
			this.channel.Send(buffer, offset, count);
		}

		/// <summary>
		/// Bytes already pulled in by ReadToken are returned first, and the rest is shifted back to
		/// index 0, so a call can return fewer bytes than requested. For example, with 10 bytes
		/// buffered and count 4, it copies 4 and leaves 6 at the front. The channel is read only
		/// once the buffer is empty.
		/// </summary>
		private int ReceiveData(byte[] buffer, int offset, int count)
		{
			this.scp.XIP();
			int buffered = Math.Min(this.bufferedLength, count);
			if (buffered > 0)
			{
				Array.Copy(this.receiveBuffer, 0, buffer, offset, buffered);
				this.bufferedLength -= buffered;
				Array.Copy(this.receiveBuffer, buffered, this.receiveBuffer, 0, this.bufferedLength);
				return buffered;
			}
			return this.channel.Receive(buffer, offset, count);
		}

		/// <summary>
		/// Scans the buffered bytes for the delimiter and returns the bytes before it, decoded with
		/// the Scp encoding. The delimiter itself is consumed and the remainder is moved to the
		/// front. With "0644 12 a.txt\n" buffered and ' ' as the delimiter, it returns "0644" and
		/// leaves "12 a.txt\n". If no delimiter is found, it reads more from the channel into the
		/// free space. It throws when the buffer is full or the connection closes first.
		/// </summary>
		private string ReadToken(char delimiter)
		{
			int start = 0;
			for (;;)
			{
				for (int j = start; j < this.bufferedLength; j++)
				{
					if (this.receiveBuffer[j] == delimiter)
					{
						string token = this.scp.Encoding.GetString(this.receiveBuffer, 0, j);
						// The token excludes the delimiter, but the consumed count must include
						// it, hence the increment before shrinking the buffer.
						j++;
						this.bufferedLength -= j;
						Array.Copy(this.receiveBuffer, j, this.receiveBuffer, 0, this.bufferedLength);
						return token;
					}
				}
				// The next scan resumes where this one stopped, so bytes already checked are not
				// scanned again.
				start = this.bufferedLength;
				int free = this.receiveBuffer.Length - this.bufferedLength;
				if (free == 0)
				{
					throw new ScpException("Unparsable server response.", ScpExceptionStatus.ServerProtocolViolation);
				}
				int received = this.channel.Receive(this.receiveBuffer, this.bufferedLength, free);
				if (received == 0)
				{
					this.scp.TZ(LogLevel.Debug, "Info", "Connection closed.", new object[0]);
					throw new ScpException("The server has closed the connection.", ScpExceptionStatus.ConnectionClosed);
				}
				this.bufferedLength += received;
			}
		}

		public void SendCommand(ScpCommandInfo command)
		{
			this.SendCommand(command, false);
		}

		/// <summary>
		/// Status codes go out as one raw byte. Line commands go out as their ToString text plus a
		/// newline. Any other command kind is rejected.
		/// </summary>
		public void SendCommand(ScpCommandInfo command, bool allowUnexpectedResponse)
		{
			this.scp.XIP();
			try
			{
				switch (command.Command)
				{
				case ScpCommand.OK:
				case ScpCommand.SetWarning:
				case ScpCommand.SetFatalError:
				{
					byte[] array = new byte[1];
					array[0] = (byte)command.Command;
					this.SendData(array, 0, 1);
					this.scp.TZ(LogLevel.Info, "Command", ScpCommandInfo.GetCommandType(command.Command), new object[0]);
					break;
				}
				case ScpCommand.CreateFile:
				case ScpCommand.CreateDirectory:
				case ScpCommand.FinishDirectory:
				case ScpCommand.SetTime:
				{
					byte[] array = command.GetBytes(this.scp.Encoding);
					this.SendData(array, 0, array.Length);
					this.scp.TZ(LogLevel.Info, "Command", command.ToString(), new object[0]);
					break;
				}
				default:
					throw new InvalidOperationException("Invalid command.");
				}
			}
			catch (SshException)
			{
				// If the send failed but the channel is closed and still holds unread incoming
				// data, the error is swallowed so the caller can go on to read that data.
				if (this.channel.State == SshChannelState.Closed && this.channel.Available > 0)
				{
					return;
				}
				throw;
			}
		}

		internal ScpCommandInfo ReceiveCommandResponse()
		{
			return this.ReceiveCommandResponse(false);
		}

		/// <summary>
		/// Reads one command byte through ReceiveData, so a byte left in the buffer is used first,
		/// and then parses the rest of the line by kind. A warning or fatal error is never
		/// returned; its message becomes a ProtocolError ScpException. A closed connection yields
		/// null only when allowConnectionClosed is true.
		/// </summary>
		internal ScpCommandInfo ReceiveCommandResponse(bool allowConnectionClosed)
		{
			byte[] array = new byte[1];
			int received = this.ReceiveData(array, 0, 1);
			if (received == 0)
			{
				this.scp.TZ(LogLevel.Debug, "Info", "Connection closed.", new object[0]);
				if (allowConnectionClosed)
				{
					return null;
				}
				throw new ScpException("The server has closed the connection.", ScpExceptionStatus.ConnectionClosed);
			}
			ScpCommand scpCommand = (ScpCommand)array[0];
			switch (scpCommand)
			{
			case ScpCommand.OK:
				this.scp.TZ(LogLevel.Info, "Response", "{0}", new object[]
				{
					ScpCommandInfo.GetCommandType(scpCommand)
				});
				return new ScpCommandInfo(scpCommand);
			case ScpCommand.FinishDirectory:
				// Whatever follows the end-of-directory byte up to the newline is discarded.
				this.ReadToken('\n');
				this.scp.TZ(LogLevel.Info, "Response", "{0}", new object[]
				{
					ScpCommandInfo.GetCommandType(scpCommand)
				});
				return new ScpCommandInfo(scpCommand);
			case ScpCommand.SetWarning:
			case ScpCommand.SetFatalError:
			{
				string message = this.ReadToken('\n');
				this.scp.TZ(LogLevel.Info, "Response", "{0}{1}", new object[]
				{
					ScpCommandInfo.GetCommandType(scpCommand),
					message
				});
				throw new ScpException(message, ScpExceptionStatus.ProtocolError);
			}
			case ScpCommand.CreateFile:
			case ScpCommand.CreateDirectory:
			{
				// A line such as "C0644 12 a.txt\n" gives mode "0644", size 12 and name "a.txt".
				// Because the name is read up to the newline, it may contain spaces.
				string mode = this.ReadToken(' ');
				string sizeText = this.ReadToken(' ');
				long size;
				if (!long.TryParse(sizeText, out size))
				{
					throw new ScpException("Unparsable server response.", ScpExceptionStatus.ServerProtocolViolation);
				}
				string filename = this.ReadToken('\n');
				ScpCommandInfo scpCommandInfo = new ScpCommandInfo(scpCommand, mode, size, filename);
				this.scp.TZ(LogLevel.Info, "Response", "{0}", new object[]
				{
					scpCommandInfo
				});
				return scpCommandInfo;
			}
			case ScpCommand.SetTime:
			{
				// A line such as "T100 0 200 0\n" yields mtime 100 and atime 200. The second and
				// fourth fields are read but ignored.
				string mtimeText = this.ReadToken(' ');
				this.ReadToken(' ');
				string atimeText = this.ReadToken(' ');
				this.ReadToken('\n');
				long mtime;
				if (!long.TryParse(mtimeText, out mtime))
				{
					throw new ScpException("Unparsable server response.", ScpExceptionStatus.ServerProtocolViolation);
				}
				long atime;
				if (!long.TryParse(atimeText, out atime))
				{
					throw new ScpException("Unparsable server response.", ScpExceptionStatus.ServerProtocolViolation);
				}
				ScpCommandInfo scpCommandInfo2 = new ScpCommandInfo(scpCommand, mtime, atime);
				this.scp.TZ(LogLevel.Info, "Response", "{0}", new object[]
				{
					scpCommandInfo2
				});
				return scpCommandInfo2;
			}
			default:
				this.scp.TZ(LogLevel.Info, "Response", "{0}", new object[]
				{
					ScpCommandInfo.GetCommandType(scpCommand)
				});
				throw new InvalidOperationException("Invalid command.");
			}
		}

		/// <summary>
		/// Announces the file with mode 0644 and the declared length, then waits for the server's
		/// OK. Data is sent in chunks of up to 8192 bytes, and a zero-length read ends the loop. At
		/// the end it sends an OK byte and waits for the server's OK. For example, 20000 bytes go
		/// out as 8192, 8192 and 3616, after which count becomes 0. A negative length means the
		/// stream is read until it returns 0. remotePath is used only for progress reports.
		/// </summary>
		internal long UploadFile(string localPath, string remotePath, string remoteFilename, Stream inputStream, long inputStreamLen)
		{
			long uploaded = 0L;
			int bufferSize = 8192;
			byte[] array = new byte[bufferSize];
			this.SendCommand(new ScpCommandInfo(ScpCommand.CreateFile, "0644", inputStreamLen, remoteFilename));
			ScpCommandInfo scpCommandInfo = this.ReceiveCommandResponse();
			if (scpCommandInfo.Command != ScpCommand.OK)
			{
				throw new ScpException("Unclassifiable SCP error.", ScpExceptionStatus.ProtocolError);
			}
			this.scp.TZ(LogLevel.Info, "Info", "Uploading {0} bytes of data.", new object[]
			{
				inputStreamLen
			});
			this.scp.EM(ScpTransferState.Uploading, remotePath, localPath, false, 0L, 0, this.context);
			for (;;)
			{
				int count = array.Length;
				if (inputStreamLen >= 0L)
				{
					count = (int)Math.Min(inputStreamLen - uploaded, (long)count);
				}
				if (count > 0)
				{
					count = inputStream.Read(array, 0, count);
					// With a known length, the stream ending before that many bytes have been read
					// means the local file shrank during the transfer.
					if (count == 0 && inputStreamLen >= 0L)
					{
						throw new ScpException("Local file changed while uploading.", ScpExceptionStatus.OperationFailure);
					}
				}
				if (count == 0)
				{
					this.scp.EM(ScpTransferState.Uploading, remotePath, localPath, true, uploaded, 0, this.context);
					this.SendCommand(new ScpCommandInfo(ScpCommand.OK));
					scpCommandInfo = this.ReceiveCommandResponse();
					if (scpCommandInfo.Command != ScpCommand.OK)
					{
						throw new ScpException("Unclassifiable SCP error.", ScpExceptionStatus.ProtocolError);
					}
					return uploaded;
				}
				this.SendData(array, 0, count);
				this.scp.TZ(LogLevel.Verbose, "Command", "({0} bytes)", new object[]
				{
					count
				});
				uploaded += (long)count;
				this.scp.EM(ScpTransferState.Uploading, remotePath, localPath, false, uploaded, count, this.context);
			}
		}

		/// <summary>
		/// The start command has already been received by the caller. This method reads exactly its
		/// TotalLength bytes, in chunks of at most 16384, and writes them to outputStream. It then
		/// expects the server's trailing OK byte and answers with OK. A zero-length file skips
		/// straight to that exchange. Each progress report carries the size of the previous chunk.
		/// </summary>
		internal long DownloadFile(string localPath, string remotePath, ScpCommandInfo downloadStartCommand, Stream outputStream)
		{
			long downloaded = 0L;
			byte[] buffer = new byte[16384];
			int count = 0;
			for (;;)
			{
				long remaining = downloadStartCommand.TotalLength - downloaded;
				if (remaining == 0L)
				{
					this.scp.EM(ScpTransferState.Downloading, localPath, remotePath, true, downloaded, count, this.context);
					break;
				}
				this.scp.EM(ScpTransferState.Downloading, localPath, remotePath, false, downloaded, count, this.context);
				// The read is capped at the remaining length, so bytes belonging to the next
				// protocol message are never consumed as file data.
				count = (int)Math.Min(remaining, (long)buffer.Length);
				count = this.ReceiveData(buffer, 0, count);
				if (count == 0)
				{
					this.scp.TZ(LogLevel.Debug, "Info", "Connection closed.", new object[0]);
					throw new ScpException("The server has closed the connection.", ScpExceptionStatus.ConnectionClosed);
				}
				this.scp.TZ(LogLevel.Verbose, "Response", "({0} bytes)", new object[]
				{
					count
				});
				downloaded += (long)count;
				outputStream.Write(buffer, 0, count);
			}
			ScpCommandInfo scpCommandInfo = this.ReceiveCommandResponse();
			if (scpCommandInfo.Command != ScpCommand.OK)
			{
				throw new ScpException("Unclassifiable SCP error.", ScpExceptionStatus.ProtocolError);
			}
			this.SendCommand(new ScpCommandInfo(ScpCommand.OK));
			return downloaded;
		}

		public void SendEof()
		{
			this.channel.Shutdown();
		}

		private const int BufferSize = 2048;

		private readonly Scp scp;

		private readonly SshChannel channel;

		/// <summary>
		/// Passed along with every progress report so that the reports can be matched to this
		/// operation.
		/// </summary>
		private ScpOperationContext context;

		private readonly byte[] receiveBuffer;

		/// <summary>
		/// Count of valid bytes at the start of receiveBuffer. Unread data is always kept beginning
		/// at index 0.
		/// </summary>
		private int bufferedLength;
	}
}
