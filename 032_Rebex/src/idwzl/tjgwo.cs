/*
 * Pairs a fixed buffer object with a settable lgktn cursor and an id. Each new instance takes the
 * next value of a shared static counter, which is incremented atomically so that concurrent
 * constructions get distinct ids.
 */
namespace idwzl
{
    class tjgwo
    {
        readonly object buffer;
        lgktn cursor;
        int id;
        static int lastId;

        public int azuiu
        {
            get { return id; }
            set { id = value; }
        }

        public object ilvce
        {
            get { return buffer; }
        }

        public lgktn ppmsr
        {
            get { return cursor; }
            set { cursor = value; }
        }

        public tjgwo(object buffer)
        {
            id = System.Threading.Interlocked.Increment(ref lastId);
            this.buffer = buffer;
        }
    }
}
