/*
 * Runs the two loops of an SFTP subsystem: one rebuilds length-prefixed packets from received
 * chunks and hands each to ProcessRequestAsync, the other writes queued packets to the channel.
 * Both loops wait for _started before doing any work, and both call StopAsync with their own
 * StopReason when they end, whether normally, by cancellation or by error. Outgoing packets enter
 * through InitiateSendAsync. When a throttle is set, it takes a slot that the send loop gives back
 * once the packet is dequeued, so the throttle bounds how many packets wait in the queue.
 */
#nullable enable

using System;
using System.Threading;
using System.Threading.Tasks;

namespace Rebex.FileServer.Sftp
{
	internal partial class Sftp : FtpSftpBaseSubSystem, IAsyncSubSystem
	{
		/// <summary>
		/// Tells StopAsync which path ended the subsystem; each loop passes its own value when it
		/// exits.
		/// </summary>
		internal enum StopReason : int
		{
			None = 0,
			ProcessingLoopFinished = 1,
			SendLoopFinished = 2,
			ConnectionClosed = 3,
			Disposed = 4,
			Failed = 5,
		}

		/// <summary>
		/// Blocks on the throttle before enqueueing, so a full queue makes callers wait;
		/// cancellation of _cancellationSource surfaces as OperationCanceledError, is logged, and
		/// the packet is dropped.
		/// </summary>
		private async Task InitiateSendAsync(SftpPacket packet)
		{
			if (_sendThrottle != null)
			{
				try
				{
					_logger.Write(LogLevel.Debug, "Sftp.InitiateSendAsync will wait for slot in send queue.");
					await _sendThrottle.WaitAsync(_cancellationSource.Token).ConfigureAwait(false);
					_logger.Write(LogLevel.Debug, "Sftp.InitiateSendAsync acquired slot in send queue.");
				}
				catch (OperationCanceledError)
				{
					_logger.Write(LogLevel.Debug, "Waiting for slot in Sftp.InitiateSendAsync canceled. Data ({0} bytes) not sent.", packet.Length);
					throw;
				}
				catch (Exception ex)
				{
					_logger.Write(LogLevel.Error, "Waiting for slot in Sftp.InitiateSendAsync failed with exception: {0}. Data ({1} bytes) not sent.", ex, packet.Length);
					throw;
				}
			}

			await _sendQueue.EnqueueAsync(packet).ConfigureAwait(false);
		}

