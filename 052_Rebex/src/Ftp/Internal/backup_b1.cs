/*
 * Defines enums for FTP listing formats, server kinds, transfer options, conflict handling,
 * transfer events and logging, plus two DataConnectionStream subclasses that move file data over
 * the FTP data connection. UploadStream cuts writes into chunks of at most MaxBlockSize bytes,
 * framing each with a 3-byte header in block mode, and sends them through TLS, a blocking send or
 * an asynchronous send. DownloadStream reads block headers and payload, polling the control
 * connection while it waits for data. Both streams poll the control connection for server replies
 * at most every 5000 ms during data flow, and on Close both reach EndTransfer on the owning Ftp
 * object, except for a download that is aborted through AbortDownload.
 */
namespace Ftp.Internal
{
	using System;

	internal enum ListingFormat
	{
		Unknown,
		Unix,
		Dos,
		EpLf,
		Vms,
		VmsError,
		Custom,
		Mlsd,
		Ibm4690,
		Zos
	}

	internal enum FtpServerType
	{
		Unknown,
		GlobalScape,
		ConnectEnterpriseUnix,
		WsFtp,
		Nofeel,
		FileZilla,
		Gene6,
		MsFtp7,
		Tumbleweed,
		MsFtp5,
		Xfb,
		Zftp,
		Servu,
		VsFtpd,
		VShell,
		EdiPubnet
	}

	[Flags]
	internal enum TransferOptions
	{
		Default = 0,
		Recursive = 1,
		SkipLinks = 2,
		ThrowExceptionOnLinks = 4,
		/// <summary>
		/// XCopy (9) is Recursive (1) plus bit 8, which has no name of its own.
		/// </summary>
		XCopy = 9
	}

	internal enum YesNoUnknown
	{
		No,
		Yes,
		Unknown
	}

	/// <summary>
	/// Values are single bits combined into masks even without [Flags]: SkipRename 33 = Skip 1 +
	/// Rename 32, SkipRetry 65 = 1 + 64, SkipRetryRename 97 = 1 + 32 + 64, SkipRetryFollowLink 193
	/// = 1 + 64 + 128, and AllOverwrites 28 = 4 + 8 + 16.
	/// </summary>
	internal enum ConflictAction
	{
		None = 0,
		Skip = 1,
		Append = 2,
		Overwrite = 4,
		OverwriteOlder = 8,
		OverwriteDifferentSize = 0x10,
		Rename = 0x20,
		Retry = 0x40,
		FollowLink = 0x80,
		ThrowException = 0x8000,
		SkipRename = 33,
		SkipRetry = 65,
		SkipRetryRename = 97,
		SkipRetryFollowLink = 193,
		AllOverwrites = 28
	}

	internal enum TransferError
	{
		FileExists = 1,
		LinkDetected,
		InfiniteLoopDetected,
		CannotCreateDirectory,
		CannotTransferFile,
		CannotReadFromDirectory,
		CannotFindFile,
		FileNameIsInvalidOnTargetFileSystem,
		DirectoryNameIsInvalidOnTargetFileSystem,
		CannotFindDirectory,
		CannotFindLink,
		CannotResolveLink,
		NotFileOrDirectory
	}

	internal enum ConflictPolicy
	{
		ThrowException,
		SkipAll,
		OverwriteAll,
		OverwriteOlder,
		OverwriteDifferentSize
	}

	internal enum TransferEvent
	{
		HierarchyRetrievalStarted = 1,
		HierarchyRetrieved,
		HierarchyRetrievalFailed,
		FileProcessingStarted,
		FileTransferStarting,
		FileTransferred,
		FileSkipped,
		FileProcessingFailed,
		DirectoryProcessingStarted,
		DirectoryCreated,
		DirectorySkipped,
		DirectoryProcessingFailed
	}

	internal enum LogCategory
	{
		Info,
		Command,
		Response,
		Connection
	}

	internal enum SupportLevel
	{
		No,
		Yes,
		Unknown,
		NotSupported
	}

	/// <summary>
	/// Write-only stream over the data connection; every exit from Close or a reset connection
	/// reports the end position to the Ftp object through EndTransfer.
	/// </summary>
	internal class UploadStream : DataConnectionStream
	{
		/// <summary>
		/// True once Close has finished or the server dropped the connection in SendData; after
		/// that Close returns at once, so EndTransfer is not reported twice.
		/// </summary>
		private bool _ended;
		/// <summary>
		/// Tick count of the last control-channel poll; it starts at 0, so the first check runs
		/// unless the tick count lies between 0 and 5000.
		/// </summary>
		private int _lastResponseCheck;

