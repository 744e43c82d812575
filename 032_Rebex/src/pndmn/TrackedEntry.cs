/*
 * Pairs a source object with a numbered id and a settable session; ids come from one static
 * counter shared by every instance.
 */
#pragma warning disable 1591
using Rebex.Net;

namespace pndmn
{
    internal class TrackedEntry
    {
        private cwfrr session;
        private readonly object source;
        private int id;
        private static int lastId = 0;

        public TrackedEntry(object source)
        {
            // Interlocked makes concurrent constructions get distinct values: the first entry gets
            // 1, the next 2.
            id = System.Threading.Interlocked.Increment(ref lastId);
            this.source = source;
        }

        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        public object Source
        {
            get { return source; }
        }

        public cwfrr Session
        {
            get { return session; }
            set { session = value; }
        }
    }
}
