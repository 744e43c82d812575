using System;

namespace Rebex.Net
{
	/// <summary>
	/// Implements a proxy channel that passes all reads and writes to the inner channel,
	/// except for close, flush and cleanup operations, which could be optionally suppressed.
	/// </summary>
	internal class PartialShutdownCloseChannel : IProtocolChannel, IAsyncWriteChannel, IAsyncChannel, IDisposable, IClosableChannel, IAsyncReadChannel
	{
		private readonly IProtocolChannel innerChannel;
		/// <summary>
		/// Read on every call, so flipping the switch changes later Close, Flush and Dispose calls.
		/// </summary>
		private readonly CleanupSuppressionSwitch suppressCleanupSwitch;

		public PartialShutdownCloseChannel(IProtocolChannel innerChannel, CleanupSuppressionSwitch suppressCleanupSwitch)
		{
			if (innerChannel == null)
				throw new ArgumentNullException(nameof(innerChannel));
			if (suppressCleanupSwitch == null)
				throw new ArgumentNullException(nameof(suppressCleanupSwitch));

			this.innerChannel = innerChannel;
			this.suppressCleanupSwitch = suppressCleanupSwitch;
		}

		/// <summary>
		/// Cleans up all resources associated with the object.
		/// </summary>
		public void Dispose()
		{
			// if cleanup is suppressed - do nothing
			if (this.suppressCleanupSwitch.IsSuppressed == true)
			{
				// Skips the inner Dispose entirely; whoever clears the switch or holds the inner
				// channel must clean it up.
				return;
			}

			// inner channel cleanup
			this.innerChannel.Dispose();
		}


		/// <summary>
		/// Closes the channel.
		/// </summary>
		public AsyncCompletion Close()
		{
			// if partial shutdown is suppressed - do nothing
			if (this.suppressCleanupSwitch.IsSuppressed == true)
			{
				// Reports success without touching the inner channel, so callers finish their
				// close path while the shared connection stays open.
				return CompletedOperations.Closed;
			}

			// if partial shutdown is not suppressed - pass it to inner channel
			return this.innerChannel.Close();
		}


		/// <summary>
		/// Reads a sequence of bytes from the channel.
		/// </summary>
		public AsyncCompletion<System.Int32> Read(System.ArraySegment<Byte> buffer)
		{
			// Reads and writes ignore the switch and always go straight through.
			return this.innerChannel.Read(buffer);
		}


		/// <summary>
		/// Writes a sequence of bytes to the channel.
		/// </summary>
		public AsyncCompletion<System.Int32> Write(System.ArraySegment<Byte> buffer)
		{
			return this.innerChannel.Write(buffer);
		}

 
		/// <summary>
		/// Asynchronously clears all buffers for this channel and causes any buffered data to be written to the underlying stream.
		/// </summary>
		/// <returns>Returns an instance of the <see cref="AsyncCompletion"/> object.</returns>
		public AsyncCompletion Flush()
		{
			// if cleanup is suppressed - do nothing
			if (this.suppressCleanupSwitch.IsSuppressed == true)
			{
				return CompletedOperations.Flushed;
			}

			// Only flushes when the switch is clear at this moment; a buffered write is then
			// handed to the inner channel's own flush.
			return this.innerChannel.Flush();
		}


	}
}
