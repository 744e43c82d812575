/*
 * Carries the SCP record protocol over an SshChannel for one Scp connection. J sends a record,
 * either as one byte or as a text line from XBM. B reads one reply byte and parses the rest of a
 * text record with ReadString. ReadString reads ahead into the 2048-byte pending buffer, and
 * Receive drains pending before touching the channel, so file data that arrives right after a
 * header is kept. PE uploads one file and EE downloads one whose C record is already parsed; both
 * report progress through connection.TO and exchange OK bytes.
 */
using Rebex;
using Rebex.Security.Certificates;
using System;
using System.IO;
using System.Text;

namespace Rebex.Net
{
	internal class YBM
	{
		private const int BufferSize = 2048;

		private readonly Scp connection;

		private readonly SshChannel channel;

		private JJM state;

		/// <summary>
		/// Bytes read from the channel beyond the last parsed field; only the first pendingLength
		/// entries are valid.
		/// </summary>
		private readonly byte[] pending;

		private int pendingLength;

		public YBM(Scp connection, SshChannel channel, JJM priv)
		{
			this.connection = connection;
			this.channel = channel;
			this.state = priv;
			this.pending = new byte[YBM.BufferSize];
		}

		private void Send(byte[] buffer, int offset, int count)
		{
			int num = this.channel.Send(buffer, offset, count);
		}

		private int Receive(byte[] buffer, int offset, int count)
		{
			this.connection.QUE();
			// Example: with 10 bytes pending and count 4, four bytes are returned and the other
			// six move to the front.
			int num = System.Math.Min(this.pendingLength, count);
			if (num > 0)
			{
				System.Array.Copy(this.pending, 0, buffer, offset, num);
				this.pendingLength -= num;
				System.Array.Copy(this.pending, num, this.pending, 0, this.pendingLength);
				return num;
			}
			// Reached only when pending is empty, so channel data never overtakes buffered bytes.
			num = this.channel.Receive(buffer, offset, count);
			return num;
		}

		// read string from channel and cache the rest of buffered data in pending
		private string ReadString(char sep)
		{
			// i marks where the previous scan stopped, so bytes already checked are not scanned
			// again after more data arrives.
			int i = 0;
			while (true)
			{
				int num;
				for (num = i; num < this.pendingLength; num++)
				{
					if (this.pending[num] == (byte)sep)
					{
						// The decoded string excludes the separator, and the separator byte is
						// dropped with it before the remainder shifts down.
						string @string = this.connection.Encoding.GetString(this.pending, 0, num);
						num++;
						this.pendingLength -= num;
						System.Array.Copy(this.pending, num, this.pending, 0, this.pendingLength);
						return @string;
					}
				}
				i = this.pendingLength;
				// A field that fills the whole buffer without a separator cannot be parsed.
				int num2 = this.pending.Length - this.pendingLength;
				if (num2 == 0)
				{
					throw new ScpException("Unparsable server response.", ScpExceptionStatus.ServerProtocolViolation);
				}
				// Reads straight into the free tail of pending; bytes beyond the separator stay
				// there for later Receive or ReadString calls.
				int num3 = this.channel.Receive(this.pending, this.pendingLength, num2);
				if (num3 == 0)
				{
					this.connection.LQ(LogLevel.Debug, "Info", "Connection closed.", new object[0]);
					throw new ScpException("The server has closed the connection.", ScpExceptionStatus.ConnectionClosed);
				}
				this.pendingLength += num3;
			}
		}

		public void J(XBM command)
		{
			this.J(command, false);
		}

