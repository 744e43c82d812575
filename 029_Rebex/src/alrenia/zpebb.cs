/*
 * Wraps a channel and forwards haeae and xpway to it unchanged, while Dispose, DisposeAsync and
 * yzuos reach the inner channel only when the shared switch's ikrnw flag is false.
 */
using System;
using System.Threading.Tasks;

namespace alrenia;

internal class zpebb : ifgub, pxgzw, ifhgi, IDisposable, IAsyncDisposable, qpnul
{
	private readonly ifgub innerChannel;

	/// <summary>
	/// Shared with the caller and read on each call, so setting ikrnw after construction changes
	/// whether later cleanup calls reach innerChannel.
	/// </summary>
	private readonly mbfhm suppressCleanupSwitch;

	public zpebb(ifgub innerChannel, mbfhm suppressCleanupSwitch)
	{
		if ((object)innerChannel == null)
		{
			throw new ArgumentNullException(eu.fj(45743));
		}
		if ((object)suppressCleanupSwitch == null)
		{
			throw new ArgumentNullException(eu.fj(45754));
		}
		this.innerChannel = innerChannel;
		this.suppressCleanupSwitch = suppressCleanupSwitch;
	}

	public void Dispose()
	{
		if (!suppressCleanupSwitch.ikrnw)
		{
			((IDisposable)innerChannel).Dispose();
		}
	}

	public ValueTask DisposeAsync()
	{
		if (!suppressCleanupSwitch.ikrnw)
		{
			return ((IAsyncDisposable)innerChannel).DisposeAsync();
		}
		return cyybp.mwagn;
	}

	public Task<int> haeae(ArraySegment<byte> buffer)
	{
		return ((qpnul)innerChannel).haeae(buffer);
	}

	/// <summary>
	/// Forwarded regardless of the switch; among the forwarding methods, only yzuos is gated.
	/// </summary>
	public Task<int> xpway(ArraySegment<byte> buffer)
	{
		return ((pxgzw)innerChannel).xpway(buffer);
	}

	public Task yzuos()
	{
		if (!suppressCleanupSwitch.ikrnw)
		{
			return ((pxgzw)innerChannel).yzuos();
		}
		return cyybp.wrrdi;
	}
}
