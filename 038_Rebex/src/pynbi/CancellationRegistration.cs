/*
 * Holds one cancellation callback, with or without a state argument, together with the source it
 * was registered on and a process-wide id. Invoke runs whichever callback was set, and Dispose
 * passes the registration back to the source through jtrxo. Equality and hashing use only id and
 * source, so a copy of the struct still matches the original.
 */
using System;
using Rebex.Utils;

namespace pynbi
{
#pragma warning disable CS1591
    internal struct CancellationRegistration : IDisposable, IEquatable<CancellationRegistration>
	{
		[ReadOnlyField] private taghy source;
		private static int nextId = 1;

		[ReadOnlyField] private object state;

		[ReadOnlyField] private Action callback;
		[ReadOnlyField] private Action<object> stateCallback;
		[ReadOnlyField] private int id;

		internal CancellationRegistration(Action action0, taghy cts)
		{
			stateCallback = null;
			callback = action0;
			state = null;
			// Interlocked.Increment keeps ids distinct under concurrent construction; since nextId
			// starts at 1, the first id is 2.
			id = System.Threading.Interlocked.Increment(ref nextId);

			source = cts;
		}

		internal CancellationRegistration(Action<object> action1, object state, taghy cts)
		{
			callback = null;
			stateCallback = action1;
			this.state = state;
			id = System.Threading.Interlocked.Increment(ref nextId);

			source = cts;
		}

		internal void Invoke()
		{
			if (callback != null)
			{
				callback();
			}
			else
			{
				stateCallback(state);
			}
		}

		public void Dispose()
		{
			// A default instance has a null source, so disposing it does nothing.
			if (source != null)
			{
				source.jtrxo(this);
			}
		}

		public bool Equals(CancellationRegistration other)
		{
			return id == other.id && Equals(source, other.source);
		}

		public override bool Equals(object obj)
		{
			if (ReferenceEquals(null, obj))
			{
				return false;
			}

			return obj is CancellationRegistration && Equals((CancellationRegistration)obj);
		}

		public override int GetHashCode()
		{
			unchecked
			{
				// With unchecked, a large id wraps instead of throwing; for example, id 2 with a
				// null source hashes to 794.
				return (id * 397) ^ (source != null ? source.GetHashCode() : 0);
			}
		}

		public static bool operator ==(CancellationRegistration left, CancellationRegistration right)
		{
			return left.Equals(right);
		}

		public static bool operator !=(CancellationRegistration left, CancellationRegistration right)
		{
			return !(left.Equals(right));
		}
	}
#pragma warning restore CS1591
}
