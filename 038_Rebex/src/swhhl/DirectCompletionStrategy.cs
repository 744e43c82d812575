/*
 * Implements uiiij by passing each call straight to one gjtog method and returning that method's
 * result unchanged. There is no pooling and no exception handling, so anything the source throws
 * reaches the caller. Instance is the shared object that CompletionStrategy<T0>.Default would pick
 * if direct completion were enabled.
 */
namespace swhhl
{
    using System;
    using System.Collections.Generic;

    // calls the completion source directly
    internal class DirectCompletionStrategy<T0> : uiiij<T0>
    {
        public static uiiij<T0> Instance { get; } = new DirectCompletionStrategy<T0>();

        public bool pvcap(T0 value, gjtog<T0> source)
        {
            return source.eeltq(value);
        }

        public void rmafo(T0 value, gjtog<T0> source)
        {
            source.ejxjv(value);
        }

        public bool lzxze(IEnumerable<Exception> exceptions, gjtog<T0> source)
        {
            return source.gusbl(exceptions);
        }

        public bool grxwl(Exception exception, gjtog<T0> source)
        {
            return source.cdnyu(exception);
        }

        public void slasa(IEnumerable<Exception> exceptions, gjtog<T0> source)
        {
            source.dyxrz(exceptions);
        }

        public void hyrvv(Exception exception, gjtog<T0> source)
        {
            source.uivnz(exception);
        }

        public bool rwyrw(gjtog<T0> source)
        {
            // The try-cancel member maps to xfpon, the same method the guarded path uses for
            // TrySetCanceled.
            return source.xfpon();
        }

        public void wrhpa(gjtog<T0> source)
        {
            source.efjzg();
        }
    }
}
