/*
 * Carries the SCP exchange over one SSH channel that the caller has already opened. Single status
 * bytes and text command lines go out through SendCommand, and ReceiveCommand reads them back and
 * turns them into ScpMessage objects. Header lines are parsed from a private 2048-byte buffer that
 * may read past the end of a line, so Receive drains whatever is left in that buffer before
 * reading the channel again, which keeps file data that arrived together with a header in order.
 * UploadFile and DownloadFile build on these to move one file's bytes between a Stream and the
 * channel, calling OnTransferProgress on the Scp object as they go.
 */
#pragma warning disable 1591

using System;
using System.Text;
using System.IO;

using Rebex;
using Rebex.IO;
using Rebex.Net;

namespace wWGvS
{
	#region Channel (internal)

	/// <summary>
	/// Channel related functions.
	/// </summary>
	internal class ScpChannel
	{
		private readonly Rebex.Net.Scp _scp;
		private readonly Rebex.Net.SshChannel _channel;
		/// <summary>
		/// Holds bytes read from the channel but not yet consumed. Only the first
		/// _receiveBufferUsed bytes are valid, and they are always packed at the front.
		/// </summary>
		private readonly byte[] _receiveBuffer;
		private int _receiveBufferUsed;

		/// <summary>
		/// Longest header line that ReceiveUntil can hold. A line that fills the whole buffer
		/// without reaching its delimiter is rejected as a protocol violation.
		/// </summary>
		private const int MaxLineLength = 2048;

		/// <summary>
		/// Initializes the <see cref="ScpChannel"/> object.
		/// </summary>
		public ScpChannel(Rebex.Net.Scp scp, Rebex.Net.SshChannel channel)
		{
			// warning - target channel must be opened by caller
			_scp = scp;
			_channel = channel;
			_receiveBuffer = new byte[MaxLineLength];
		}

		private void Send(byte[] buffer, int offset, int count)
		{
			_channel.Send(buffer, offset, count);
		}

		/// <summary>
		/// Serves leftover buffered bytes first and reads the channel only when none remain, so a
		/// single call never mixes the two sources. Example: with 10 bytes buffered and count 4, it
		/// copies 4 out and shifts the other 6 to the front of the buffer.
		/// </summary>
		private int Receive(byte[] buffer, int offset, int count)
		{
			_scp.bgrAnc();
			int result = Math.Min(_receiveBufferUsed, count);
			if (result > 0)
			{
				Array.Copy(_receiveBuffer, 0, buffer, offset, result);
				_receiveBufferUsed -= result;
				Array.Copy(_receiveBuffer, result, _receiveBuffer, 0, _receiveBufferUsed);
			}
			else
			{
				// Callers treat a zero result from here as the server having closed the
				// connection.
				result = _channel.Receive(buffer, offset, count);
			}

			return result;
		}

		/// <summary>
		/// Returns the text before the next delimiter byte, decoded with the Scp encoding, and
		/// consumes the delimiter as well. Any bytes read after the delimiter stay buffered for the
		/// next call.
		/// </summary>
		private string ReceiveUntil(char delimiter)
		{
			int start = 0;
			while (true)
			{
				// Scanning resumes at start, so bytes already checked on an earlier pass are not
				// searched again.
				for (int i = start; i < _receiveBufferUsed; i++)
				{
					if (_receiveBuffer[i] == delimiter)
					{
						string result = _scp.Encoding.GetString(_receiveBuffer, 0, i);
						i++;
						_receiveBufferUsed -= i;
						Array.Copy(_receiveBuffer, i, _receiveBuffer, 0, _receiveBufferUsed);
						return result;
					}
				}

				start = _receiveBufferUsed;
				int free = _receiveBuffer.Length - _receiveBufferUsed;
				// A full buffer with no delimiter means the line is longer than MaxLineLength.
				if (free == 0)
				{
					throw new ScpException("Unparsable server response.", ScpExceptionStatus.ServerProtocolViolation);
				}
				int received = _channel.Receive(_receiveBuffer, _receiveBufferUsed, free);
				if (received == 0)
				{
					throw new ScpException("The server has closed the connection.", ScpExceptionStatus.ConnectionClosed);
				}
				_receiveBufferUsed += received;
			}
		}