		public void J(XBM command, bool allowEndOfLines)
		{
			this.connection.QUE();
			try
			{
				HBM command2 = command.B;
				switch (command2)
				{
				case HBM.N:
				case HBM.M:
				case HBM.U:
				{
					// Records with no text form go out as their single command byte.
					byte[] array = new byte[]
					{
						(byte)command.B
					};
					this.Send(array, 0, 1);
					this.connection.LQ(LogLevel.Info, "Command", XBM.ME(command.B), new object[0]);
					break;
				}
				case HBM.I:
				case HBM.Q:
				case HBM.L:
				case HBM.O:
				{
					// Text records go out as one encoded line, for example "E\n" for L.
					byte[] array2 = command.NE(this.connection.Encoding);
					this.Send(array2, 0, array2.Length);
					this.connection.LQ(LogLevel.Info, "Command", command.ToString(), new object[0]);
					break;
				}
				default:
					throw new InvalidOperationException("Invalid command.");
				}
			}
			catch (SshException)
			{
				// If the server has closed its side but unread data remains, the send error is
				// dropped so that the next B call can still read that data, such as an error
				// reply.
				if (this.channel.State == SshChannelState.EofReceived && this.channel.Available > 0)
				{
					return;
				}
				throw;
			}
		}

		internal XBM B()
		{
			return this.B(false);
		}

		/// <summary>
		/// checkEndOfStream lets a caller get null instead of an exception when the connection
		/// closes before any reply byte.
		/// </summary>
		internal XBM B(bool checkEndOfStream)
		{
			byte[] array = new byte[1];
			int num = this.Receive(array, 0, 1);
			if (num == 0)
			{
				this.connection.LQ(LogLevel.Debug, "Info", "Connection closed.", new object[0]);
				if (checkEndOfStream)
				{
					return null;
				}
				throw new ScpException("The server has closed the connection.", ScpExceptionStatus.ConnectionClosed);
			}
			else
			{
				HBM hBM = (HBM)array[0];
				switch (hBM)
				{
				case HBM.N:
					this.connection.LQ(LogLevel.Info, "Response", "{0}", new object[]
					{
						XBM.ME(hBM)
					});
					return new XBM(hBM);
				case HBM.L:
				{
					// The rest of the E line is read and discarded.
					this.ReadString('\n');
					this.connection.LQ(LogLevel.Info, "Response", "{0}", new object[]
					{
						XBM.ME(hBM)
					});
					return new XBM(hBM);
				}
				case HBM.M:
				case HBM.U:
				{
					// Warning and error replies both come out as a ScpException carrying the
					// server's text.
					string text2 = this.ReadString('\n');
					this.connection.LQ(LogLevel.Info, "Response", "{0}{1}", new object[]
					{
						XBM.ME(hBM),
						text2
					});
					throw new ScpException(text2, ScpExceptionStatus.ProtocolError);
				}
				case HBM.I:
				case HBM.Q:
				{
					// Example: for the line "C0644 1200 a.txt", once its first byte has been read
					// above, the three reads give "0644", then "1200" parsed to 1200, then
					// "a.txt".
					string text3 = this.ReadString(' ');
					string text4 = this.ReadString(' ');
					long num2;
					if (!long.TryParse(text4, out num2))
					{
						throw new ScpException("Unparsable server response.", ScpExceptionStatus.ServerProtocolViolation);
					}
					string fileName = this.ReadString('\n');
					XBM xBM = new XBM(hBM, text3, num2, fileName);
					this.connection.LQ(LogLevel.Info, "Response", "{0}", new object[]
					{
						xBM
					});
					return xBM;
				}
				case HBM.O:
				{
					// A T line holds four space-separated numbers; the first and third become the
					// modified and access times, and the second and fourth are read and discarded.
					string text3 = this.ReadString(' ');
					this.ReadString(' ');
					string text5 = this.ReadString(' ');
					this.ReadString('\n');
					long mtime;
					if (!long.TryParse(text3, out mtime))
					{
						throw new ScpException("Unparsable server response.", ScpExceptionStatus.ServerProtocolViolation);
					}
					long atime;
					if (!long.TryParse(text5, out atime))
					{
						throw new ScpException("Unparsable server response.", ScpExceptionStatus.ServerProtocolViolation);
					}
					XBM xBM2 = new XBM(hBM, mtime, atime);
					this.connection.LQ(LogLevel.Info, "Response", "{0}", new object[]
					{
						xBM2
					});
					return xBM2;
				}
				}
				// An unknown reply byte is logged before InvalidOperationException is thrown.
				this.connection.LQ(LogLevel.Info, "Response", "{0}", new object[]
				{
					XBM.ME(hBM)
				});
				throw new InvalidOperationException("Invalid command.");
			}
		}

