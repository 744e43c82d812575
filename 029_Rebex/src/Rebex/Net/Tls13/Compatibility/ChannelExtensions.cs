using System;
using Rebex.AsyncHelpers;
using Rebex.Net.Channels;
using Rebex.Net.Tls13.Compatibility.Handshake;
using Rebex.Utils;

namespace Rebex.Net.Tls13.Compatibility;

internal static class ChannelExtensions
{
    /// <summary>
    /// Wraps the channel so receives return prependData before any live data.
    /// </summary>
    public static IChannel WithPrependRecordDecorator(
        this IChannel channel, ArrayView<byte> prependData, EndPointRole endPointRole)
    {
        #region Contract(s)

        if (channel == null)
            throw new ArgumentNullException(nameof(channel));

        #endregion Contract(s)

        // The decorator is created first so a server can enable immediate sending before it is
        // handed out.
        var prependDataChannel = new PrependRecordChannelDecorator(channel, prependData);

        //if this is a server, then we'll have to send the partial record's content together with the record header received so far
        if (endPointRole.Equals(EndPointRole.Server))
            //the clone will be able to send the prepended data immeditately upon its creation
            prependDataChannel.AllowImmediateSend();

        return prependDataChannel;
    }

    /// <summary>
    /// While the switch is on, shutdown and dispose on the returned channel leave the inner channel
    /// open.
    /// </summary>
    public static IChannel WithSuppressCleanupDecorator(
        this IChannel channel, OnOffSwitch suppressCleanUpSwitch)
    {
        #region Contract(s)

        if (channel == null)
            throw new ArgumentNullException(nameof(channel));

        #endregion Contract(s)

        return new SuppressCleanUpChannelDecorator(channel, suppressCleanUpSwitch);
    }
}
