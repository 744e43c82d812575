/*
 * Wraps another channel so that receives and sends pass straight through, while dispose and
 * shutdown are skipped whenever a shared switch is on at the moment of the call. The switch is
 * read on every call rather than captured at construction, so whoever holds it can turn
 * suppression on or off after the decorator is created. Interface lookups go to the inner channel.
 */
using System;
using System.Threading.Tasks;
using Rebex.AsyncHelpers;
using Rebex.Net.Channels;
using Rebex.Tasks;
using Rebex.Utils;

namespace Rebex.Net.Tls13.Compatibility;

internal class SuppressCleanUpChannelDecorator : IChannel
{
    private readonly IChannel _innerChannel;
    private readonly OnOffSwitch _suppressCleanupSwitch;

    public SuppressCleanUpChannelDecorator(IChannel innerChannel, OnOffSwitch suppressCleanupSwitch)
    {
        #region Contracts

        if (innerChannel == null)
            throw new ArgumentNullException(nameof(innerChannel));
        if (suppressCleanupSwitch == null)
            throw new ArgumentNullException(nameof(suppressCleanupSwitch));

        #endregion Contracts

        _innerChannel = innerChannel;
        _suppressCleanupSwitch = suppressCleanupSwitch;
    }

    #region Inner channel

    public IChannel InnerChannel => _innerChannel;

    #endregion Inner channel

    #region IChannel implementation

    public void Dispose()
    {
        // While the switch is on, the inner channel is not disposed and stays open for anyone else
        // who holds it.
        if (_suppressCleanupSwitch.IsOn)
            return;

        _innerChannel.Dispose();
    }

    public Task DisposeAsync()
    {
        // Returns an already completed task, so callers awaiting disposal go on without touching
        // the inner channel.
        if (_suppressCleanupSwitch.IsOn)
            return TaskTools.CompletedTask;

        return _innerChannel.DisposeAsync();
    }

    #endregion IChannel implementation

    #region IReceiveChannel implementation

    public Task<int> ReceiveAsync(ArraySegment<byte> data)
    {
        return _innerChannel.ReceiveAsync(data);
    }

    #endregion IReceiveChannel implementation

    #region ISendChannel implementation

    public Task<int> SendAsync(ArraySegment<byte> data)
    {
        return _innerChannel.SendAsync(data);
    }

    public Task ShutdownAsync()
    {
        // The inner channel is not shut down while the switch is on, as with the suppressed
        // dispose.
        if (_suppressCleanupSwitch.IsOn)
            return TaskTools.CompletedTask;

        return _innerChannel.ShutdownAsync();
    }

    #endregion ISendChannel implementation

    #region IExtensionInterface implementation

    public TInterface GetInterface<TInterface>() where TInterface : class
    {
        // The inner channel's own lookup wins. A direct cast of the inner channel is tried only
        // when that lookup returns null or the inner channel has none. The decorator itself is
        // never returned.
        if (_innerChannel is IExtensionInterface innerChannelExtInterface)
        {
            var innerExtInterface = innerChannelExtInterface.GetInterface<TInterface>();

            if (innerExtInterface != null)
                return innerExtInterface;
        }

        return _innerChannel as TInterface;
    }

    #endregion IExtensionInterface implementation
}
