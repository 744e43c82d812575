/*
 * Holds a TState value whose async updates run one at a time through a cnjyr gate: ruzzp and xlysg
 * pass each action the current state and an aqxzd setter, and the gate holds the next action until
 * this one finishes.
 */
using System;

namespace ityul
{
	internal class yexks<TState> : IDisposable
	{
		public yexks(TState initial)
		{
			// Field initializers run before this body, so gate already exists for the lock in
			// SetState.
			SetState(initial);
		}

		public TState ygtra
		{
			get
			{
				object sync = gate;
				TState current;
				lock (sync)
				{
					current = state;
				}
				return current;
			}
		}

		public void Dispose()
		{
			gate.Dispose();
		}

		public yrpio ruzzp(Func<TState, aqxzd, yrpio> action)
		{
			return gate.uufsv(() =>
			{
				TState current;
				lock (gate)
				{
					current = state;
				}
				return action(current, new aqxzd(SetState));
			}, null);
		}

		public zqpvy<T> xlysg<T>(Func<TState, aqxzd, zqpvy<T>> action)
		{
			return gate.odsju<T>(() =>
			{
				TState current;
				lock (gate)
				{
					current = state;
				}
				return action(current, new aqxzd(SetState));
			}, null);
		}

		private void SetState(TState value)
		{
			object sync = gate;
			lock (sync)
			{
				state = value;
			}
		}

		private TState state;

		private readonly cnjyr gate = new cnjyr();

		public delegate void aqxzd(TState state);
	}
}