		public UploadStream(Rebex.Net.Ftp ftp, DataConnectionStream data, string command, long serverOffset, string remotePath) : base(ftp, data, command, serverOffset, remotePath)
		{
		}

		public override bool CanWrite
		{
			get { return true; }
		}

		/// <summary>
		/// Throws ObjectDisposedException once _socket is null, which holds after Close or after
		/// any socket error handled below.
		/// </summary>
		private void SendData(byte[] buffer, int offset, int count)
		{
			if (this._socket == null)
				throw new ObjectDisposedException("FtpStream");
			try
			{
				if (this.Tls != null)
				{
					this.Tls.Send(buffer, offset, count, System.Net.Sockets.SocketFlags.None);
					// A 1-microsecond poll that finds readable bytes on the TLS channel means the
					// server sent data during an upload, which counts as an error.
					if ((this._socket.Poll(1, Rebex.Net.SocketSelectMode.SelectRead)) && (this.Tls.Available > 0))
					{
						throw new Rebex.Net.FtpException("Incoming data detected during upload.", Rebex.Net.FtpExceptionStatus.SocketError);
					}
				}
				else if ((this._ftp.Options & Rebex.Net.FtpOptions.SendDataAsynchronously) == 0)
				{
					this._socket.Send(buffer, offset, count, System.Net.Sockets.SocketFlags.None);
				}
				else
				{
					this._ftp.OnDataActivity();
					var result = this._socket.BeginSend(buffer, offset, count, System.Net.Sockets.SocketFlags.None, null, null);
					this.WaitForCompletion(result, 0);
					this._socket.EndSend(result);
				}
				// _total grows only after a send has completed, so the position given to
				// EndTransfer counts bytes actually sent.
				this._total += count;
				this._ftp.OnDataActivity();
			}
			catch (System.Net.Sockets.SocketException ex)
			{
				// 0x2746 and 0x2745 are the Winsock codes for connection reset (10054) and
				// connection aborted (10053); these end the transfer quietly through EndTransfer
				// with its last flag set to true, and every other socket error closes the socket
				// and propagates.
				if ((ex.ErrorCode != 0x2746) && (ex.ErrorCode != 0x2745))
				{
					this._socket.Close();
					this._socket = null;
					throw;
				}
				this._ftp.DebugInfo(Rebex.LogLevel.Debug, LogCategory.Info, "Data connection closed: {0}", ex);
				this._socket.Close();
				this._socket = null;
				this._ended = true;
				this._ftp.EndTransfer(this, this._response, this._command, this._total + this._serverOffset, this._remotePath, true);
			}
		}

		/// <summary>
		/// Polls the control connection at most every 5000 ms (0x1388); a negative elapsed value
		/// covers Environment.TickCount wrapping past int.MaxValue. Example: last check 1000, now
		/// 7000, elapsed 6000 &gt; 5000, so it polls. Any reply arriving mid-upload closes the
		/// connection and is thrown as an FtpException.
		/// </summary>
		private void CheckServerResponse()
		{
			int tickCount = Environment.TickCount;
			int elapsed = tickCount - this._lastResponseCheck;
			if ((elapsed < 0) || (elapsed > 0x1388))
			{
				this._lastResponseCheck = tickCount;
				Rebex.Net.FtpResponse response = this._ftp.PollResponse(true);
				if (response != null)
				{
					this.CloseConnection();
					throw new Rebex.Net.FtpException(response);
				}
			}
		}

