/*
 * Defers building the wrapped channel until it is first needed: the factory runs once, on the
 * first read of the Lazy value, which ReceiveAsync, SendAsync, EnsureChannelCreated, RealChannel
 * and GetInterface all trigger. Dispose, DisposeAsync and ShutdownAsync return at once when
 * nothing was created, so an unused proxy never builds a channel just to release it.
 */
using System;
using System.Threading.Tasks;
using Rebex.Tasks;
using Rebex.Utils;

namespace Rebex.Net.Channels
{
	internal class LazyChannelProxy : IChannel, IExtensionInterface
	{
		#region Constructors

		public LazyChannelProxy(Func<IChannel> createChannelFunc)
			: this(createChannelFunc, LazyChannelProxyBehavior.Default)
		{
		}

		public LazyChannelProxy(Func<IChannel> createChannelFunc, LazyChannelProxyBehavior behavior)
		{
			if (createChannelFunc == null)
				throw new ArgumentNullException("createChannelFunc");

			_lazyChannel = new Lazy<IChannel>(createChannelFunc);
			_behavior = behavior;
		}

		#endregion

		/// <summary>Gets a value whether channel was already created during this sessions lifetime.</summary>
		public Boolean IsChannelCreated
		{
			get { return _lazyChannel.IsValueCreated; }
		}

		#region IChannel Members

		/// <summary>
		/// Release unmanaged and - optionally - managed resources
		/// </summary>
		public void Dispose()
		{
			// With CallDisposeAlwaysOnSubject set, reading Value below runs the factory even if
			// the channel was never used, so the new channel is created only to be disposed.
			if (!_lazyChannel.IsValueCreated && !mustCallDisposeOnSubject())
				return;

			_lazyChannel.Value.Dispose();
		}

		/// <summary>
		/// Release unmanaged and - optionally - managed resources
		/// </summary>
		public Task DisposeAsync()
		{
			if (!_lazyChannel.IsValueCreated && !mustCallDisposeOnSubject())
				return TaskTools.CompletedTask;

			return _lazyChannel.Value.DisposeAsync();
		}

		public Task<Int32> ReceiveAsync(ArraySegment<Byte> data)
		{
			return _lazyChannel.Value.ReceiveAsync(data);
		}

		public Task<Int32> SendAsync(ArraySegment<Byte> data)
		{
			return _lazyChannel.Value.SendAsync(data);
		}

		public Task ShutdownAsync()
		{
			// Shutdown ignores the behavior flags and never forces creation.
			if (!_lazyChannel.IsValueCreated)
				return TaskTools.CompletedTask;

			return _lazyChannel.Value.ShutdownAsync();
		}

		public void EnsureChannelCreated()
		{
			// Reading Value runs the factory now; the discard exists only to force creation.
			var _ = _lazyChannel.Value;
		}

		public IChannel RealChannel
		{
			get { return _lazyChannel.Value; }
		}

		#endregion


		private Boolean mustCallDisposeOnSubject()
		{
			// Tested bitwise because the behavior is a Flags enum.
			return (_behavior & LazyChannelProxyBehavior.CallDisposeAlwaysOnSubject) != 0;
		}

		public TInterface GetInterface<TInterface>() where TInterface : class
		{
			// This forces creation; the channel's own extension lookup wins, and a plain cast of
			// the channel is the fallback.
			var extension = RealChannel as IExtensionInterface;
			if (extension != null)
			{
				var result = extension.GetInterface<TInterface>();
				if (result != null)
					return result;
			}

			return RealChannel as TInterface;
		}

		private readonly LazyChannelProxyBehavior _behavior;
		private readonly Lazy<IChannel> _lazyChannel;
	}
}