		/// <summary>
		/// A packet left over from a write that was cut off mid-send is resent before the other
		/// pending packets, so the bytes on the wire stay in order.
		/// </summary>
		private async Task RunSendDataLoop(CancelToken cancellationToken)
		{
			CancelToken token = cancellationToken;
			// Null while packets come from the live queue; once set, the loop is draining a fixed
			// list of pending packets and stops when it is empty.
			BufferSegment<SftpPacket>? remaining = null;
			try
			{
				await _started.Task.ConfigureAwait(false);
				_logger.Write(LogLevel.Debug, "Sftp.RunSendDataLoop started.");

				SftpPacket? packet = null;
				BufferSegment<byte> data = BufferSegment<byte>.Empty;
				while (true)
				{
					token.ThrowIfCancellationRequested();
					try
					{
						if (remaining.HasValue)
						{
							BufferSegment<SftpPacket> rest = remaining.Value;
							if (rest.IsEmpty)
							{
								break;
							}
							packet = rest[0];
							remaining = rest.Slice(1);
						}
						else
						{
							// A slot is released only after a packet leaves the queue, which frees
							// room for one more InitiateSendAsync.
							packet = (await _sendQueue.DequeueAsync(token)).Item;
						}

						if (_sendThrottle != null)
						{
							_sendThrottle.Release();
						}

						data = packet.GetData().Slice(0, packet.Length);
						int length = data.Length;
						if (_logger.IsEnabled(LogLevel.Verbose))
						{
							_logger.Write(LogLevel.Verbose, "Sftp.RunSendDataLoop. Sending {0} bytes.", length);
						}

						// SendAsync may write only part of the segment, so the loop slices off
						// what was sent and repeats; for example, a 100-byte packet sent as 60 and
						// then 40 bytes takes two passes.
						while (!data.IsEmpty)
						{
							int sent = await _channel.SendAsync(data, token).ConfigureAwait(false);
							data = data.Slice(sent);
							if (_logger.IsEnabled(LogLevel.Verbose))
							{
								_logger.Write(LogLevel.Verbose, "Sftp.RunSendDataLoop. Sent {0} bytes.", sent);
							}
						}

						packet.Reset();
						packet.Dispose();
					}
					catch (OperationCanceledError)
					{
						// Cancellation is turned into a final drain only when the option is on,
						// the loop's own token was cancelled, and no drain is already running;
						// otherwise it ends the loop.
						if (!SftpOptions.ResendPendingOnCancel)
						{
							throw;
						}
						if (!cancellationToken.IsCancellationRequested)
						{
							throw;
						}
						if (remaining.HasValue)
						{
							throw;
						}

						remaining = (BufferSegment<SftpPacket>)_sendQueue.TakeAll();
						if (!data.IsEmpty)
						{
							// The bytes before the unsent tail were already written, so the packet
							// is narrowed to the tail and placed first, ahead of the packets taken
							// from the queue.
							AsyncHelper.Ignore(packet.GetData().Slice(0, packet.Length - data.Count));
							packet.SetData(data);
							remaining = BufferSegment<SftpPacket>.Empty.Add(packet).Concat(remaining.Value);
						}

						if (_logger.IsEnabled(LogLevel.Debug))
						{
							_logger.Write(LogLevel.Debug, "Sftp.RunSendDataLoop canceled. Remaining send requests: {0}.", remaining.Value.Count);
						}
						// Draining continues without a token, so the leftover packets cannot be
						// cancelled again.
						token = CancelToken.None;
					}
				}
			}
			catch (Exception ex)
			{
				// Any packets still queued when the loop exits are counted as abandoned for the
				// log.
				if (!remaining.HasValue)
				{
					remaining = (BufferSegment<SftpPacket>)_sendQueue.TakeAll();
				}
				int abandoned = remaining.Value.Count;
				if (ex is OperationCanceledError)
				{
					if (_logger.IsEnabled(LogLevel.Debug))
					{
						_logger.Write(LogLevel.Debug, "Sftp.RunSendDataLoop canceled. Abandoned send requests: {0}.", abandoned);
					}
				}
				else if (_logger.IsEnabled(LogLevel.Debug))
				{
					_logger.Write(LogLevel.Debug, "Sftp.RunSendDataLoop. Error while sending data: {0}. Abandoned send request {1}", ex, abandoned);
				}
			}

			try
			{
				await StopAsync(StopReason.SendLoopFinished).ConfigureAwait(false);
				_logger.Write(LogLevel.Debug, "Sftp.RunSendDataLoop finished.");
			}
			catch (Exception ex)
			{
				LogError("Sftp.RunSendDataLoop. Error while stopping SFTP subsystem: {0}", ex);
			}
		}

