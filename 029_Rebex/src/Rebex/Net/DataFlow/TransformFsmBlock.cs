/*
 * Creates the real data-flow channel only when one of its members is first used, then forwards
 * each call and property read to that one instance. A thread-safe Lazy ensures that concurrent
 * first callers share a single channel. Several members cast the instance to another interface, so
 * the created channel must implement those as well, or the call throws InvalidCastException.
 */
namespace Rebex.Net.Dataflow;

internal class TransformFsmBlock : IDataFlowChannel, IBlockDraterior, ITarget, IDataflowCallback, IDisposable, IAsyncDisposable, ITargetBlock, ISource
{
	private readonly Lazy<IDataFlowChannel> lazyRealDataflowChannelCreator;

	public TransformFsmBlock(Func<IDataFlowChannel> realDataflowChannelCreator)
	{
		if (realDataflowChannelCreator == null)
			throw new ArgumentNullException(nameof(realDataflowChannelCreator));
		// ExecutionAndPublication lets only one thread run the factory. If the factory throws,
		// Lazy caches that exception and rethrows it on every later access.
		lazyRealDataflowChannelCreator = new Lazy<IDataFlowChannel>(realDataflowChannelCreator, LazyThreadSafetyMode.ExecutionAndPublication);
	}

	/// <summary>
	/// Reading Value here creates the channel if it was never used, so disposing an untouched block
	/// still runs the factory.
	/// </summary>
	public void Dispose()
	{
		((IDisposable)lazyRealDataflowChannelCreator.Value).Dispose();
	}

	public ValueTask DisposeAsync() => ((IAsyncDisposable)lazyRealDataflowChannelCreator.Value).DisposeAsync();

	/// <summary>
	/// This cast fails at call time if the created channel lacks ITargetBlock. The ITarget and
	/// ISource forwards below behave the same way.
	/// </summary>
	public Task<int> PostAsync(ArraySegment<byte> data) => ((ITargetBlock)lazyRealDataflowChannelCreator.Value).PostAsync(data);

	public Task<int> WriteAsync(ArraySegment<byte> data) => ((ITarget)lazyRealDataflowChannelCreator.Value).WriteAsync(data);

	public Task FlushAsync() => ((ITarget)lazyRealDataflowChannelCreator.Value).FlushAsync();

	public Task<int> ReadAsync(ReadBuffer userBuffer) => ((ISource)lazyRealDataflowChannelCreator.Value).ReadAsync(userBuffer);

	public Task<int> ReadAsync(ReadBuffer userBuffer, TimeSpan receiveTimeout) => ((ISource)lazyRealDataflowChannelCreator.Value).ReadAsync(userBuffer, receiveTimeout);

	public Task AcceptAsync(IOutputMessage message)
	{
		return lazyRealDataflowChannelCreator.Value.AcceptAsync(message);
	}

	public Task ForestallTransmissionAsync(HandshakeMessage message)
	{
		return lazyRealDataflowChannelCreator.Value.ForestallTransmissionAsync(message);
	}

	public Task FaultAsync(FaultInfo fault)
	{
		return lazyRealDataflowChannelCreator.Value.FaultAsync(fault);
	}

	public Task<int> ReadAsync(DataBuffer userBuffer, Optional<AsyncIOTasks> readIOTasks, Optional<AsyncIOTasks> writeIOTasks)
	{
		return lazyRealDataflowChannelCreator.Value.ReadAsync(userBuffer, readIOTasks, writeIOTasks);
	}

	public Task<int> WriteAsync(DataBuffer userBuffer, Optional<AsyncIOTasks> readIOTasks, Optional<AsyncIOTasks> writeIOTasks, bool processImmediately)
	{
		return lazyRealDataflowChannelCreator.Value.WriteAsync(userBuffer, readIOTasks, writeIOTasks, processImmediately);
	}

	public Task<AbortStateInfo> GetAbortStateAsync()
	{
		return lazyRealDataflowChannelCreator.Value.GetAbortStateAsync();
	}

	/// <summary>
	/// Even reading this property forces the channel to be created.
	/// </summary>
	public Optional<IMessageTarget<Result<IBlockMessage>>> BottomBlock => lazyRealDataflowChannelCreator.Value.BottomBlock;

	public Task AbortAsync(Optional<AsyncIOTasks> ioTasks)
	{
		return lazyRealDataflowChannelCreator.Value.AbortAsync(ioTasks);
	}
}
