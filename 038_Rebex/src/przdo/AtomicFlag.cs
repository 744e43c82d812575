/*
 * Lock-free 0/1 flag: TrySet and TryClear compare-and-swap and return true only for the caller
 * that flipped it, while IsSet swaps -1 for -1, which never matches, as an atomic read.
 */
using System.Threading;

namespace przdo;

internal sealed class AtomicFlag
{
	private const int SetState = 1;

	private const int ClearState = 0;

	private const int ProbeValue = -1;

	private int state;

	public bool IsSet => Interlocked.CompareExchange(ref state, -1, -1) == 1;

	public bool IsClear => !IsSet;

	public AtomicFlag()
	{
		state = 0;
	}

	public bool TrySet()
	{
		return Interlocked.CompareExchange(ref state, 1, 0) == 0;
	}

	public bool TryClear()
	{
		return Interlocked.CompareExchange(ref state, 0, 1) == 1;
	}
}