		internal long PE(string remotePath, string operationPath, string fileName, Stream localFile, long length)
		{
			long num = 0L;
			int num2 = 8192;
			byte[] buffer = new byte[num2];
			// The C record carries the fixed mode 0644, and the server must answer OK before any
			// data is sent.
			this.J(new XBM(HBM.I, "0644", length, fileName));
			XBM xBM = this.B();
			if ((byte)xBM.B != 0)
			{
				throw new ScpException("Unclassifiable SCP error.", ScpExceptionStatus.ProtocolError);
			}
			this.connection.LQ(LogLevel.Info, "Info", "Uploading {0} bytes of data.", new object[]
			{
				length
			});
			this.connection.TO(ScpTransferState.Uploading, operationPath, remotePath, false, 0L, 0, this.state);
			while (true)
			{
				int num3 = buffer.Length;
				// A negative length means the size is unknown, so chunks are read until the stream
				// ends. Otherwise each chunk is capped by the bytes remaining: 20000 bytes go as
				// 8192, 8192 and 3616, and the fourth pass reads nothing and stops.
				if (length >= 0L)
				{
					num3 = (int)System.Math.Min(length - num, (long)num3);
				}
				if (num3 > 0)
				{
					num3 = localFile.Read(buffer, 0, num3);
					// If the stream ends before a known length is reached, the file shrank after
					// its size was taken.
					if (num3 == 0 && length >= 0L)
					{
						throw new ScpException("Local file changed while uploading.", ScpExceptionStatus.OperationFailure);
					}
				}
				if (num3 == 0)
				{
					break;
				}
				this.Send(buffer, 0, num3);
				this.connection.LQ(LogLevel.Verbose, "Command", "({0} bytes)", new object[]
				{
					num3
				});
				num += (long)num3;
				this.connection.TO(ScpTransferState.Uploading, operationPath, remotePath, false, num, num3, this.state);
			}
			// The final progress call passes true and a chunk of 0; then the client's OK byte ends
			// the file and the server must answer OK.
			this.connection.TO(ScpTransferState.Uploading, operationPath, remotePath, true, num, 0, this.state);
			this.J(new XBM(HBM.N));
			xBM = this.B();
			if ((byte)xBM.B != 0)
			{
				throw new ScpException("Unclassifiable SCP error.", ScpExceptionStatus.ProtocolError);
			}
			return num;
		}

		internal long EE(string remotePath, string operationPath, XBM command, Stream localFile)
		{
			long num = 0L;
			byte[] array = new byte[16384];
			int num2 = 0;
			while (true)
			{
				// Reads exactly the length from the C record, at most 16384 bytes per read; a
				// length of 0 goes straight to the status check.
				long num3 = command.EE - num;
				if (num3 == 0L)
				{
					break;
				}
				// Reported before each read, so num2 here holds the previous chunk's size, or 0 on
				// the first pass.
				this.connection.TO(ScpTransferState.Downloading, remotePath, operationPath, false, num, num2, this.state);
				num2 = (int)System.Math.Min(num3, (long)array.Length);
				num2 = this.Receive(array, 0, num2);
				if (num2 == 0)
				{
					this.connection.LQ(LogLevel.Debug, "Info", "Connection closed.", new object[0]);
					throw new ScpException("The server has closed the connection.", ScpExceptionStatus.ConnectionClosed);
				}
				this.connection.LQ(LogLevel.Verbose, "Response", "({0} bytes)", new object[]
				{
					num2
				});
				num += (long)num2;
				localFile.Write(array, 0, num2);
			}
			this.connection.TO(ScpTransferState.Downloading, remotePath, operationPath, true, num, num2, this.state);
			// Here the server's status comes first and the client's OK follows, the reverse of the
			// order in PE.
			XBM xBM = this.B();
			if ((byte)xBM.B != 0)
			{
				throw new ScpException("Unclassifiable SCP error.", ScpExceptionStatus.ProtocolError);
			}
			this.J(new XBM(HBM.N));
			return num;
		}

		public void ZE()
		{
			this.channel.Shutdown();
		}
	}
}
