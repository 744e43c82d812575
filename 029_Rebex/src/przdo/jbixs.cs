/*
 * Base decorator that forwards every cache operation to an inner wkxtz. Subclasses override only
 * the calls they need and call the base to reach the inner cache. Dispose runs the iiqdn hook
 * first and then disposes the inner cache, so a subclass can stop its own work while the inner
 * cache is still usable.
 */
using System;
using System.Collections.Concurrent;
using Rebex;

namespace przdo
{
    internal abstract class jbixs : wkxtz, jthdy, ocebc, IDisposable, vgexg
    {
        private readonly wkxtz inner;

        protected jbixs(wkxtz innerCache)
        {
            if (innerCache == null)
            {
                throw new ArgumentNullException(gp.he(88938));
            }
            inner = innerCache;
        }

        public virtual lzaya joqbw(dknbw info, yhxoa keySchedule, brbas session)
        {
            return inner.joqbw(info, keySchedule, session);
        }

        public virtual vtjyj<jxget> fmwqi(vtjyj<lzaya> tickets, ArrayView<byte> clientHello, qizqo options)
        {
            return inner.fmwqi(tickets, clientHello, options);
        }

        public virtual lzaya kwlkd(brbas session, yhxoa keySchedule)
        {
            return inner.kwlkd(session, keySchedule);
        }

        public virtual lzaya vwfrp(brbas session, yhxoa keySchedule, qfkqa flags)
        {
            return inner.vwfrp(session, keySchedule, flags);
        }

        public virtual krgyz<lzaya> brqam(ArrayView<byte> identity)
        {
            return inner.brqam(identity);
        }

        /// <summary>
        /// Not virtual, so subclasses cannot intercept it. Lookups through this path skip any
        /// bookkeeping a subclass does in brqam.
        /// </summary>
        public krgyz<lzaya> neyqi(ArrayView<byte> identity)
        {
            return inner.neyqi(identity);
        }

        public virtual ConcurrentDictionary<Guid, lzaya> vgiay => inner.vgiay;

        public void Dispose()
        {
            iiqdn(true);
            inner.Dispose();
        }

        /// <summary>
        /// Does nothing by default. Dispose calls it with true before disposing the inner cache.
        /// </summary>
        protected virtual void iiqdn(bool disposing)
        {
        }

        public virtual void zriyx(byte[] key, uurjx ticket)
        {
            inner.zriyx(key, ticket);
        }

        public virtual uurjx uyyrf(byte[] key)
        {
            return inner.uyyrf(key);
        }
    }
}