		/// <summary>
		/// Status codes go out as one raw byte, while header commands are written as a text line
		/// from ScpMessage.GetBytes. Any other command is refused before anything is sent.
		/// </summary>
		public void SendCommand(ScpMessage message)
		{
			_scp.bgrAnc();
			switch (message.Command)
			{
				case CDXbpJ.SetSuccess:
				case CDXbpJ.SetWarning:
				case CDXbpJ.SetFatalError:
					Send(new byte[] { (byte)message.Command }, 0, 1);
					_scp.BYnLei(LogLevel.Info, Rebex.Net.LogArea.Command, ScpMessage.GetCommandName(message.Command));
					break;
				case CDXbpJ.CreateFile:
				case CDXbpJ.CreateDirectory:
				case CDXbpJ.FinishDirectory:
				case CDXbpJ.SetTime:
					byte[] data = message.GetBytes(_scp.Encoding);
					Send(data, 0, data.Length);
					_scp.BYnLei(LogLevel.Info, Rebex.Net.LogArea.Command, message.ToString());
					break;
				default:
					throw new System.InvalidOperationException("Invalid command.");
			}
		}

		internal ScpMessage ReceiveCommand()
		{
			return ReceiveCommand(false);
		}

		/// <summary>
		/// Reads one command from the server, and its first byte selects the kind. SetSuccess needs
		/// nothing more. FinishDirectory also consumes its line end. CreateFile, CreateDirectory
		/// and SetTime headers are read field by field with ReceiveUntil. A warning or fatal-error
		/// line is never returned: its text becomes an ScpException with ProtocolError status.
		/// </summary>
		internal ScpMessage ReceiveCommand(bool returnNullIfClosed)
		{
			// RECEIVE THE FIRST BYTE.
			byte[] firstByte = new byte[1];
			int received = Receive(firstByte, 0, 1);
			// When returnNullIfClosed is set, a channel that closes at a command boundary yields
			// null instead of an exception.
			if (received == 0)
			{
				// THE CONNECTION HAS BEEN CLOSED.
				_scp.BYnLei(LogLevel.Debug, Rebex.Net.LogArea.Info, "Connection closed.");

				// if the parameter 'returnNullIfClosed' is true, null will be returned
				if (returnNullIfClosed)
					return null;

				// under normal circumstances, the ScpException is thrown
				throw new ScpException("The server has closed the connection.", ScpExceptionStatus.ConnectionClosed);
			}

			CDXbpJ scpCommand = (CDXbpJ)firstByte[0];
			switch (scpCommand)
			{
				case CDXbpJ.SetSuccess:
					{
						_scp.BYnLei(LogLevel.Info, Rebex.Net.LogArea.Response, "{0}", new object[]
							{
								ScpMessage.GetCommandName(scpCommand)
							});
						return new ScpMessage(scpCommand);
					}
				case CDXbpJ.FinishDirectory:
					{
						// RECEIVE EOL (0x0a)
						ReceiveUntil('\n');

						_scp.BYnLei(LogLevel.Info, Rebex.Net.LogArea.Response, "{0}", new object[]
							{
								ScpMessage.GetCommandName(scpCommand)
							});

						return new ScpMessage(scpCommand);
					}

				case CDXbpJ.SetWarning:
				case CDXbpJ.SetFatalError:
					{
						// RECEIVE A LINE
						string text = ReceiveUntil('\n');

						_scp.BYnLei(LogLevel.Info, Rebex.Net.LogArea.Response, "{0}{1}", new object[]
							{
								ScpMessage.GetCommandName(scpCommand),
								text
							});

						// throw ScpException
						throw new ScpException(text, ScpExceptionStatus.ProtocolError);
					}
				case CDXbpJ.CreateFile:
				case CDXbpJ.CreateDirectory:
					{
						// RECEIVE FILE ATTRIBUTES
						// C<MODE> <SIZE> <NAME>/<CR>

						// HERE WE HAVE <MODE>
						string mode = ReceiveUntil(' ');

						// HERE WE HAVE <SIZE>
						string sizeText = ReceiveUntil(' ');
						// The size must parse as a long, and a bad field aborts with
						// ServerProtocolViolation. The mode text is kept exactly as received.
						long fileLength;
						if (!long.TryParse(sizeText, out fileLength))
						{
							throw new ScpException("Unparsable server response.", ScpExceptionStatus.ServerProtocolViolation);
						}

						// HERE WE HAVE <fileName> + <EOL>
						string fileName = ReceiveUntil('\n');
						ScpMessage message = new ScpMessage(scpCommand, mode, fileLength, fileName);

						_scp.BYnLei(LogLevel.Info, Rebex.Net.LogArea.Response, "{0}", new object[]
							{
								message
							});

						return message;
					}

				case CDXbpJ.SetTime:
					{
						// RECEIVE A LINE.
						// T<MTIME> 0 <ATIME> 0/<EOL>

						// HERE WE HAVE <MTIME>
						string mtimeText = ReceiveUntil(' ');

						// HERE WE HAVE UNEXPECTED '0'
						ReceiveUntil(' ');

						// HERE WE HAVE <ATIME>
						string atimeText = ReceiveUntil(' ');

						// HERE WE HAVE UNEXPECTED '0'
						ReceiveUntil('\n');

						// Both time fields are read before either is parsed, so the whole line is
						// consumed even when parsing then fails. The zero field that follows each
						// time is read and dropped.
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

						ScpMessage message = new ScpMessage(scpCommand, mtime, atime);

						_scp.BYnLei(LogLevel.Info, Rebex.Net.LogArea.Response, "{0}", new object[]
							{
								message
							});

						return message;
					}
				default:
					{
						_scp.BYnLei(LogLevel.Info, Rebex.Net.LogArea.Response, "{0}", new object[]
							{
								ScpMessage.GetCommandName(scpCommand)
							});
						// the value sent by server must be invalid...
						throw new System.InvalidOperationException("Invalid command.");
					}
			}
		}