		public override void Write(byte[] buffer, int offset, int count)
		{
			if (buffer == null)
			{
				throw new ArgumentNullException("buffer", "Buffer cannot be null.");
			}
			if (offset < 0)
			{
				throw new ArgumentOutOfRangeException("offset", offset, "Argument is out of range of valid values.");
			}
			if (count < 0)
			{
				throw new ArgumentOutOfRangeException("count", count, "Argument is out of range of valid values.");
			}
			if ((buffer.Length - offset) < count)
			{
				throw new ArgumentException("Invalid offset.", "offset");
			}
			try
			{
				while (count > 0)
				{
					// Each pass sends at most MaxBlockSize bytes, so a large write goes out in
					// several chunks, with a control-channel check between them.
					int blockLength = Math.Min(count, MaxBlockSize);
					if (this._transferMode == Rebex.Net.FtpTransferMode.Block)
					{
						// Block-mode header: descriptor 0 (plain data) followed by the length as
						// two big-endian bytes; 1000 bytes (0x03E8) gives 0x00, 0x03, 0xE8.
						// _buffer must hold at least MaxBlockSize + 3 bytes for the copy.
						this._buffer[0] = 0;
						this._buffer[1] = (byte)((blockLength >> 8) & 0xff);
						this._buffer[2] = (byte)(blockLength & 0xff);
						Array.Copy(buffer, offset, this._buffer, 3, blockLength);
						this.SendData(this._buffer, 0, blockLength + 3);
						this._ftp.DebugInfo(Rebex.LogLevel.Verbose, LogCategory.Info, "Sent {0} bytes of data through data connection.", blockLength + 3);
					}
					else
					{
						this.SendData(buffer, offset, blockLength);
						this._ftp.DebugInfo(Rebex.LogLevel.Verbose, LogCategory.Info, "Sent {0} bytes of data through data connection.", blockLength);
					}
					count -= blockLength;
					offset += blockLength;
					this.CheckServerResponse();
				}
			}
			catch (Exception ex)
			{
				this._ftp.DebugInfo(Rebex.LogLevel.Error, LogCategory.Info, "Error while writing data: {0}", ex);
				throw;
			}
		}

		/// <summary>
		/// Block mode marks the end with a zero-length EOF block (descriptor 0x40) and leaves the
		/// socket open. Stream mode signals the end by shutting down the send side, optionally
		/// after a 500 ms pause, and then closing the socket; shutdown errors are only logged. The
		/// finally block sets _ended and calls EndTransfer even when sending the EOF block or
		/// closing fails.
		/// </summary>
		public override void Close()
		{
			if (this._ended)
			{
				return;
			}
			this._ftp.DebugInfo(Rebex.LogLevel.Debug, LogCategory.Info, "Closing uploading data connection.");
			try
			{
				try
				{
					if (this._transferMode == Rebex.Net.FtpTransferMode.Block)
					{
						this._buffer[0] = 0x40;
						this._buffer[1] = 0;
						this._buffer[2] = 0;
						this.SendData(this._buffer, 0, 3);
						this._lastUsed = Environment.TickCount;
						this._ended = true;
						return;
					}
					try
					{
						if (this.Tls == null)
						{
							if (this._pauseBeforeClose)
							{
								System.Threading.Thread.Sleep(500);
							}
							if (this._socket != null)
							{
								this._socket.Shutdown(System.Net.Sockets.SocketShutdown.Send);
							}
						}
					}
					catch (Exception ex)
					{
						this._ftp.DebugInfo(Rebex.LogLevel.Verbose, LogCategory.Info, "Error while closing data connection: {0}", ex);
					}
					if (this.Tls != null)
					{
						this.Tls.Close();
						this.Tls = null;
						this._socket = null;
					}
					else if (this._socket != null)
					{
						this._socket.Close();
						this._socket = null;
					}
					this._disposed = true;
				}
				finally
				{
					this._ended = true;
					// Reports the end position as bytes sent plus the starting server offset.
					this._ftp.EndTransfer(this, this._response, this._command, this._total + this._serverOffset, this._remotePath, false);
				}
				this._ftp.DebugInfo(Rebex.LogLevel.Debug, LogCategory.Info, "Data connection closed.");
			}
			catch (Exception ex2)
			{
				this._ftp.DebugInfo(Rebex.LogLevel.Error, LogCategory.Info, "Error while closing data connection: {0}", ex2);
				throw;
			}
		}
	}

	/// <summary>
	/// Read-only stream over the data connection. In block mode it decodes 3-byte headers and
	/// limits each receive to the bytes left in the current block.
	/// </summary>
	internal class DownloadStream : DataConnectionStream
	{
		/// <summary>
		/// Set once no more data will come: an EOF block was fully read or Receive returned 0.
		/// After that ReceiveBytes returns 0 at once.
		/// </summary>
		private bool _done;
		/// <summary>
		/// Set when Close has run, so that later Close calls do nothing.
		/// </summary>
		private bool _ended;
		/// <summary>
		/// Payload bytes still unread in the current block; 0 means the next read starts with a
		/// 3-byte header.
		/// </summary>
		private int _outstanding;
		private bool _eofBlock; // current block carries the end-of-file descriptor
		private int _lastResponseCheck;

