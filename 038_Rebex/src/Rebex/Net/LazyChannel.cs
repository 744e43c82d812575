/*
 * Defers building the wrapped channel from the constructor's factory until a receive, send,
 * EnsureCreated, InnerChannel or GetService first needs it. Dispose and DisposeAsync create it
 * only when the CreateOnDispose flag is set, and ShutdownAsync never creates it.
 */
using System;

namespace Rebex.Net
{
	class LazyChannel : IChannel, ISendChannel, IAsyncCloseable, IDisposable, IShutdownable, IReceiveChannel, IChannelServiceProvider
	{
		private readonly LazyChannelOptions options;
		/// <summary>
		/// Created on the first read of Value. IsValueCreated reports whether that has happened
		/// yet.
		/// </summary>
		private readonly LazyValue<IChannel> channel;

		public LazyChannel(Factory<IChannel> createChannelFunc) : this(createChannelFunc, LazyChannelOptions.Default)
		{
		}

		public LazyChannel(Factory<IChannel> createChannelFunc, LazyChannelOptions options)
		{
			if (createChannelFunc == null)
				throw new ArgumentNullException(nameof(createChannelFunc));

			channel = new LazyValue<IChannel>(createChannelFunc);
			this.options = options;
		}

		public bool IsCreated
		{
			get { return channel.IsValueCreated; }
		}

		public void Dispose()
		{
			// Without CreateOnDispose, disposing an uncreated channel does nothing. With the flag
			// set, Value creates the channel just so it can be disposed.
			if (!channel.IsValueCreated && !CreatesOnDispose())
				return;

			channel.Value.Dispose();
		}

		public Task DisposeAsync()
		{
			if (!channel.IsValueCreated && !CreatesOnDispose())
				return TaskResults.Completed;

			return channel.Value.DisposeAsync();
		}

		public Task<int> ReceiveAsync(ArraySegment<byte> buffer)
		{
			return channel.Value.ReceiveAsync(buffer);
		}

		public Task<int> SendAsync(ArraySegment<byte> buffer)
		{
			return channel.Value.SendAsync(buffer);
		}

		public Task ShutdownAsync()
		{
			// A channel that was never created has nothing to shut down, so this path avoids
			// creating it.
			if (!channel.IsValueCreated)
				return TaskResults.Empty;

			return channel.Value.ShutdownAsync();
		}

		public void EnsureCreated()
		{
			_ = channel.Value;
		}

		public IChannel InnerChannel
		{
			get { return channel.Value; }
		}

		private bool CreatesOnDispose()
		{
			// The options are bit flags, so other flags set alongside CreateOnDispose do not
			// affect this test.
			return (options & LazyChannelOptions.CreateOnDispose) != 0;
		}

		/// <summary>
		/// Reading InnerChannel creates the channel. The inner provider is asked first, and the
		/// inner channel itself is cast only as a fallback.
		/// </summary>
		public TInterface GetService<TInterface>() where TInterface : class
		{
			var hasService = InnerChannel as IChannelServiceProvider;
			if (hasService != null)
			{
				var @interface = hasService.GetService<TInterface>();
				if (@interface != null)
				{
					return @interface;
				}
			}

			return InnerChannel as TInterface;
		}
	}
}
