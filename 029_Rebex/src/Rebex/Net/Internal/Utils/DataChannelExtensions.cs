/*
 * Wraps a data channel in a prefix-adding or an observing decorator, and a null channel throws
 * ArgumentNullException.
 */
using System;

namespace Rebex.Net.Internal.Utils
{
	internal static class DataChannelExtensions
	{
		public static IDataChannel WithPrefix(this IDataChannel channel, ArrayView<byte> prefix, EndpointRole role)
		{
			if (channel is null)
				throw new ArgumentNullException(nameof(channel));

			var prefixedChannel = new PrefixedDataChannel(channel, prefix);
			// A prefixed channel is initialized right away only for the client role; for any other
			// role it is returned uninitialized.
			if (role == EndpointRole.Client)
				prefixedChannel.Initialize();

			return prefixedChannel;
		}

		public static IDataChannel WithObserver(this IDataChannel channel, ChannelObserver observer)
		{
			if (channel is null)
				throw new ArgumentNullException(nameof(channel));

			return new ObservedDataChannel(channel, observer);
		}
	}
}
