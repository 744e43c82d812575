using System;
using System.Threading.Tasks;
using System.Buffers;
using System.IO.Pipes;
using Microsoft.Win32.SafeHandles;

namespace przdo;

/// <summary>
/// Reader of outputs from child process.
/// </summary>
public class xajua : IDisposable
{
	private readonly xpxny plugin;
	private readonly PipeStream stream;
	private readonly Task readTask;
	private readonly bool ownsPipe;

	private xajua(PipeStream stream, xpxny plugin, bool ownsPipe)
	{
		this.stream = stream ?? throw new ArgumentNullException(nameof(stream));
		this.plugin = plugin ?? throw new ArgumentNullException(nameof(plugin));
		this.ownsPipe = ownsPipe;
		// The read loop starts at construction, so the plugin may receive data before the factory
		// method returns.
		this.readTask = this.ReadLoopAsync();
	}

	/// <summary>
	/// Initializes a new instance of the <see cref="xajua"/> class with specified providers.
	/// </summary>
	/// <param name="outputStream">The output stream from the process.</param>
	/// <param name="plugin">The plugin processing the redirected streams.</param>
	public static xajua edqyu(PipeStream outputStream, xpxny plugin)
	{
		return new xajua(outputStream, plugin, true);
	}

	/// <summary>
	/// Initializes a new instance of the <see cref="xajua"/> class with specified providers.
	/// </summary>
	/// <param name="pipeHandle">The output stream (pipe handle) from the process.</param>
	/// <param name="plugin">The plugin processing the redirected stream.</param>
	/// <param name="ownsHandle">The flag whether the pipe handle is owned by this wrapper.</param>
	public static xajua lmgvj(SafePipeHandle pipeHandle, xpxny plugin, bool ownsHandle)
	{
		if (pipeHandle is null)
		{
			throw new ArgumentNullException(nameof(pipeHandle));
		}

		// Only owned handles are accepted, because the created stream takes over the handle and
		// closes it.
		if (!ownsHandle)
		{
			throw new NotSupportedException("We cannot convert non-owned SafePipeHandles to Streams.");
		}

		PipeStream outputStream = new AnonymousPipeClientStream(PipeDirection.In, pipeHandle);

		return new xajua(outputStream, plugin, true);
	}

	private async Task ReadLoopAsync()
	{
		byte[] buffer = ArrayPool<byte>.Shared.Rent(1024);
		try
		{
			int num;
			// A zero-byte read means the writer closed its end; the loop also stops once the
			// stream can no longer be read.
			while (this.stream.CanRead && (num = await this.stream.ReadAsync(buffer, 0, buffer.Length)) != 0)
			{
				this.plugin.kmhyu(buffer, 0, num);
			}

			// Runs only after a normal end of stream; if a read throws, the plugin is not told and
			// the fault stays on the task.
			this.plugin.zubef();
		}
		finally
		{
			// The rented buffer may be larger than 1024 bytes, and the whole rented length is used
			// for each read.
			ArrayPool<byte>.Shared.Return(buffer);
		}
	}

	/// <inheritdoc />
	public void Dispose()
	{
		_ = sfuxy.acndk(this.readTask, 100, nameof(this.readTask), this, nameof(xajua));
		// Waits with no timeout after the 100 ms check, so Dispose blocks until the writer side
		// closes.
		this.readTask.Wait();
		// The handle is taken before the stream is disposed so it can still be closed afterwards
		// when owned.
		SafePipeHandle safePipeHandle = this.stream.SafePipeHandle;
		this.stream.Dispose();
		if (this.ownsPipe)
		{
			safePipeHandle.Close();
			safePipeHandle.Dispose();
		}
	}
}
