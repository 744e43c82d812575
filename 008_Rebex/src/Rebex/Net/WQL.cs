using System.Threading;
using System.Runtime.CompilerServices;

using Rebex;
using Rebex.Net;

namespace Rebex.Net
{
	/// <summary>
	/// Represents a pending request that can carry a user state and its completion result.
	/// </summary>
    internal class WQL
	{
		/// <summary>
		/// Result and Done are separate fields; setting one does not set the other.
		/// </summary>
		private Utils.SI result;
		private bool done;

		private readonly object userState;

		private int id;

		private static int lastId;
		
		/// <summary>
		/// Request constructor. Can optionally set a user state.
		/// Each new instance gets the next value of a global request counter as its ID.
		/// </summary>
		public WQL( object state )
		{
			// Interlocked keeps IDs unique when requests are created on several threads at once;
			// the counter wraps to negative after int.MaxValue.
			id = Interlocked.Increment( ref lastId );
			userState = state;
		}
		
		/// <summary>
		/// Holds the request ID.
		/// </summary>
        public int CurrId
        {
			get { return id; }
			// The setter can overwrite the counter-assigned ID, so IDs stay unique only while
			// nobody sets them.
			set { id = value; }
		}

		/// <summary>
		/// If the request has been completed.
		/// </summary>
        public bool Done
        {
			get { return done; }
			set { done = value; }
		}

		/// <summary>
		/// Custom state object that the request can be paired with.
		/// </summary>
        public object UserState
        {
			get { return userState; }
		}

		/// <summary>
		/// Completion state object of the request.
		/// </summary>
        public Utils.SI Result
        {
			get { return result; }
			set { result = value; }
		}
	}
}
