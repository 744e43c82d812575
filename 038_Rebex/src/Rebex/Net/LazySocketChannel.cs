/*
 * A channel that puts off building its inner channel until something needs it. The factory is kept
 * in a Lazy<IChannel>, so the first access to the value runs it, and every later access gets the
 * same instance. Sending, receiving, EnsureCreated, InnerChannel and GetInterface always force
 * creation. Dispose and CloseAsync force it only when LazyChannelOptions.CreateOnClose is set;
 * otherwise they do nothing on a channel that was never built. ShutdownAsync never forces
 * creation.
 */
using System;
using System.Threading.Tasks;

namespace Rebex.Net
{
	internal class LazySocketChannel : IChannel, IOutputChannel, IInputChannel, IChannelBase, IDisposable, ICloseableChannel, IInterfaceProvider
	{
		private readonly LazyChannelOptions _options;
		private readonly Lazy<IChannel> _channel;

		public LazySocketChannel(Func<IChannel> createChannelFunc)
			: this(createChannelFunc, LazyChannelOptions.None)
		{
		}

		public LazySocketChannel(Func<IChannel> createChannelFunc, LazyChannelOptions options)
		{
			if (createChannelFunc == null)
				throw new ArgumentNullException("createChannelFunc");

			_channel = new Lazy<IChannel>(createChannelFunc);
			_options = options;
		}

		public bool IsCreated
		{
			get { return _channel.IsValueCreated; }
		}

		public void Dispose()
		{
			// Without CreateOnClose, disposing a never-created channel returns early and never
			// runs the factory. With the flag set, reading Value here builds the channel just to
			// dispose it.
			if (!_channel.IsValueCreated && !ShouldCreateOnClose())
				return;

			_channel.Value.Dispose();
		}

		public Task CloseAsync()
		{
			if (!_channel.IsValueCreated && !ShouldCreateOnClose())
				return TaskConstants.CloseCompleted;

			return ((ICloseableChannel)_channel.Value).CloseAsync();
		}

		public Task<int> ReceiveAsync(ArraySegment<byte> buffer)
		{
			return ((IInputChannel)_channel.Value).ReceiveAsync(buffer);
		}

		public Task<int> SendAsync(ArraySegment<byte> data)
		{
			return ((IOutputChannel)_channel.Value).SendAsync(data);
		}

		public Task ShutdownAsync()
		{
			// No flag is checked here, so shutting down a never-created channel always completes
			// at once without running the factory.
			if (!_channel.IsValueCreated)
				return TaskConstants.ShutdownCompleted;

			return ((IOutputChannel)_channel.Value).ShutdownAsync();
		}

		public void EnsureCreated()
		{
			_ = _channel.Value;
		}

		public IChannel InnerChannel
		{
			get { return _channel.Value; }
		}

		private bool ShouldCreateOnClose()
		{
			return (_options & LazyChannelOptions.CreateOnClose) != 0;
		}

		/// <summary>
		/// The inner channel's provider is asked first. If it returns null, the inner channel is
		/// cast directly, and this wrapper itself is never returned.
		/// </summary>
		public TInterface GetInterface<TInterface>() where TInterface : class
		{
			IInterfaceProvider provider = InnerChannel as IInterfaceProvider;
			if (provider != null)
			{
				TInterface result = provider.GetInterface<TInterface>();
				if (result != null)
					return result;
			}

			return InnerChannel as TInterface;
		}
	}
}
