/*
 * Holds one T0 under a monitor on gate; pzpdy and fizeh pass gate a delegate that copies state
 * under the lock and then runs the action after releasing it, with SetState as the writer.
 */
using System;
using System.Threading.Tasks;

namespace egurq;

internal class pguiw<T0> : IDisposable
{
	private T0 state;

	private readonly vpeic gate = new vpeic();

	public T0 usoky
	{
		get
		{
			lock (gate)
			{
				return state;
			}
		}
	}

	public pguiw(T0 initialState)
	{
		// This works because gate's field initializer runs before the constructor body.
		SetState(initialState);
	}

	public void Dispose()
	{
		gate.Dispose();
	}

	public Task pzpdy(Func<T0, nevip, Task> action)
	{
		return gate.frytd(delegate
		{
			T0 arg;
			lock (gate)
			{
				arg = state;
			}
			return action(arg, SetState);
		}, null);
	}

	public Task<T> fizeh<T>(Func<T0, nevip, Task<T>> action)
	{
		return gate.jybef<T>(delegate
		{
			T0 arg;
			lock (gate)
			{
				arg = state;
			}
			return action(arg, SetState);
		}, null);
	}

	private void SetState(T0 newState)
	{
		lock (gate)
		{
			state = newState;
		}
	}

	public delegate void nevip(T0 state);
}