		/// <summary>
		/// Sends the file header with mode 0644 and the given length, then waits for the server's
		/// reply. It then streams the data in chunks of up to 32768 bytes and finishes with a
		/// success byte, which the server must also answer. A negative length means the size is
		/// unknown, and chunks are then read until the stream returns 0. Returns the number of
		/// bytes sent.
		/// </summary>
		internal long UploadFile(string fileName, Stream stream, long length)
		{
			// SEND THE COMMAND
			long transferred = 0L;
			int bufferSize = 32768;
			byte[] buffer = new byte[bufferSize];

			// C<MODE> <SIZE> <NAME>/<CR>
			SendCommand(new ScpMessage(CDXbpJ.CreateFile, "0644", length, fileName));

			ScpMessage response = ReceiveCommand();
			// Warning and error replies already throw inside ReceiveCommand; this check rejects
			// any other reply that is not accepted.
			if (response.Command != 0)
			{
				throw new Rebex.Net.ScpException("Unclassifiable SCP error.", Rebex.Net.ScpExceptionStatus.ProtocolError);
			}

			_scp.BYnLei(Rebex.LogLevel.Info, Rebex.Net.LogArea.Info, "Uploading {0} bytes of data.", new object[]
				{
					length
				});
			_scp.OnTransferProgress(new Rebex.Net.ScpTransferProgressEventArgs(Rebex.Net.ScpTransferState.Uploading, false, 0L, 0));

			for (; ; )
			{
				int count = buffer.Length;
				if (length >= 0L)
				{
					// With a known length, count is capped at what remains. For example, length
					// 70000 gives reads of 32768, 32768 and 4464, after which count 0 ends the
					// loop without another read.
					count = (int)Math.Min(length - transferred, (long)count);
				}

				if (count > 0)
				{
					count = stream.Read(buffer, 0, count);
					// A known-length file that runs out early is reported as changed, because the
					// header has already announced the full size.
					if (count == 0 && length >= 0L)
					{
						throw new Rebex.Net.ScpException("Local file changed while uploading.", Rebex.Net.ScpExceptionStatus.OperationFailure);
					}
				}

				// END OF THE DATA
				if (count == 0)
				{
					// TELL YOU ARE DONE
					_scp.OnTransferProgress(new Rebex.Net.ScpTransferProgressEventArgs(Rebex.Net.ScpTransferState.Uploading, true, transferred, 0));
					SendCommand(new ScpMessage(CDXbpJ.SetSuccess));

					// RECEIVE THE RESPONSE TO THE COMMAND.
					ScpMessage finalResponse = ReceiveCommand();

					// A SUCCESS CODE IS EXPECTED
					if (finalResponse.Command != 0)
					{
						throw new Rebex.Net.ScpException("Unclassifiable SCP error.", Rebex.Net.ScpExceptionStatus.ProtocolError);
					}

					// UPLOAD SUCCESSFULLY FINISHED, WE'RE DONE.
					return transferred;
				}

				// SEND THE DATA CHUNK
				Send(buffer, 0, count);
				_scp.BYnLei(Rebex.LogLevel.Verbose, Rebex.Net.LogArea.Command, "({0} bytes)", new object[]
					{
						count
					});
				transferred += count;
				// Each event carries the running total and the size of this chunk.
				_scp.OnTransferProgress(new Rebex.Net.ScpTransferProgressEventArgs(Rebex.Net.ScpTransferState.Uploading, false, transferred, count));
			}
		}

