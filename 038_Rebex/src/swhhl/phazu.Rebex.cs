using System.Diagnostics;
using System;

namespace swhhl
{
	using System.Threading;

	/// <summary>
	/// Contains methods to cancel an operation after its initiation; see <see cref="zcciv"/>.
	/// </summary>
	[DebuggerStepThrough]
	internal struct phazu: IDisposable, IEquatable<phazu>
	{
		/// <summary>
		/// This counter is shared by all registrations. Interlocked.Increment gives each one a
		/// distinct id, starting at 2, so a default instance with id 0 never equals a real
		/// registration.
		/// </summary>
		private static int lastId = 1;
		
		[tzqds]
		private mbiow source;
		[tzqds]
		private object state;
		[tzqds]
		private gjscr callback;
		[tzqds]
		private Action<object> stateCallback;
		[tzqds]
		private int id;

		/// <summary>
		/// Initializes a new instance of the <see cref="phazu"/> structure to be associated with the supplied generalized callback delegate and cancellation request source.
		/// </summary>
		/// <param name="callback">The callback delegate</param>
		/// <param name="source">The cancellation request source</param>
		internal phazu(gjscr callback, mbiow source)
		{
			stateCallback = null;
			this.callback = callback;
			state = null;
			// The id is taken atomically, because registrations may be created on several threads
			// at once.
			id = Interlocked.Increment(ref lastId);
			this.source = source;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="phazu"/> structure to be associated with the supplied state passing callback delegate and cancellation request source.
		/// </summary>
		/// <param name="stateCallback">The callback delegate</param>
		/// <param name="state">The state to be passed to the callback delegate</param>
		/// <param name="source">The cancellation request source</param>
		internal phazu(Action<object> stateCallback, object state, mbiow source)
		{
			callback = null;
			this.stateCallback = stateCallback;
			this.state = state;
			id = Interlocked.Increment(ref lastId);
			this.source = source;
		}

		/// <summary>
		/// Invokes the associated callback delegate.
		/// </summary>
		internal void mbkid()
		{
			// The constructors set exactly one of callback and stateCallback; the other stays
			// null.
			if (callback != null) callback();
			else stateCallback(state);
		}

		/// <summary>
		/// Removes the corresponding callback delegate from the collection of callback delegates of the cancellation request source.
		/// </summary>
		public void Dispose()
		{
			// A default instance has no source, so disposing it does nothing. Disposing a
			// registration that was already removed finds nothing to remove.
			if (source != null) source.sqbtv(this);
		}

		/// <summary>
		/// Checks for equality against the specified instance.
		/// </summary>
		/// <param name="other">The instance to be checked against</param>
		public bool Equals(phazu other)
		{
			// Identity is the id plus the source. The delegates and state play no part, which lets
			// the list lookup in sqbtv find the stored copy of this struct.
			return id == other.id && object.Equals(source, other.source);
		}

		/// <summary>
		/// Checks for equality against the specified object.
		/// </summary>
		/// <param name="obj">The object to be checked against</param>
		public override bool Equals(object obj)
		{
			if (obj == null) return false;
			return obj is phazu && Equals((phazu)obj);
		}

		/// <summary>
		/// Returns the hash code for the current instance.
		/// </summary>
		public override int GetHashCode()
		{
			// unchecked lets the multiplication wrap instead of throwing when the project is built
			// with overflow checking.
			unchecked
			{
				return (id * 397) ^ (source != null ? source.GetHashCode() : 0);
			}
		}

		/// <summary>
		/// Checks for equality against the specified instances.
		/// </summary>
		/// <param name="left">The first instance to be checked</param>
		/// <param name="right">The second instance to be checked</param>
		public static bool operator==(phazu left, phazu right)
		{
			return left.Equals(right);
		}

		/// <summary>
		/// Checks for inequality against the specified instances.
		/// </summary>
		/// <param name="left">The first instance to be checked</param>
		/// <param name="right">The second instance to be checked</param>
		public static bool operator!=(phazu left, phazu right)
		{
			return !left.Equals(right);
		}
	}
}
