/*
 * Runs the server side of an SFTP session on top of a channel. Incoming chunks go into a receive
 * buffer through ProcessAsync, and EndOfFileAsync adds an end-of-data marker to the same buffer.
 * Outgoing packets go through InitiateSend, which may first wait on a send-queue semaphore.
 * CallbackInfo keeps per-request file state and passes flush and failure signals to whichever
 * handle it holds. ProcessHashRequest checks a hash request and replies with range hashes or a
 * failure status. StopAsync and DisposeAsync both stop the channel, and disposal then releases the
 * semaphore, buffer, channel and token sources.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Threading;

using Rebex.Net;
using Rebex.Security.Cryptography;

namespace Rebex.Net.Servers.Sftp
{
	/// <summary>
	/// Implementation of SFTP protocol.
	/// </summary>
	internal partial class Sftp : IAsyncSubSystem, IAsyncDisposable
	{
		/// <summary>
		/// Callback storage.
		/// </summary>
		internal class CallbackInfo
		{
			public readonly int RequestId;

			public readonly string Path;

			public readonly bool Append;
			public readonly bool Text;

			/// <summary>
			/// Starts at 0 only when a file-system handle is supplied, otherwise null.
			/// NotifyFailure and ProcessHashRequest both reset it to null.
			/// </summary>
			public long? NextOffset;

			public readonly ProtocolFileHandle ProtocolFileHandle;
			public readonly FileSystemHandle FileSysHandle;

			/// <summary>
			/// Initializes a new instance of the <see cref="CallbackInfo"/> class.
			/// </summary>
			public CallbackInfo(int requestId, string path, ProtocolFileHandle protocolFile, FileSystemHandle fileSys, bool append, bool text)
			{
				if (path == null) throw new ArgumentNullException("path");
				// At least one handle is required. If both are given, SuperviseTransfer and
				// NotifyFailure use only the file-system handle.
				if (protocolFile == null && fileSys == null) throw new ArgumentException("Missing handle.");

				RequestId = requestId;
				Path = path;
				ProtocolFileHandle = protocolFile;
				FileSysHandle = fileSys;
				if (fileSys != null)
				{
					NextOffset = 0;
				}
				Append = append;
				Text = text;
			}

			/// <summary>
			/// Supervise a transfer in progress for this callback.
			/// </summary>
			public async Task SuperviseTransfer(bool uploadNotDownload)
			{
				if (FileSysHandle != null)
				{
					// The cast requires FileSysHandle to be an SftpFileHandle; any other type
					// throws InvalidCastException here.
					await ((SftpFileHandle) FileSysHandle).Flush(uploadNotDownload).ConfigureAwait(false);
				}
				else
				{
					ProtocolFileHandle.EndOfFile(uploadNotDownload);
				}
			}

			public void NotifyFailure(ProtocolException error)
			{
				if (FileSysHandle != null)
				{
					((SftpFileHandle) FileSysHandle).Failure(error);
				}
				else
				{
					ProtocolFileHandle.Failure(error);
				}
				NextOffset = null;
			}
		}

		public void FatalSocketError(string message, int errorCode, int socketErrorCode)
		{
		}

		private async Task StartNotificationTask(CancellationToken cancellationToken)
		{
			await InitiateNotification(cancellationToken);
		}

		/// <summary>
		/// Sends asynchronously the packet over the server port.
		/// </summary>
		/// <param name="buffer">The packet to send.</param>
		private async ValueTask InitiateSend(SftpPacket buffer)
		{
			// When no semaphore exists, packets go straight to the channel with no limit on queued
			// sends. The wait uses the stop token, so a stop cancels pending waiters; the packet
			// is then dropped and the exception is rethrown to the caller.
			if (sendQueueSemaphore != null)
			{
				try
				{
					this.logger.Log(LogLevel.Debug, "Sftp.InitiateSendAsync will wait for slot in send queue.");

					await this.sendQueueSemaphore.WaitAsync(stopTokenSource.Token).ConfigureAwait(false);

					this.logger.Log(LogLevel.Debug, "Sftp.InitiateSendAsync acquired slot in send queue.");
				}
				catch (OperationCanceledException)
				{
					this.logger.Log(LogLevel.Debug, "Waiting for slot in Sftp.InitiateSendAsync canceled. Data ({0} bytes) not sent.", (object)buffer.Count);
					throw;
				}
				catch (Exception ex)
				{
					this.logger.Log(LogLevel.Error, "Waiting for slot in Sftp.InitiateSendAsync failed with exception: {0}. Data ({1} bytes) not sent.", ex, (object)buffer.Count);
					throw;
				}
			}

			await this.channel.SendAsync(buffer).ConfigureAwait(false);
		}

		/// <summary>
		/// Computes hashes of the requested file range and sends them as a reply.
		/// </summary>
		private async ValueTask ProcessHashRequest(SftpPacket request, int requestId, CallbackInfo callback, FileSystemHandle handle)
		{
			string algorithms = request.ReadString();

			// A negative result ends processing here, and this method sends no further status for
			// the request.
			long offset = await ReadOffset(request, requestId).ConfigureAwait(false);
			if (offset < 0)
			{
				return;
			}

			long length = request.ReadInt64();
			if (length < 0)
			{
				await SendStatus(requestId, StatusCode.Failure, InvalidLengthMessage).ConfigureAwait(false);
				return;
			}

			uint blockSize = request.ReadUInt32();
			// A block size of 0 is accepted and passed to ComputeHashes, while 1 to 255 is
			// rejected. For example, 255 fails and 256 passes.
			if (blockSize > 0 && blockSize < 256)
			{
				await SendStatus(requestId, StatusCode.Failure, "Block size must be at least 256 bytes.").ConfigureAwait(false);
				return;
			}

			if (callback != null)
			{
				if (callback.Append)
				{
					await SendStatus(requestId, StatusCode.Failure, "Hashing not supported for append mode files.").ConfigureAwait(false);
					return;
				}

				if (callback.Text)
				{
					await SendStatus(requestId, StatusCode.Failure, "Hashing not supported for text mode files.").ConfigureAwait(false);
					return;
				}
			}

			string algorithmName = null;
			Func<IHashTransform> createHash = null;
			// The first name in the client's comma-separated list that HashHelper recognizes wins,
			// so the client's order sets the preference. For "a,b,c" where only b and c are known,
			// b is chosen.
			foreach (string name in algorithms.Split(HashAlgSeparator))
			{
				createHash = HashHelper.GetHashFactory(name);
				if (createHash != null)
				{
					algorithmName = name;
					break;
				}
			}

			if (createHash == null)
			{
				await SendStatus(requestId, StatusCode.Failure, "No common hashing algorithms.").ConfigureAwait(false);
				return;
			}

			byte[] hashes;
			IHashTransform hash = createHash();
			try
			{
				if (callback != null)
				{
					// Seeking and hashing move the handle's position, so any tracked next offset
					// is cleared before they run.
					callback.NextOffset = null;
				}

				if (handle.Seek(FileSeekOrigin.Begin, offset) != offset)
				{
					await SendStatus(requestId, StatusCode.Failure, "Unable to seek to offset.").ConfigureAwait(false);
					return;
				}

				hashes = await HashHelper.ComputeHashes(handle, hash, length, blockSize).ConfigureAwait(false);
			}
			finally
			{
				// The hash is disposed even when the seek fails or ComputeHashes throws.
				hash.Dispose();
			}

			// An empty hash array is reported as end-of-file instead of sending an empty reply.
			if (hashes.Length == 0)
			{
				await SendStatus(requestId, StatusCode.Failure, "End-of-file reached while computing hashes.").ConfigureAwait(false);
				return;
			}

			CheckFileReply reply = new CheckFileReply(algorithmName, hashes);
			await SendReply(requestId, reply).ConfigureAwait(false);
		}

		/// <summary>
		/// Processes incoming data.
		/// </summary>
		/// <param name="data">Incoming data.</param>
		public ValueTask ProcessAsync(DataChunk<byte> data)
		{
			if (data.IsEmpty)
			{
				this.logger.Log(LogLevel.Debug, "Sftp.ProcessAsync received empty data. Data ignored.");
				return ValueTask.CompletedTask;
			}

			// Once a stop has been requested, new data is dropped without being buffered.
			if (receiveCancellationSource.IsCancellationRequested)
			{
				this.logger.Log(LogLevel.Debug, "Sftp Stop requested. Data in Process method ignored.");
				return ValueTask.CompletedTask;
			}

			// The counter is reduced by the chunk size before the enqueue, and it stays reduced
			// even if the enqueue throws.
			AddReceiveBufferLength(-data.Count);

			Exception error = null;
			try
			{
				receiveBuffer.Enqueue(data);
			}
			catch (Exception ex)
			{
				error = ex;

				LogWarn("An error occurred while running Sftp.ProcessAsync method: {0}", ex);
			}

			if (error != null)
			{
				// The channel is stopped with ProcessingError first. The continuation then
				// rethrows the original enqueue error, so the returned ValueTask faults only after
				// the stop task finishes, whatever its outcome.
				return new ValueTask(task: StopChannel(StopReason.ProcessingError).AsTask().ContinueWith(t => ThreadingEx.ThrowOnError(error)));
			}

			return ValueTask.CompletedTask;
		}

		/// <summary>
		/// Returns the arrays of the data to the buffer pool.
		/// </summary>
		/// <param name="data">The data whose arrays are released.</param>
		/// <param name="arrays">A set used to collect the arrays.</param>
		/// <param name="includeLast">Whether the last array is released as well.</param>
		private static void ReleaseBuffers(DataChunk<byte> data, HashSet<byte[]> arrays, bool includeLast)
		{
			// The set is reusable scratch space and is cleared both on entry and on exit.
			arrays.Clear();
			// Nothing is returned for empty data. For single-segment data with includeLast false
			// nothing is returned either, because its only array is also the last one.
			if (data.IsEmpty || !includeLast && data.IsSingleSegment)
			{
				return;
			}

			if (data.IsSingleSegment)
			{
				BufferPool.Shared.Return(data.Array);
				return;
			}

			// A set is used so that an array backing several segments is returned to the pool only
			// once. For segments over arrays A, B, B the set is {A, B} with last B, and with
			// includeLast false only A is returned.
			byte[] last = CollectArrays(data, arrays);
			if (!includeLast)
			{
				arrays.Remove(last);
			}

			foreach (byte[] array in arrays)
			{
				BufferPool.Shared.Return(array);
			}
			arrays.Clear();
		}

		/// <summary>
		/// Collects the non-empty arrays of the data and returns the last array.
		/// </summary>
		private static byte[] CollectArrays(DataChunk<byte> data, HashSet<byte[]> arrays)
		{
			byte[] last = null;
			foreach (DataChunk<byte> segment in data.Segments)
			{
				// Composite segments are walked recursively, so the result is the last leaf array
				// in depth-first order. An empty leaf can become the last array without being
				// added to the set, and then removing it changes nothing.
				if (segment.IsComposite)
				{
					last = CollectArrays(segment, arrays);
				}
				else
				{
					if (!segment.IsEmpty)
					{
						arrays.Add(segment.Array);
					}
					last = segment.Array;
				}
			}
			return last;
		}

		private void AddReceiveBufferLength(int delta)
		{
			// The add is atomic, so concurrent callers do not lose updates to the counter.
			Interlocked.Add(ref receiveBufferLength, delta);
		}

		private class FormatException : Exception
		{
			public FormatException(string message) : base(message)
			{
			}
		}

		private static readonly char[] HashAlgSeparator = new[] {',',};

		/// <summary>
		/// CreateSharedBytes runs at most once, even when several threads ask for the value at the
		/// same time.
		/// </summary>
		private static readonly Lazy<byte[]> SharedBytes = new Lazy<byte[]>(CreateSharedBytes, System.Threading.LazyThreadSafetyMode.ExecutionAndPublication);

		/// <summary>
		/// Stops the subsystem.
		/// </summary>
		public Task StopAsync()
		{
			this.logger.Log(LogLevel.Debug, "Sftp.IAsyncSubSystem.StopAsync called.");

			return StopChannel(StopReason.Stop).AsTask();
		}

		/// <summary>
		/// Call when the EndOfFile notification arrives.
		/// </summary>
		public Task EndOfFileAsync()
		{
			this.logger.Log(LogLevel.Debug, "Sftp.IAsyncSubSystem.EndOfFileAsync called.");

			// An end-of-file notification that arrives before initialization completes is logged,
			// but it is still enqueued below.
			if (!initCompletion.Task.IsCompleted)
			{
				this.logger.Log(LogLevel.Error, "Ssh Channel EOF received in invalid state. EOF ignored.");
			}

			// The end-of-data marker lets whatever drains the receive buffer see the end of input.
			receiveBuffer.Enqueue(DataChunk<byte>.EndOfData);

			return Task.CompletedTask;
		}

		/// <summary>
		/// Releases all resources used by this instance.
		/// </summary>
		public async ValueTask DisposeAsync()
		{
			this.logger.Log(LogLevel.Debug, "Sftp.IAsyncSubSystem.DisposeAsync called.");

			// The field is incremented rather than set, so CheckDisposed tests for a value greater
			// than zero.
			Interlocked.Increment(ref this.disposed);
			await DisposeAsyncCore().ConfigureAwait(false);

			GC.SuppressFinalize(this);
			this.logger.Log(LogLevel.Debug, "Sftp.IAsyncSubSystem.DisposeAsync finished.");
		}

		/// <summary>
		/// Releases all resources used by this instance. Derived classes should override this method but
		/// return base.DisposeAsyncCore() result from its overriden version.
		/// </summary>
		protected virtual async ValueTask DisposeAsyncCore()
		{
			// The channel is stopped before the semaphore, buffer and token sources it may still
			// use are disposed.
			await StopChannel(StopReason.Dispose).ConfigureAwait(false);

			if (sendQueueSemaphore != null)
			{
				sendQueueSemaphore.Dispose();
			}
			receiveBuffer.Dispose();
			channel.Dispose();
			packetCancellationSource.Dispose();
			stopTokenSource.Dispose();
		}

		/// <summary>
		/// Throws exception if protocol is disposed.
		/// </summary>
		[Conditional("DEBUG")]
		protected void CheckDisposed()
		{
			// Because of the Conditional attribute, calls to this method are removed in non-DEBUG
			// builds, so no disposed check happens there.
			if (this.disposed > 0)
				throw new ObjectDisposedException("Sftp");
		}

		private Task PacketCancellationDispatcher()
		{
			// Ties the notification task to the packet cancellation token, so cancelling that
			// source ends it.
			return StartNotificationTask(packetCancellationSource.Token);
		}

		private Task ExceptionDispatcher()
		{
			// Ties the stop task to the stop token, which is the same token that send-queue waits
			// observe.
			return StartStopTask(stopTokenSource.Token);
		}
	}
}
