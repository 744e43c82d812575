/*
 * Pairs either a plain callback or a state-taking callback with a neuiw source and a unique id.
 * yqqzi runs whichever callback was set, and Dispose hands this value back to its source through
 * iqudh. Equality and hashing use only the id and the source, so copies of one instance compare
 * equal.
 */
using System;

namespace sprjw
{
	internal struct jfgaw : IDisposable, IEquatable<jfgaw>
	{
		[hqnik]
		private neuiw source;

		[hqnik]
		private object state;

		[hqnik]
		private Action callback;

		[hqnik]
		private Action<object> stateCallback;

		[hqnik]
		private int id;

		internal jfgaw(Action callback, neuiw cts)
		{
			stateCallback = null;
			this.callback = callback;
			state = null;
			// Interlocked keeps ids distinct across threads. The first id issued is 2, because
			// lastId starts at 1.
			id = System.Threading.Interlocked.Increment(ref lastId);
			source = cts;
		}

		internal jfgaw(Action<object> callback, object state, neuiw cts)
		{
			this.callback = null;
			stateCallback = callback;
			this.state = state;
			id = System.Threading.Interlocked.Increment(ref lastId);
			source = cts;
		}

		internal void yqqzi()
		{
			// Each constructor sets exactly one of the two delegates, and the plain callback is
			// checked first.
			if (callback != null)
			{
				callback();
				return;
			}
			stateCallback(state);
		}

		public void Dispose()
		{
			// In a default(jfgaw) the source is null, so Dispose does nothing.
			if (source != null)
			{
				source.iqudh(this);
			}
		}

		public bool Equals(jfgaw other)
		{
			return id == other.id && object.Equals(source, other.source);
		}

		public override bool Equals(object obj)
		{
			if (object.ReferenceEquals(null, obj))
			{
				return false;
			}
			return (obj is jfgaw) && Equals((jfgaw) obj);
		}

		public override int GetHashCode()
		{
			// The id is multiplied by 397 and XORed with the source's hash. A null source
			// contributes 0.
			return id * 397 ^ ((source == null) ? 0 : source.GetHashCode());
		}

		public static bool operator ==(jfgaw left, jfgaw right)
		{
			return left.Equals(right);
		}

		public static bool operator !=(jfgaw left, jfgaw right)
		{
			return !left.Equals(right);
		}

		private static int lastId = 1;
	}
}
