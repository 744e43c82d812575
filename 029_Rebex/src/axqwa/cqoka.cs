/*
 * Wraps another channel and forwards receives, sends and interface lookups to it unchanged.
 * Dispose and shutdown reach the inner channel only when the shared switch's gigke flag is false
 * at the moment of the call; otherwise they return gqagr.fikjo or gqagr.pczik without touching it.
 */
using System;
using System.Threading.Tasks;

namespace axqwa;

internal class cqoka : ldqbu, wuchm, bbfvr, IDisposable, lxlvj, IAsyncDisposable, coobe
{
	private readonly ldqbu innerChannel;

	private readonly coxsv suppressCleanupSwitch;

	public ldqbu gmzuv => innerChannel;

	public cqoka(ldqbu innerChannel, coxsv suppressCleanupSwitch)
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
		if (!suppressCleanupSwitch.gigke)
		{
			innerChannel.Dispose();
		}
	}

	public ValueTask DisposeAsync()
	{
		if (suppressCleanupSwitch.gigke)
		{
			return gqagr.fikjo;
		}
		return innerChannel.DisposeAsync();
	}

	public Task<int> ReceiveAsync(ArraySegment<byte> data)
	{
		return innerChannel.ReceiveAsync(data);
	}

	public Task<int> SendAsync(ArraySegment<byte> data)
	{
		return innerChannel.SendAsync(data);
	}

	public Task ShutdownAsync()
	{
		if (suppressCleanupSwitch.gigke)
		{
			return gqagr.pczik;
		}
		return innerChannel.ShutdownAsync();
	}

	/// <summary>
	/// Asks the inner channel's own provider first, then falls back to casting the inner channel
	/// itself, so a null answer from the provider still lets the channel's own type match.
	/// </summary>
	public TInterface sxvrz<TInterface>() where TInterface : class
	{
		if (innerChannel is coobe provider)
		{
			TInterface val = provider.sxvrz<TInterface>();
			if (val != null)
			{
				return val;
			}
		}
		return innerChannel as TInterface;
	}
}
