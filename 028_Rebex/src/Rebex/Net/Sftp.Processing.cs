/*
 * Turns the queued SSH channel data into individual SFTP requests and writes received file data to
 * disk. The processing loop waits for startup, then takes byte chunks from the queue, joining
 * chunks until a whole length-prefixed packet is present. It hands each packet body to
 * ProcessRequestAsync through one shared SeqReadContext and keeps any leftover bytes for the next
 * pass. An empty chunk, cancellation, an error or a false result from the request handler ends the
 * loop, after which it stops the session back to the connected state. ProcessWriteAsync is one
 * request handler; it positions the handle's stream and keeps the handle's cached position in step
 * with it.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Rebex.Net
{
	internal partial class Sftp
	{
		/// <summary>
		/// Runs a loop that continuously processes incoming SFTP packets.
		/// </summary>
		private async Task RunProcessingLoopAsync(CancellationToken cancellationToken)
		{
			SeqReadContext sequentialReadingContext = null;
			// Holds bytes received but not yet consumed; it may hold the tail of one packet and
			// the start of the next.
			Bufbuf<byte> buffer = Bufbuf<byte>.Empty;
			try
			{
				await this.startup.Task.ConfigureAwait(false);

				HashSet<byte[]> handles = new HashSet<byte[]>();
				sequentialReadingContext = new SeqReadContext();
				sequentialReadingContext.ReadingSize = this.sequentialReadingSize;

				logWriter.Write(LogLevel.Debug, "Sftp.RunProcessingLoopAsync started.");

				// process all queued operations
				while (true)
				{
					if (buffer.IsEmpty)
					{
						// A chunk with no bytes acts as the stop signal for the loop.
						buffer = (await this.queue.DequeueAsync(cancellationToken)).Item;
						this.CheckThrowOngoingException(buffer.Capacity);
						if (buffer.IsEmpty)  // stop packet
							break;
						await this.inputThrottle.WaitAsync().ConfigureAwait(false);
						// The length prefix is four bytes, but the first must be zero, so only the
						// lower three are used.
						if (buffer[0] != 0)
							throw new RebexSshException("Invalid SFTP packet.");
					}

					// SSH packets can contain any number of SFTP packets so we may need to glue them
					// together until we reach at least the first 4 bytes (packet length)
					bool endOfData = false;
					// A chunk can be shorter than the four-byte prefix, so later chunks are
					// appended until the length can be read.
					while (buffer.Capacity < 4)
					{
						Bufbuf<byte> lastPacketData = (await this.queue.DequeueAsync(cancellationToken)).Item;
						this.CheckThrowOngoingException(lastPacketData.Capacity);
						if (lastPacketData.IsEmpty)
						{
							endOfData = true;
							break;
						}
						await this.inputThrottle.WaitAsync().ConfigureAwait(false);
						buffer = buffer.ConcatNewArray(lastPacketData);
					}
					if (endOfData)
						break;

					// extract the packet length from bytes 1 to 3
					int sftpPacketSize = buffer[1] * Sftp.ByteShift16 + buffer[2] * 256 + buffer[3];

					if (sftpPacketSize > Sftp.PacketSizeMax)
						throw new RebexSshException("Oversized SFTP packet (" + sftpPacketSize + " bytes).");
					if (sftpPacketSize < 1)
						throw new RebexSshException("Undersized SFTP packet.");

					// SSH packet can only contain whole SFTP packets so loop until this one's ready
					int totalSize = sftpPacketSize + 4;
					if (totalSize > buffer.Capacity)
					{
						endOfData = false;
						while (totalSize > buffer.Capacity)
						{
							Bufbuf<byte> lastPacketData = (await this.queue.DequeueAsync(cancellationToken)).Item;
							this.CheckThrowOngoingException(lastPacketData.Capacity);
							if (lastPacketData.IsEmpty)
							{
								endOfData = true;
								break;
							}
							await this.inputThrottle.WaitAsync().ConfigureAwait(false);
							buffer = buffer.ConcatNewArray(lastPacketData);
						}
						if (endOfData)
							break;
					}

					// we have a full SFTP packet in our buffer so process it (skip the 4 bytes - the packet length)
					sequentialReadingContext.BufferUnconditionally(buffer.SliceNC(4, sftpPacketSize));
					// The context reads the packet body without the length prefix, and the handler
					// reports whether the loop should go on.
					if (await this.ProcessRequestAsync(sequentialReadingContext).ConfigureAwait(false))
					{
						// Clears the context so it no longer refers to the packet that was just
						// handled.
						sequentialReadingContext.BufferUnconditionally(Bufbuf<byte>.Empty);

						Bufbuf<byte> processedRequest = buffer;
						// Keeps only the bytes after this packet, so the next pass starts at the
						// next packet's length prefix.
						buffer = buffer.SliceFrom(totalSize);
						bool packetProcessed = buffer.IsEmpty;

						Sftp.TrackHandles(processedRequest, handles, packetProcessed);
					}
					else
					{
						this.logWriter.Write(LogLevel.Debug, "ProcessRequestAsync in Sftp.RunProcessingLoopAsync returned false.");
						break;
					}
				}
			}
			catch (OperationCanceledException)
			{
				// Drops the chunks still queued; their count is only logged.
				Bufbuf<byte>[] lastPacketData = this.queue.Abandon();

				if (this.logWriter.IsEnabled(LogLevel.Debug))
					this.logWriter.Write(LogLevel.Debug, "Sftp.RunProcessingLoopAsync canceled. Abandoned items in queue: {0}. Unprocessed last packet data: {1}"
						, lastPacketData.Length, buffer.Capacity);
			}
			catch (Exception x)
			{
				logWriter.Write(LogLevel.Debug, "Sftp.RunProcessingLoopAsync loop failed: {0}", x);
				// Keeps the error so later calls to CheckThrowOngoingException can report it.
				this.SetOngoingException(x);
			}
			finally
			{
				if (sequentialReadingContext != null)
					sequentialReadingContext.Dispose();
			}

			// try to stop and let it fail if it does
			try
			{
				this.logWriter.Write(LogLevel.Debug, "Sftp.RunProcessingLoopAsync is ending.");
				// Runs after every exit from the loop, including cancellation and errors.
				await Stop(SftpState.Connected).ConfigureAwait(false);
				logWriter.Write(LogLevel.Debug, "Sftp.RunProcessingLoopAsync finished.");
			}
			catch (Exception x)
			{
				logWriter.Write(LogLevel.Debug, "Sftp.RunProcessingLoopAsync failed when calling Stop: {0}", x);
				this.SetOngoingException(x);
			}
		}

		/// <summary>
		/// Processes a write request: writes the received data to the file at the requested offset.
		/// </summary>
		private async Task ProcessWriteAsync(SeqReadContext context, int requestId)
		{
			FileHandle fileHandle = await this.GetFileHandleAsync(context, requestId).ConfigureAwait(false);
			if (fileHandle == null)
				return;

			NodeStream stream = fileHandle.Stream;

			long offset = await this.ReadOffsetAsync(context, requestId).ConfigureAwait(false);
			if (offset < 0)
				return;

			int length = context.ReadInt32();
			int position = context.Position;
			// The declared data length must cover exactly the rest of the packet.
			if (length != context.Length - position)
			{
				await this.SendStatusAsync(requestId, SftpStatusCode.BadMessage, "Badly formed packet received.").ConfigureAwait(false);
				return;
			}

			bool written = false;
			try
			{
				if (fileHandle.IsAppend)
				{
					// Append handles ignore the requested offset and always write at the current
					// end of the stream.
					fileHandle.Position = stream.Seek(SeekMode.End, 0L);
				}
				else if (!fileHandle.IsStreaming)
				{
					// Seeks only when the offset differs from the cached position, so back-to-back
					// writes skip the seek; streaming handles never seek.
					if (offset != fileHandle.Position)
						fileHandle.Position = stream.Seek(SeekMode.Begin, offset);
				}

				Bufbuf<byte> data = context.GetBuffer().SliceNC(position, length);
				if (!data.IsEmpty)
				{
					if (data.HasArray)
					{
						await stream.WriteAsync(data.Array, data.Offset, data.Count).ConfigureAwait(false);
						fileHandle.Position += data.Count;
					}
					else
					{
						// Used when the data is split across several segments rather than held in
						// one array.
						await Sftp.WriteSegmentsAsync(data, stream, fileHandle).ConfigureAwait(false);
					}
				}
				written = true;
			}
			finally
			{
				if (!written)
					fileHandle.Position = null;
			}

			await this.SendOkAsync(requestId).ConfigureAwait(false);
		}
	}
}