		/// <summary>
		/// Each SFTP packet is a 4-byte big-endian length followed by that many bytes. Chunks are
		/// joined until a whole packet is present, and its payload without the header is passed to
		/// ProcessRequestAsync.
		/// </summary>
		private async Task RunProcessingLoopAsync(CancelToken cancellationToken)
		{
			SftpPacket? request = null;
			BufferSegment<byte> data = BufferSegment<byte>.Empty;
			try
			{
				try
				{
					await _started.Task.ConfigureAwait(false);
					ObjectPool<byte[]> pool = new ObjectPool<byte[]>();
					request = new SftpPacket();
					request.Buffer = _packetBuffer;
					_logger.Write(LogLevel.Debug, "Sftp.RunProcessingLoopAsync started.");

					while (true)
					{
						if (data.IsEmpty)
						{
							data = (await _receiveQueue.DequeueAsync(cancellationToken)).Item;
							OnDataReceived(data.Count);
							// An empty chunk marks the end of incoming data and ends the loop
							// normally.
							if (data.IsEmpty)
							{
								break;
							}
							await _channel.AcknowledgeReceivedDataAsync().ConfigureAwait(false);
							// A nonzero first length byte would declare a length far beyond any
							// accepted size, so the chunk is rejected at once.
							if (data[0] != 0)
							{
								throw new InvalidPacketException("Invalid SFTP packet.");
							}
						}

						if (data.Count < 4)
						{
							bool endOfData = false;
							while (data.Count < 4)
							{
								BufferSegment<byte> chunk = (await _receiveQueue.DequeueAsync(cancellationToken)).Item;
								OnDataReceived(chunk.Count);
								if (chunk.IsEmpty)
								{
									endOfData = true;
									break;
								}
								await _channel.AcknowledgeReceivedDataAsync().ConfigureAwait(false);
								data = data.Concat(chunk);
							}
							if (endOfData)
							{
								break;
							}
						}

						// Example: header bytes 0,0,0,5 give length 5 and total 9. With 12 bytes
						// buffered, bytes 4 to 8 form the request and 3 bytes remain for the next
						// packet.
						int length = data[1] * HighByteMultiplier + data[2] * 256 + data[3];
						if (length > MaxPacketLength)
						{
							throw new InvalidPacketException(string.Concat("Oversized SFTP packet (", length, " bytes)."));
						}
						if (length < 1)
						{
							throw new InvalidPacketException("Undersized SFTP packet.");
						}

						int total = length + 4;
						if (total > data.Count)
						{
							bool endOfData = false;
							while (total > data.Count)
							{
								BufferSegment<byte> chunk = (await _receiveQueue.DequeueAsync(cancellationToken)).Item;
								OnDataReceived(chunk.Count);
								if (chunk.IsEmpty)
								{
									endOfData = true;
									break;
								}
								await _channel.AcknowledgeReceivedDataAsync().ConfigureAwait(false);
								data = data.Concat(chunk);
							}
							if (endOfData)
							{
								break;
							}
						}

						request.SetData(data.Slice(4, length));
						// A false result stops the loop without error, and StopAsync is still
						// called after it.
						bool proceed = await ProcessRequestAsync(request).ConfigureAwait(false);
						if (!proceed)
						{
							_logger.Write(LogLevel.Debug, "ProcessRequestAsync in Sftp.RunProcessingLoopAsync returned false.");
							break;
						}

						request.SetData(BufferSegment<byte>.Empty);
						BufferSegment<byte> processed = data;
						data = data.Slice(total);
						// True when the buffer held nothing past this packet, which tells
						// RecycleProcessedData that no later packet shares its storage.
						bool consumed = data.IsEmpty;
						RecycleProcessedData(processed, pool, consumed);
					}
				}
				catch (OperationCanceledError)
				{
					// Chunks still queued after cancellation are discarded, and only their count
					// is logged.
					BufferSegment<byte>[] abandoned = _receiveQueue.TakeAll();
					if (_logger.IsEnabled(LogLevel.Debug))
					{
						_logger.Write(LogLevel.Debug, "Sftp.RunProcessingLoopAsync canceled. Abandoned items in queue: {0}. Unprocessed last packet data: {1}", abandoned.Length, data.Count);
					}
				}
				catch (Exception ex)
				{
					_logger.Write(LogLevel.Debug, "Sftp.RunProcessingLoopAsync loop failed: {0}", ex);
					OnLoopFailed(ex);
				}
			}
			finally
			{
				if (request != null)
				{
					request.Dispose();
				}
			}

			try
			{
				_logger.Write(LogLevel.Debug, "Sftp.RunProcessingLoopAsync is ending.");
				await StopAsync(StopReason.ProcessingLoopFinished).ConfigureAwait(false);
				_logger.Write(LogLevel.Debug, "Sftp.RunProcessingLoopAsync finished.");
			}
			catch (Exception ex)
			{
				_logger.Write(LogLevel.Debug, "Sftp.RunProcessingLoopAsync failed when calling Stop: {0}", ex);
				OnLoopFailed(ex);
			}
		}

		/// <summary>
		/// The counter is raised atomically before teardown so other code can see that disposal has
		/// started.
		/// </summary>
		async Task IAsyncSubSystem.DisposeAsync()
		{
			_logger.Write(LogLevel.Debug, "Sftp.IAsyncSubSystem.DisposeAsync called.");
			Interlocked.Increment(ref _disposeCount);
			await DisposeCoreAsync().ConfigureAwait(false);
			GC.SuppressFinalize(this);
			_logger.Write(LogLevel.Debug, "Sftp.IAsyncSubSystem.DisposeAsync finished.");
		}

		/// <summary>
		/// Stops first so both loops are told to end before the queues, throttle, signal and
		/// cancellation source they use are disposed.
		/// </summary>
		private async Task StopAndDisposeResourcesAsync()
		{
			await StopAsync(StopReason.Disposed).ConfigureAwait(false);
			if (_sendThrottle != null)
			{
				_sendThrottle.Dispose();
			}
			_receiveQueue.Dispose();
			_sendQueue.Dispose();
			_requestSignal.Dispose();
			_cancellationSource.Dispose();
		}
	}
}
