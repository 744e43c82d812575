/*
 * Holds per-transfer state that the other files pass along with progress calls: a user state fixed
 * at construction, a settable sxsbf tracker and flag, and a numeric id.
 */
#pragma warning disable 1591
namespace aymjo
{
	using Rebex;
	using Rebex.Net;
	using System.Threading;
	using Rebex.IO;
	internal class TransferContext
	{
        private sxsbf tracker;
        private bool flagged;
        private readonly object userState;
        private int id;

        private static int lastId;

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

        public bool Flagged
        {
            get
            {
                return flagged;
            }
            set
            {
                flagged = value;
            }
        }

        public object UserState
        {
            get
            {
                return userState;
            }
        }

        public sxsbf Tracker
        {
            get
            {
                return tracker;
            }
            set
            {
                tracker = value;
            }
        }

        public TransferContext(object userState)
        {
            // Interlocked.Increment on the shared static counter gives each new instance a
            // distinct id even when instances are created on several threads; Id can still be
            // overwritten later.
            id = Interlocked.Increment(ref lastId);
            this.userState = userState;
        }
	}
}
