using System.Diagnostics;
using System;

namespace swhhl
{
	/// <summary>
	/// Represents an interest in a cancellation request; to be used together with <see cref="mbiow"/>.
	/// </summary>
	[DebuggerStepThrough]
	internal struct zcciv
	{
		/// <summary>
		/// This is null for the default token. Every member treats a null source as never
		/// cancelled.
		/// </summary>
		private readonly mbiow source;

		/// <summary>
		/// Initializes a new instance of the <see cref="zcciv"/> structure; see <see cref="mbiow.vlqtb"/>.
		/// </summary>
		/// <param name="source">The cancellation request source.</param>
		internal zcciv(mbiow source)
		{
			this.source = source;
		}

		/// <summary>
		/// A cancellation token whose <see cref="zraeg"/> always returns <c>false</c>; see <see cref="phazu"/> and <see cref="mbiow.gafas"/>.
		/// </summary>
		public static zcciv omdnp
		{
			// The default value leaves source null. Such a token never reports cancellation, and
			// its registrations return a default phazu whose Dispose does nothing.
			get { return default; }
		}

		/// <summary>
		/// Gets a value indicating whether the cancellation reqeust was requested from an associated <see cref="mbiow"/>.
		/// </summary>
		/// <value><c>true</c> if the cancellation request was requested from the associated <see cref="mbiow"/>, <c>false</c> otherwise.</value>
		public bool zraeg
		{
			// This reads the source's volatile flag, so a request made on another thread is seen
			// here without a lock.
			get { return source != null && source.apjbn; }
		}

		/// <summary>
		/// Gets
		/// a
		/// value
		/// indicating
		/// whether
		/// the
		/// current
		/// instance
		/// is
		/// associated
		/// to a cancellation request source.
		/// </summary>
		/// <value><c>true</c> if the current instance is associated to a cancellation request source, <c>false</c> otherwise.</value>
		public bool erixs
		{
			get { return source != null; }
		}

		/// <summary>
		/// Registers a callback to be executed by the associated <see cref="mbiow"/> at cancellation request; see <see cref="mbiow.apjbn"/>.
		/// </summary>
		/// <param name="callback">The callback to execute.</param>
		/// <returns>A handle to unregister the callback.</returns>
		public phazu zjalz(gjscr callback)
		{
			// Without a source nothing is stored, and the callback never runs.
			if (source != null) return source.jmywf(callback);
			else return default;
		}

		/// <summary>
		/// Registers a callback to be executed by the associated <see cref="mbiow"/> at cancellation request; see <see cref="mbiow.apjbn"/>.
		/// </summary>
		/// <param name="callback">The callback to execute.</param>
		/// <param name="state">The state object to be passed to the callback.</param>
		/// <returns>A handle to unregister the callback.</returns>
		public phazu grtma(System.Action<object> callback, object state)
		{
			// The state is handed to the source unchanged and is passed to the callback when it
			// runs.
			if (source != null) return source.elbbx(callback, state);
			else return default;
		}

		/// <summary>
		/// Checks if the cancellation was requested by the associated <see cref="mbiow"/> and throws <see cref="System.OperationCanceledException"/> if it was requested; see <see cref="mbiow.apjbn"/>.
		/// </summary>
		/// <exception cref="System.OperationCanceledException"> if the cancellation was requested by the associated <see cref="mbiow"/>.</exception>
		public void mjurh()
		{
			// This throws a plain OperationCanceledException, with no token attached.
			if (zraeg) throw new System.OperationCanceledException();
		}
	}
}