		public DownloadStream(Rebex.Net.Ftp ftp, DataConnectionStream data, string command, long serverOffset) : base(ftp, data, command, serverOffset, null)
		{
		}

		public override bool CanRead
		{
			get { return true; }
		}

		/// <summary>
		/// Has no throttle of its own; callers decide how often it runs. If the stored reply is
		/// already outside group 1, any further reply is an error. Otherwise the new reply is kept,
		/// and only groups 1 and 2 let the download continue.
		/// </summary>
		private void CheckServerResponse()
		{
			var response = this._ftp.PollResponse(true);
			if (response != null)
			{
				if (this._response.Group != 1)
				{
					this._response = response;
					this.CloseConnection();
					throw new Rebex.Net.FtpException(this._response);
				}
				this._response = response;
				if ((this._response.Group != 1) && (this._response.Group != 2))
				{
					this.CloseConnection();
					throw new Rebex.Net.FtpException(this._response);
				}
			}
		}

		internal int ReceiveBytes(byte[] buffer, int offset, int count)
		{
			int result;
			try
			{
				if (this._socket == null)
					throw new ObjectDisposedException("FtpStream");
				if (this._done)
					return 0;
				// Reads go through the TLS wrapper when one exists, so polling and receiving use
				// the same channel.
				Rebex.Net.ISocket socket = this._socket;
				if (this.Tls != null)
				{
					socket = this.Tls;
				}
				this._ftp.DebugInfo(Rebex.LogLevel.Verbose, LogCategory.Info, "Checking incoming data.");
				int now = this._ftp.OnDataActivity();
				int elapsed = now - this._lastResponseCheck;
				// Same 5000 ms throttle as the upload side, with ticks taken from OnDataActivity().
				if ((elapsed < 0) || (elapsed > 0x1388))
				{
					this._lastResponseCheck = now;
					this.CheckServerResponse();
				}
				// Polls in 1-second (1,000,000 µs) steps until data is readable, checking the
				// control connection and calling OnDataWait() on each pass.
				while (!socket.Poll(0xf4240, Rebex.Net.SocketSelectMode.SelectRead))
				{
					this.CheckServerResponse();
					this._ftp.OnDataWait();
				}
				if (this._transferMode == Rebex.Net.FtpTransferMode.Block)
				{
					if (this._outstanding == 0)
					{
						byte[] header;
						int descriptor;
						int remaining;
						int received;
						// Loops until all 3 header bytes arrive, since one Receive may return
						// fewer; a 0 return means the connection closed mid-header and is treated
						// as a protocol violation.
						header = new byte[3];
						remaining = header.Length;
						do
						{
							if (this.Tls != null)
							{
								received = this.Tls.Receive(header, header.Length - remaining, remaining, System.Net.Sockets.SocketFlags.None);
							}
							else
							{
								received = this._socket.Receive(header, header.Length - remaining, remaining, System.Net.Sockets.SocketFlags.None);
							}
							if (received == 0)
							{
								throw new Rebex.Net.FtpException("Unsupported block descriptor.", Rebex.Net.FtpExceptionStatus.ServerProtocolViolation);
							}
							remaining -= received;
						}
						while (remaining > 0);
						descriptor = header[0];
						// The length is big-endian: header 0x40 0x01 0x00 announces a 256-byte EOF
						// block.
						this._outstanding = (header[1] * 0x100) + header[2];
						// Descriptor 0 is ordinary data, 0x40 marks the last block, and any other
						// value is rejected.
						switch (descriptor)
						{
							case 0:
								break;

							case 0x40:
								this._eofBlock = true;
								// An EOF block with no payload ends the download on the spot and
								// returns 0 to signal end of stream.
								if (this._outstanding == 0)
								{
									this._done = true;
									this._lastUsed = Environment.TickCount;
									return 0;
								}
								break;

							default:
								throw new Rebex.Net.FtpException("Unsupported block descriptor.", Rebex.Net.FtpExceptionStatus.ServerProtocolViolation);
						}
					}
					// Never reads past the current block, so the next header is not taken for
					// payload.
					count = Math.Min(this._outstanding, count);
				}
				if (this.Tls != null)
				{
					count = this.Tls.Receive(buffer, offset, count, System.Net.Sockets.SocketFlags.None);
				}
				else
				{
					count = this._socket.Receive(buffer, offset, count, System.Net.Sockets.SocketFlags.None);
				}
				if (count > 0)
				{
					this._ftp.DebugInfo(Rebex.LogLevel.Verbose, LogCategory.Info, "Received {0} bytes of data through data connection.", count);
				}
				if (this._transferMode == Rebex.Net.FtpTransferMode.Block)
				{
					this._outstanding -= count;
					// The download is done when the last payload byte of the EOF block has been
					// read.
					if (this._eofBlock && this._outstanding == 0 && count > 0)
					{
						this._done = true;
						this._lastUsed = Environment.TickCount;
					}
				}
				this._total += count;
				// A 0 from Receive means the peer closed the connection, which ends the transfer
				// in either mode.
				if (count == 0)
				{
					this._ftp.DebugInfo(Rebex.LogLevel.Debug, LogCategory.Info, "Data transfer ended.");
					this._done = true;
				}
				result = count;
			}
			catch
			{
				// On any failure the socket is closed and the exception propagates unchanged.
				if (this._socket != null)
				{
					this._socket.Close();
				}
				throw;
			}
			return result;
		}

