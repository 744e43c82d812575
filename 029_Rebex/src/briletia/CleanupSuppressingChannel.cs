/*
 * Wraps another channel so reads and writes pass straight through, while Dispose, DisposeAsync and
 * wcdpi reach it only when the switch's qrext is false. The switch is read on each call, so
 * flipping it later changes subsequent cleanup calls.
 */
using System;
using System.Threading.Tasks;

namespace briletia;

/// <summary>
/// Decorator that can stop Dispose, DisposeAsync and closing from working on the underlying object.
/// Does not intervene in reading or writing.
/// </summary>
internal class CleanupSuppressingChannel : houdu, bryhm, vlisq, bxgxr, mwerp
{
	private readonly houdu innerChannel;

	private readonly mcroy suppressCleanupSwitch;

	public houdu iyavk => innerChannel;

	public CleanupSuppressingChannel(houdu innerChannel, mcroy suppressCleanupSwitch)
	{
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
		// When qrext is true, the wrapped channel is left undisposed.
		if (!suppressCleanupSwitch.qrext)
		{
			((IDisposable)innerChannel).Dispose();
		}
	}

	public ValueTask DisposeAsync()
	{
		if (!suppressCleanupSwitch.qrext)
		{
			// The cast requires innerChannel to implement IAsyncDisposable, otherwise
			// InvalidCastException is thrown.
			return ((IAsyncDisposable)innerChannel).DisposeAsync();
		}
		return yseyo.ozpgt;
	}

	public Task<int> agmqu(ArraySegment<byte> p0)
	{
		return ((bxgxr)innerChannel).agmqu(p0);
	}

	public Task<int> mpkhf(ArraySegment<byte> p0)
	{
		return ((bryhm)innerChannel).mpkhf(p0);
	}

	public Task wcdpi()
	{
		if (!suppressCleanupSwitch.qrext)
		{
			return ((bryhm)innerChannel).wcdpi();
		}
		return yseyo.ifgep;
	}

	public TInterface voryu<TInterface>() where TInterface : class
	{
		// A non-null answer from the wrapped channel's own lookup wins; otherwise innerChannel
		// itself is tried as TInterface, yielding null if neither matches.
		if (innerChannel is mwerp innerProvider)
		{
			TInterface val = innerProvider.voryu<TInterface>();
			if (val != null)
			{
				return val;
			}
		}
		return innerChannel as TInterface;
	}
}
