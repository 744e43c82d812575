/*
 * Pairs a fixed state object with a settable hojyx item and an integer id; each new instance takes
 * the next value of a shared counter, although jgemm lets callers overwrite it.
 */
using System.Threading;

namespace ioqcn
{
    internal class zmezg
    {
        private hojyx item;
        private readonly object state;
        private int id;
        private static int lastId;

        public int jgemm { get { return id; } set { id = value; } }

        public object lbccd { get { return state; } }

        public hojyx odrmh { get { return item; } set { item = value; } }

        public zmezg(object state)
        {
            id = Interlocked.Increment(ref lastId);
            this.state = state;
        }
    }
}
