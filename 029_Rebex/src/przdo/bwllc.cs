/*
 * Wraps another ticket cache and bounds how many tickets it keeps. Each ticket added through vwfrp
 * (when its flags pass xdbug) or zriyx is also appended to an ordering queue. Once the queue holds
 * more than capacity plus slack, a background cleanup is scheduled. It first drops expired or used
 * tickets from the shared dictionary, then evicts from the front of the queue until the count is
 * back to capacity. Disposal cancels the token, waits for the last scheduled cleanup task, and
 * then clears the queue.
 */
using System;
using System.Collections.Concurrent;
using System.Threading;
using System.Threading.Tasks;

namespace przdo
{
    internal class bwllc : jbixs
    {
        private readonly int capacity;
        private readonly int slack;
        private readonly dgwnx<lzaya> queue;
        private Task cleanupTask;
        private readonly szxxp cleanupRunning;
        private readonly CancellationTokenSource cancellation;
        /// <summary>
        /// Queue length above which cleanup is scheduled. Example: capacity 100 and slack 20 start
        /// cleanup at 121 entries, and the cleanup trims back to 100, so it does not fire on every
        /// add.
        /// </summary>
        private readonly int threshold;

        public bwllc(wkxtz inner, int maxCount, int extraCount) : base(inner)
        {
            if (maxCount <= 0)
            {
                throw new ArgumentOutOfRangeException(gp.he(88818));
            }
            if (extraCount < 0)
            {
                throw new ArgumentOutOfRangeException(gp.he(88779));
            }
            capacity = maxCount;
            slack = extraCount;
            threshold = capacity + slack;
            queue = new dgwnx<lzaya>();
            cleanupTask = rlpyr.ehaej;
            cleanupRunning = new szxxp();
            cancellation = new CancellationTokenSource();
        }

        public dgwnx<lzaya> ndjai => queue;

        public override lzaya kwlkd(brbas session, yhxoa keySchedule)
        {
            return vwfrp(session, keySchedule, qfkqa.wynxs);
        }

        public override lzaya vwfrp(brbas session, yhxoa keySchedule, qfkqa flags)
        {
            lzaya ticket = base.vwfrp(session, keySchedule, flags);
            // Only tickets whose flags have the oflve bit clear enter the queue. The others still
            // sit in the inner cache but never face count-based eviction.
            if (flags.xdbug())
            {
                queue.pqqyp(ticket);
            }
            if (queue.flred > threshold)
            {
                StartCleanup();
            }
            return ticket;
        }

        public override krgyz<lzaya> brqam(grzng<byte> identity)
        {
            krgyz<lzaya> result = base.brqam(identity);
            if (result.wopni)
            {
                // A successful lookup hands the found ticket to the queue's aedty, the same call
                // the cleanup applies to expired or used tickets.
                queue.aedty(result.zqxrh());
            }
            return result;
        }

        public override void zriyx(byte[] key, uurjx ticket)
        {
            base.zriyx(key, ticket);
            // Here the threshold is checked before the new ticket is queued, unlike in vwfrp,
            // where the check comes after.
            if (queue.flred > threshold)
            {
                StartCleanup();
            }
            queue.pqqyp(ticket.jcznd.zqxrh());
        }

        public override uurjx uyyrf(byte[] key)
        {
            if (queue.flred > threshold)
            {
                StartCleanup();
            }
            return base.uyyrf(key);
        }

        protected override void iiqdn(bool disposing)
        {
            base.iiqdn(disposing);
            cancellation.Cancel();
            // The token is cancelled first, so a running cleanup stops at its next check. The wait
            // then keeps the queue from being cleared while that cleanup still walks it.
            lwknm.uksce(new Func<Task>(GetCleanupTask)).Wait();
            queue.caohx();
        }

        private void StartCleanup()
        {
            // The result of sifee on the flag decides whether this caller schedules a run. The
            // flag is reset by feypv when the run ends.
            if (!cleanupRunning.sifee())
            {
                return;
            }
            cleanupTask = rlpyr.gdwzl(cleanupCallback, this);
        }

        private static euinp Cleanup(object state)
        {
            bwllc cache = (bwllc)state;
            try
            {
                dgwnx<lzaya> ticketQueue = cache.queue;
                ConcurrentDictionary<Guid, lzaya> tickets = cache.vgiay;
                CancellationToken token = cache.cancellation.Token;
                token.ThrowIfCancellationRequested();
                lzaya removed;
                // First pass: any ticket that is expired (vfduc) or marked used (nyqmt) is removed
                // from the dictionary under the Guid built from its identity bytes, and it is also
                // passed to the queue's aedty.
                foreach (lzaya ticket in tickets.Values)
                {
                    if (ticket.vfduc || ticket.nyqmt)
                    {
                        tickets.TryRemove(new Guid(ticket.xewwy.dcheq.rnckr), out removed);
                        ticketQueue.aedty(ticket);
                    }
                }
                // Second pass: takes entries from the front of the queue with przlg until the
                // count is at capacity, and removes each one from the dictionary too.
                while (ticketQueue.flred > cache.capacity)
                {
                    token.ThrowIfCancellationRequested();
                    lzaya oldest = ticketQueue.przlg().zqxrh();
                    tickets.TryRemove(new Guid(oldest.xewwy.dcheq.rnckr), out removed);
                }
            }
            catch (OperationCanceledException)
            {
            }
            catch (Exception)
            {
            }
            finally
            {
                // The flag is reset in finally, so a cancelled or failed run still lets a later
                // call schedule a new cleanup.
                cache.cleanupRunning.feypv();
            }
            return euinp.rhdaw;
        }

        /// <summary>
        /// A single cached delegate, so StartCleanup passes the same instance every time instead of
        /// creating one per call.
        /// </summary>
        private static readonly Func<object, euinp> cleanupCallback = Cleanup;

        private Task GetCleanupTask()
        {
            return cleanupTask;
        }
    }
}
