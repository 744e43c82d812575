/*
 * Wraps an arbitrary object together with an integer id and a settable Utils.TN link. Each new
 * instance takes the next value of a shared static counter, incremented atomically so concurrent
 * constructions get different ids; U can later overwrite the id.
 */
using System.Threading;

namespace Rebex.Net
{
	using Rebex;
	using Rebex.Security.Cryptography;
	using Rebex.Security.Certificates;

	/// <exclude />
	internal class KTP
	{
		private int id;
		private static int lastId;
		private Utils.TN node;
		private readonly object state;

		public KTP(object value)
		{
            // Interlocked.Increment makes the read-and-increment of the shared counter a single
            // step, so two threads cannot receive the same id.
            id = Interlocked.Increment(ref lastId);
			state = value;
		}

		public int U
		{
            get { return id; }
            set { id = value; }
		}

		public object L
		{ get { return state; } }

		public Utils.TN B
		{
			get { return node; }
			set { node = value; }
		}
	}
}
