/*
 * Reports how many bytes can be read right now by finding the data source behind a channel or
 * socket and holding it in a provider with a primary and a secondary slot. The static factories
 * check what kind of object they get. They then choose a SocketExtAvailableProvider, a
 * NetSocketAvailableProvider, the object itself or the zero provider, and pass the result through
 * the shared, replaceable Decorator. GetAvailableAsync asks the primary slot, falls back to the
 * secondary slot, and uses zero when both are null.
 */
using System;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace NetworkingInternals
{
	internal class DefaultAvailableProvider : IAvailableDataProvider
	{
		/// <summary>
		/// Reads the count from an ISocketExt when asked, so it always reflects the socket's state
		/// at call time.
		/// </summary>
		private class SocketExtAvailableProvider : IAvailableDataProvider
		{
			private const string ProviderName = "SocketExtAvailableProvider";

			private readonly ISocketExt socketExt;

			public SocketExtAvailableProvider(ISocketExt socketExt)
			{
				if (socketExt == null)
				{
					throw new ArgumentNullException("socketExt");
				}
				this.socketExt = socketExt;
			}

			public Task<int> GetAvailableAsync()
			{
				// Available is read before the task is built, so any exception it throws comes out
				// of this call directly rather than through the returned task.
				return TaskHelper.FromResult(socketExt.Available);
			}

			public string Name
			{
				get
				{
					return "SocketExtAvailableProvider";
				}
			}

			public static IAvailableDataProvider Create(ISocketExt socketExt)
			{
				return new SocketExtAvailableProvider(socketExt);
			}
		}

		/// <summary>
		/// Reads the count from a plain System.Net.Sockets.Socket, whose Available property gives
		/// the number of bytes already received and waiting to be read.
		/// </summary>
		private class NetSocketAvailableProvider : IAvailableDataProvider
		{
			private const string ProviderName = "NetSocketAvailableProvider";

			private readonly Socket socket;

			public NetSocketAvailableProvider(Socket socket)
			{
				if (socket == null)
				{
					throw new ArgumentNullException("_socket");
				}
				this.socket = socket;
			}

			public Task<int> GetAvailableAsync()
			{
				return TaskHelper.FromResult(socket.Available);
			}

			public string Name
			{
				get
				{
					return "NetSocketAvailableProvider";
				}
			}

			public static IAvailableDataProvider Create(Socket socket)
			{
				return new NetSocketAvailableProvider(socket);
			}
		}

		/// <summary>
		/// The decorator is static, so it is shared by every factory call in the process; it starts
		/// as the identity function.
		/// </summary>
		private static Func<DefaultAvailableProvider, DefaultAvailableProvider> decorator = (DefaultAvailableProvider provider) => provider;

		private IAvailableDataProvider primaryProvider;

		private IAvailableDataProvider secondaryProvider;

		private string descriptionFormat = "DefaultAvailableProvider: Primary provider- {{0}} : Secondary provider: {{1}}";

		public static Func<DefaultAvailableProvider, DefaultAvailableProvider> Decorator
		{
			get
			{
				return decorator;
			}
			set
			{
				// Assigning null restores the identity function, so the factories can call
				// Decorator without checking it for null.
				decorator = value ?? ((Func<DefaultAvailableProvider, DefaultAvailableProvider>)((DefaultAvailableProvider provider) => provider));
			}
		}

		public virtual IAvailableDataProvider PrimaryProvider
		{
			get
			{
				return primaryProvider;
			}
			set
			{
				primaryProvider = value;
			}
		}

		public virtual IAvailableDataProvider SecondaryProvider
		{
			get
			{
				return secondaryProvider;
			}
			set
			{
				secondaryProvider = value;
			}
		}

		/// <summary>
		/// Both slots start as the zero provider, so an instance made this way reports 0 until a
		/// slot is replaced.
		/// </summary>
		public DefaultAvailableProvider()
		{
			primaryProvider = ZeroAvailableProvider.Instance;
			secondaryProvider = ZeroAvailableProvider.Instance;
		}

		/// <summary>
		/// The same provider goes into both slots; the secondary slot only matters after the
		/// primary slot is later set to null.
		/// </summary>
		public DefaultAvailableProvider(IAvailableDataProvider initialProvider)
		{
			if (initialProvider == null)
			{
				throw new ArgumentNullException("initialProvider");
			}
			primaryProvider = initialProvider;
			secondaryProvider = initialProvider;
		}

		public virtual Task<int> GetAvailableAsync()
		{
			// The setters accept null, so the chain ends in the zero provider. With primary null
			// and secondary null the result is 0, and with primary null and secondary set the
			// secondary answers.
			return (PrimaryProvider ?? SecondaryProvider ?? ZeroAvailableProvider.Instance).GetAvailableAsync();
		}

		public string Name
		{
			get
			{
				return StringHelper.Format(descriptionFormat, PrimaryProvider, SecondaryProvider);
			}
		}

		public static DefaultAvailableProvider FromChannel(IChannel channel)
		{
			if (channel == null)
			{
				throw new ArgumentNullException("channel");
			}
			// A null result is not possible here, because GetChannelProvider ends with the zero
			// provider.
			IAvailableDataProvider provider = GetChannelProvider(channel);
			return Decorator(new DefaultAvailableProvider(provider));
		}

		public static DefaultAvailableProvider FromSocket(ISocket socket)
		{
			if (socket == null)
			{
				throw new ArgumentNullException("socket");
			}
			// ISocketExt is checked before ISocketWrapper, so a socket implementing both reports
			// its own Available rather than that of a wrapped socket.
			if (socket is ISocketExt)
			{
				return Decorator(new DefaultAvailableProvider(SocketExtAvailableProvider.Create((ISocketExt)socket)));
			}
			if (socket is ISocketWrapper)
			{
				IAvailableDataProvider provider = GetSocketProvider((ISocketWrapper)socket);
				return Decorator(new DefaultAvailableProvider(provider));
			}
			// Any other ISocket still gets a working provider that reports 0 instead of causing an
			// error.
			return Decorator(new DefaultAvailableProvider(ZeroAvailableProvider.Instance));
		}

		/// <summary>
		/// A null provider reaches the constructor, which throws ArgumentNullException.
		/// </summary>
		public static DefaultAvailableProvider FromProvider(IAvailableDataProvider provider)
		{
			return Decorator(new DefaultAvailableProvider(provider));
		}

		private static IAvailableDataProvider GetChannelProvider(IChannel channel)
		{
			// A channel that can count its own data is used as it is, taking precedence over any
			// socket it wraps.
			if (channel is IAvailableDataProvider)
			{
				return (IAvailableDataProvider)channel;
			}
			if (channel is ISocketWrapper)
			{
				return GetSocketProvider((ISocketWrapper)channel);
			}
			return ZeroAvailableProvider.Instance;
		}

		private static IAvailableDataProvider GetSocketProvider(ISocketWrapper wrapper)
		{
			// Prefers the wrapper's InnerSocket seen as an ISocketExt. OrElse falls back to the
			// UnderlyingSocket wrapped in NetSocketAvailableProvider, and ValueOr supplies the
			// zero provider when neither option holds a value.
			return OptionExtensions.Map(OptionExtensions.Map(wrapper.InnerSocket, (ISocket socket) => socket as ISocketExt), (ISocketExt socketExt) => SocketExtAvailableProvider.Create(socketExt)).OrElse(() => OptionExtensions.Map(wrapper.UnderlyingSocket, (Socket socket) => NetSocketAvailableProvider.Create(socket))).ValueOr(() => ZeroAvailableProvider.Instance);
		}
	}
}
