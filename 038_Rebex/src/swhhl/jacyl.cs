/*
 * Thin subclass of the zzbwg queue that exposes its enqueue (loctu) and try-dequeue (zaotu) under
 * the names bslgu and dcxkz.
 */
using System.Collections.Generic;

namespace swhhl
{
    internal class jacyl<T0> : zzbwg<T0>
    {
        public jacyl()
        {
        }

        public jacyl(IEnumerable<T0> items)
            : base(items)
        {
        }

        public void bslgu(T0 item)
        {
            loctu(item);
        }

        public bool dcxkz(out T0 item)
        {
            return zaotu(out item);
        }
    }
}