		/// <summary>
		/// Reads exactly the FileLength bytes announced by message into stream, then expects a
		/// reply from the server and answers it with a success byte. Example: a 40000-byte file is
		/// requested in pieces of 16384, 16384 and 7232. Receive may return fewer bytes, and the
		/// loop then asks again for the rest. A zero-length file goes straight to the finished
		/// event and the reply.
		/// </summary>
		internal long DownloadFile(ScpMessage message, Stream stream)
		{
			long transferred = 0L;
			byte[] buffer = new byte[16384];
			int count = 0;
			for (; ; )
			{
				long remaining = message.FileLength - transferred;
				if (remaining == 0L)
				{
					// TELL YOU ARE DONE
					_scp.OnTransferProgress(new Rebex.Net.ScpTransferProgressEventArgs(Rebex.Net.ScpTransferState.Downloading, true, transferred, count));

					// WE HAVE RECEIVED THE WHOLE FILE.
					// REMOTE SIDE EXPECTS A SUCCESS.
					break;
				}

				// REPORT PROGRESS
				_scp.OnTransferProgress(new Rebex.Net.ScpTransferProgressEventArgs(Rebex.Net.ScpTransferState.Downloading, false, transferred, count));

				// CALCULATE THE NUMBER OF BYTES AVAILABLE.
				if (remaining > (long)buffer.Length)
				{
					// WE HAVE TO DIVIDE THE FILE INTO BUFFER-SIZED CHUNKS.
					count = buffer.Length;
				}
				else
				{
					// THIS WILL BE THE LAST CHUNK.
					count = (int)remaining;
				}

				// RECEIVE THE CHUNK.
				count = Receive(buffer, 0, count);
				// Zero bytes before the announced length is reached means the channel closed in
				// the middle of the file.
				if (count == 0)
				{
					_scp.BYnLei(Rebex.LogLevel.Debug, Rebex.Net.LogArea.Info, "Connection closed.");
					throw new Rebex.Net.ScpException("The server has closed the connection.", Rebex.Net.ScpExceptionStatus.ConnectionClosed);
				}

				// WRITE THE CHUNK.
				_scp.BYnLei(Rebex.LogLevel.Verbose, Rebex.Net.LogArea.Response, "({0} bytes)", new object[]
					{
						count
					});
				transferred += count;
				stream.Write(buffer, 0, count);
			}

			// RECEIVE THE RESPONSE TO THE DATA TRANSFER
			ScpMessage response = ReceiveCommand();
			if (response.Command != 0)
			{
				throw new Rebex.Net.ScpException("Unclassifiable SCP error.", Rebex.Net.ScpExceptionStatus.ProtocolError);
			}

			// SEND RESPONSE TO FILE DATA
			SendCommand(new ScpMessage(CDXbpJ.SetSuccess));
			// WE'RE DONE.
			return transferred;
		}

		public void Close()
		{
			// Closes the SSH channel that was passed to the constructor.
			_channel.Close();
		}
	}
	#endregion
}
#pragma warning restore 1591
