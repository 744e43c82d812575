/*
 * Pairs a channel with its owner and an id drawn from a counter shared by all contexts.
 */
using System.Threading;

namespace scqvq;

internal class ShellChannelContext
{
	private static int lastId;

	private sezcs channel;

	private readonly object owner;

	private int id;

	public int Id
	{
		get
		{
			return id;
		}
		set
		{
			id = value;
		}
	}

	public object Owner => owner;

	public sezcs Channel
	{
		get
		{
			return channel;
		}
		set
		{
			channel = value;
		}
	}

	public ShellChannelContext(object owner)
	{
		// Atomic increment gives each context a distinct id even across threads, starting at 1;
		// the Id setter can still replace it.
		id = Interlocked.Increment(ref lastId);
		this.owner = owner;
	}
}
