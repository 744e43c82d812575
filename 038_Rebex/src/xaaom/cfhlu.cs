/*
 * Holds one T0 value. Direct reads and writes take a monitor lock on cnlgb, while untdl and ljcpp
 * route work through cnlgb's plubi and injjm. Each routed call snapshots the value under the lock,
 * then passes the snapshot and setItem to the caller's function, and that function may call
 * setItem to store a replacement. Dispose disposes only cnlgb.
 */
using System;
using System.Threading.Tasks;

namespace xaaom
{
    class cfhlu<T0> : IDisposable
    {
        public cfhlu(T0 p0)
        {
            setItem(p0);
        }

        public T0 cxncn
        {
            get
            {
                lock (cnlgb)
                {
                    return jobvb;
                }
            }
        }
        readonly dwrgh cnlgb = new dwrgh();
        T0 jobvb;

        public void Dispose()
        {
            cnlgb.Dispose();
        }

        public Task untdl(Func<T0, fkpji, Task> p0)
        {
            return cnlgb.plubi(
            () =>
            {
                T0 item;
                lock (cnlgb)
                {
                    item = jobvb;
                }
                // The lock is released before p0 runs, so p0 works on a snapshot. Readers of cxncn
                // see a replacement only after p0 passes it to setItem.
                return p0(item, setItem);
            }, null);
        }

        public Task<T> ljcpp<T>(Func<T0, fkpji, Task<T>> p0)
        {
            return cnlgb.injjm(
            () =>
            {
                T0 item;
                lock (cnlgb)
                {
                    item = jobvb;
                }
                return p0(item, setItem);
            }, null);
        }

        void setItem(T0 p0)
        {
            lock (cnlgb)
            {
                jobvb = p0;
            }
        }

        public delegate void fkpji(T0 state);
    }
}
