/*
 * Wraps a channel so that its two ArraySegment methods always pass straight through, while
 * Dispose, ptovw and argve reach the inner channel only when the switch's lssgk flag is false. The
 * flag is read on every call, so changing it later changes behaviour without rebuilding the
 * wrapper.
 */
using System;

namespace eatkn;

/// <summary>
/// Wraps an existing channel and stops forwarding disposal and two further calls to it while the switch is set.
/// </summary>
internal class CleanupSuppressingChannel : kvjga, poaje, bhygh, IDisposable, cingf, ocvle
{
    private readonly kvjga innerChannel;

    private readonly fgega suppressCleanupSwitch;

    public CleanupSuppressingChannel(kvjga innerChannel, fgega suppressCleanupSwitch)
    {
        // A null for either argument throws ArgumentNullException before any field is assigned.
        if (innerChannel == null)
        {
            throw new ArgumentNullException("innerChannel");
        }
        if (suppressCleanupSwitch == null)
        {
            throw new ArgumentNullException("suppressCleanupSwitch");
        }
        this.innerChannel = innerChannel;
        this.suppressCleanupSwitch = suppressCleanupSwitch;
    }

    public void Dispose()
    {
        // While lssgk is true, the inner channel is not disposed here.
        if (!suppressCleanupSwitch.lssgk)
        {
            ((IDisposable)innerChannel).Dispose();
        }
    }

    public wlwzw ptovw()
    {
        if (!suppressCleanupSwitch.lssgk)
        {
            return ((cingf)innerChannel).ptovw();
        }
        // The suppressed call returns wazfn.xgtcr without touching the inner channel.
        return wazfn.xgtcr;
    }

    public kemgg<int> fffga(ArraySegment<byte> p0)
    {
        return ((ocvle)innerChannel).fffga(p0);
    }

    public kemgg<int> huize(ArraySegment<byte> p0)
    {
        return ((poaje)innerChannel).huize(p0);
    }

    public wlwzw argve()
    {
        if (!suppressCleanupSwitch.lssgk)
        {
            return ((poaje)innerChannel).argve();
        }
        // The suppressed path returns wazfn.ldjue, a different value from the one ptovw returns.
        return wazfn.ldjue;
    }
}
