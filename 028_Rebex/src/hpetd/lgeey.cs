/*
 * Tracks idle and transfer timeouts for a session with a single one-shot timer. tnbkp resets both
 * clocks, qklgo refreshes the transfer clock and marks a transfer active, and okeni clears that
 * mark; each then reschedules the timer for the time left. When the timer fires with no time left,
 * the matching clock is refreshed, the timeout callback runs, and the timer is set for the next
 * full period. Errors are counted and reported, and after more than 10 of them, or after Dispose,
 * the timer is no longer rescheduled.
 */
using System;
using System.Threading;

namespace hpetd
{
    internal class lgeey : hpgee, IDisposable
    {
        private readonly Timer timer;

        private readonly nwdtk disposed;

        private readonly nwdtk transferActive;

        private readonly long idleTimeout;

        private readonly long transferTimeout;

        private readonly Action<ctpoi> timeoutCallback;

        private readonly Action<string, Exception> errorCallback;

        private long lastCommandTime;

        private long lastTransferTime;

        private int errorCount;

        public lgeey(Action<ctpoi> timeoutCallback, long idleTimeout, long transferTimeout, Action<string, Exception> errorCallback)
        {
            // Created disabled (due time -1), so nothing fires until the first Reschedule.
            this.timer = new Timer(OnTimer, null, -1, -1);
            this.idleTimeout = idleTimeout;
            this.transferTimeout = transferTimeout;
            this.timeoutCallback = timeoutCallback;
            this.errorCallback = errorCallback;
            this.disposed = new nwdtk();
            this.transferActive = new nwdtk();
        }

        public void tnbkp()
        {
            this.lastCommandTime = (this.lastTransferTime = raacm.fdjcj);
            this.Reschedule();
        }

        public void qklgo()
        {
            this.lastTransferTime = raacm.fdjcj;
            this.transferActive.urzfa();
            this.Reschedule();
        }

        public void okeni()
        {
            this.transferActive.fxyjw();
            this.Reschedule();
        }

        private long GetRemainingTime()
        {
            // During a transfer only the transfer clock counts. Otherwise idle time runs from the
            // later of the two clocks: idleTimeout 300000, command at 1000, transfer at 5000 and
            // now 65000 give 300000 - 60000 = 240000.
            if (this.transferActive.rdaaf)
            {
                long elapsed = raacm.fdjcj - this.lastTransferTime;
                return this.transferTimeout - elapsed;
            }
            long idle = raacm.fdjcj - Math.Max(this.lastCommandTime, this.lastTransferTime);
            return this.idleTimeout - idle;
        }

        private void OnTimer(object state)
        {
            long remaining = 0L;
            try
            {
                remaining = this.GetRemainingTime();
                if (remaining <= 0)
                {
                    if (this.transferActive.rdaaf)
                    {
                        // The clock is refreshed before the callback, so the recomputed remaining
                        // time is a full new period rather than zero or less, which would fire
                        // again after the 100 minimum.
                        this.yjjyb(ctpoi.vwyhk);
                        this.timeoutCallback(ctpoi.vwyhk);
                    }
                    else
                    {
                        this.yjjyb(ctpoi.wvbpf);
                        this.timeoutCallback(ctpoi.wvbpf);
                    }
                    remaining = this.GetRemainingTime();
                }
            }
            catch (ObjectDisposedException)
            {
            }
            catch (Exception ex)
            {
                this.errorCount++;
                this.errorCallback(ca.cp(16241), ex);
            }
            finally
            {
                // Runs even after an error, so the timer keeps going with the fallback remaining
                // value of 0.
                this.ScheduleTimer(remaining);
            }
        }

        /// <summary>
        /// Refreshes the transfer clock for vwyhk and the command clock for any other kind.
        /// </summary>
        public void yjjyb(ctpoi kind)
        {
            if (kind == ctpoi.vwyhk)
            {
                this.lastTransferTime = raacm.fdjcj;
            }
            else
            {
                this.lastCommandTime = raacm.fdjcj;
            }
        }

        private void Reschedule()
        {
            // Scheduling stops for good once disposed or after more than 10 errors.
            if (this.disposed.rdaaf || this.errorCount > 10)
            {
                return;
            }
            long remaining = 0L;
            try
            {
                remaining = this.GetRemainingTime();
            }
            catch (Exception ex)
            {
                this.errorCount++;
                this.errorCallback(ca.cp(16216), ex);
            }
            finally
            {
                this.ScheduleTimer(remaining);
            }
        }

        private void ScheduleTimer(long dueTime)
        {
            if (this.disposed.rdaaf || this.errorCount > 10)
            {
                return;
            }
            try
            {
                // Due times below 100 are raised to 100, so an overdue -50 fires in 100 ms. The
                // period of -1 keeps the timer one-shot, and OnTimer rearms it.
                if (dueTime < 100)
                {
                    this.timer.Change(100, -1);
                }
                else
                {
                    this.timer.Change(dueTime, -1L);
                }
            }
            catch (ObjectDisposedException)
            {
            }
            catch (Exception ex)
            {
                this.errorCount++;
                this.errorCallback(ca.cp(16041), ex);
            }
        }

        public void Dispose()
        {
            // Only a call for which urzfa returns true disposes the timer.
            if (this.disposed.urzfa())
            {
                this.timer.Dispose();
            }
        }
    }
}
