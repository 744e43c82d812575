/*
 * Defers creating an eqafg channel until a member first needs it, then forwards calls to it
 * through a Lazy. eizmr, ltgxy, woqyc, bmzjy and djzyg create the channel through the factory.
 * xcifa and the two dispose methods skip creating it just to close it, unless the upjkx option is
 * set, in which case disposal forces creation and then disposes the new channel.
 */
using System;
using System.Threading.Tasks;
namespace przdo
{
internal class liige : eqafg, ltoor, oivfz, IDisposable, IAsyncDisposable, fnztm, dfsky
{
    private readonly yxtmg options;
    private readonly Lazy<eqafg> lazyChannel;
    public liige(Func<eqafg> factory) : this(factory, yxtmg.ippkz)
    {
    }

    /// <summary>
    /// A null factory throws ArgumentNullException; flags are read only by createsOnDispose.
    /// </summary>
    public liige(Func<eqafg> factory, yxtmg flags)
    {
        if (factory == null)
        {
        }
        else
        {
            lazyChannel = new Lazy<eqafg>(factory);
            options = flags;
            return;
        }
        throw new ArgumentNullException(bg.ck(37045));
    }

    public bool cvlvu
    {
        get
        {
            // Reports whether the factory has run, without running it.
            return lazyChannel.IsValueCreated;
        }
    }

    public void Dispose()
    {
        if (lazyChannel.IsValueCreated || createsOnDispose())
        {
            lazyChannel.Value.Dispose();
        }
    }

    public ValueTask DisposeAsync()
    {
        if (!lazyChannel.IsValueCreated && !createsOnDispose())
        {
            return rlpyr.ukvnv;
        }
        return lazyChannel.Value.DisposeAsync();
    }

    public Task<int> eizmr(ArraySegment<byte> buffer)
    {
        return lazyChannel.Value.eizmr(buffer);
    }

    public Task<int> ltgxy(ArraySegment<byte> buffer)
    {
        return lazyChannel.Value.ltgxy(buffer);
    }

    public Task xcifa()
    {
        // With no created channel there is nothing to close, so this never calls the factory, even
        // when upjkx is set.
        if (!lazyChannel.IsValueCreated)
        {
            return rlpyr.ehaej;
        }
        return lazyChannel.Value.xcifa();
    }

    /// <summary>
    /// Forces the factory to run now, so creation errors surface here instead of on the first read
    /// or write.
    /// </summary>
    public void woqyc()
    {
        _ = lazyChannel.Value;
    }

    public eqafg bmzjy
    {
        get
        {
            return lazyChannel.Value;
        }
    }

    private bool createsOnDispose()
    {
        return (options & yxtmg.upjkx) != 0;
    }

    /// <summary>
    /// Asks the channel's own djzyg first, then falls back to casting the channel itself; going
    /// through bmzjy creates the channel if needed.
    /// </summary>
    public TInterface djzyg<TInterface>() where TInterface : class
    {
        dfsky nested = bmzjy as dfsky;
        if (nested != null)
        {
            TInterface found = nested.djzyg<TInterface>();
            if (found != null)
            {
                return found;
            }
        }
        return bmzjy as TInterface;
    }
}
}