		public override int Read(byte[] buffer, int offset, int count)
		{
			if (buffer == null)
			{
				throw new ArgumentNullException("buffer", "Buffer cannot be null.");
			}
			if (offset < 0)
			{
				throw new ArgumentOutOfRangeException("offset", offset, "Argument is out of range of valid values.");
			}
			if (count < 0)
			{
				throw new ArgumentOutOfRangeException("count", count, "Argument is out of range of valid values.");
			}
			if ((buffer.Length - offset) < count)
			{
				throw new ArgumentException("Invalid offset.");
			}
			// A zero-length read returns at once without polling or touching the socket.
			if (count == 0)
			{
				return 0;
			}
			try
			{
				return this.ReceiveBytes(buffer, offset, count);
			}
			catch (Exception ex)
			{
				this._ftp.DebugInfo(Rebex.LogLevel.Error, LogCategory.Info, "Error while reading data: {0}", ex);
				throw;
			}
		}

		public override void Close()
		{
			if (this._ended)
			{
				return;
			}
			try
			{
				// While only the preliminary reply has been seen and data is still pending, the
				// transfer is aborted through AbortDownload rather than closed.
				if ((!this._done) && (this._response.Group == 1))
				{
					this._ftp.DebugInfo(Rebex.LogLevel.Debug, LogCategory.Info, "Aborting downloading data connection.");
					this._ftp.AbortDownload(this, this._total);
					this._transferMode = Rebex.Net.FtpTransferMode.Stream;
					this._socket = null;
					this._ended = true;
					return;
				}
				this._ftp.DebugInfo(Rebex.LogLevel.Debug, LogCategory.Info, "Closing downloading data connection.");
				try
				{
					// A block-mode download that reached its EOF block leaves the socket open and
					// returns; the finally block below still calls EndTransfer. An unfinished
					// block transfer switches to Stream so that the shutdown-and-close path runs.
					if (this._transferMode == Rebex.Net.FtpTransferMode.Block)
					{
						if (this._done)
						{
							this._ended = true;
							return;
						}
						this._transferMode = Rebex.Net.FtpTransferMode.Stream;
					}
					try
					{
						if ((this.Tls == null) && (this._socket != null))
						{
							// Both directions are shut down because the download side sends
							// nothing; errors are logged and ignored so that closing still goes
							// ahead.
							this._socket.Shutdown(System.Net.Sockets.SocketShutdown.Both);
						}
					}
					catch (Exception ex)
					{
						this._ftp.DebugInfo(Rebex.LogLevel.Verbose, LogCategory.Info, "Error while closing data connection: {0}", ex);
					}
					if (this.Tls != null)
					{
						this.Tls.Close();
						this.Tls = null;
						this._socket = null;
						this._disposed = true;
					}
					else if (this._socket != null)
					{
						this._socket.Close();
						this._socket = null;
						this._disposed = true;
					}
				}
				finally
				{
					this._ended = true;
					// Unlike the upload side, the position passed here is 0.
					this._ftp.EndTransfer(this, this._response, this._command, 0L, this._remotePath, false);
				}
				this._ftp.DebugInfo(Rebex.LogLevel.Debug, LogCategory.Info, "Data connection closed.");
			}
			catch (Exception ex2)
			{
				this._ftp.DebugInfo(Rebex.LogLevel.Error, LogCategory.Info, "Error while closing data connection: {0}", ex2);
				throw;
			}
		}
	}
}
