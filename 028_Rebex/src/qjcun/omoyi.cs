/*
 * Runs an idle watchdog on one one-shot Timer that is rearmed after each tick and each state
 * change. Activity times come from searb.aekfe. While the data flag is set, only data activity
 * counts, against dataTimeout. Otherwise the later of control and data activity counts, against
 * controlTimeout. When time runs out, timeoutCallback receives the kind that expired. Errors are
 * counted, and after more than ten, rescheduling stops.
 */
using System;
using System.Threading;

namespace qjcun
{
    internal class omoyi : rrfvi, IDisposable
    {
        private readonly Timer timer;
        private readonly baphj disposed;
        private readonly baphj dataTransfer;
        private readonly long controlTimeout;
        private readonly long dataTimeout;
        private readonly Action<ygtdv> timeoutCallback;
        private readonly Action<string, Exception> errorHandler;

        private long lastControlActivity;
        private long lastDataActivity;
        private int errorCount;

        public omoyi(Action<ygtdv> timeoutCallback, long controlTimeout, long dataTimeout, Action<string, Exception> errorHandler)
        {
            // Created disarmed; it only starts counting when abzyj or another caller runs
            // Reschedule.
            timer = new Timer(OnTimer, null, Timeout.Infinite, Timeout.Infinite);
            this.controlTimeout = controlTimeout;
            this.dataTimeout = dataTimeout;
            this.timeoutCallback = timeoutCallback;
            this.errorHandler = errorHandler;
            disposed = new baphj();
            dataTransfer = new baphj();
        }

        public void abzyj()
        {
            // Resets both timestamps so the full control timeout applies from now.
            lastControlActivity = lastDataActivity = searb.aekfe;
            Reschedule();
        }

        public void nuerp()
        {
            lastDataActivity = searb.aekfe;
            // Marks data activity and raises the flag, so GetRemainingTime switches to
            // dataTimeout.
            dataTransfer.cwoib();
            Reschedule();
        }

        public void vifmq()
        {
            dataTransfer.mfulb();
            Reschedule();
        }

        private long GetRemainingTime()
        {
            if (!dataTransfer.ssnql)
            {
                // With controlTimeout 60000 and the latest activity 45000 ago, 15000 remains.
                var idle = searb.aekfe - Math.Max(lastControlActivity, lastDataActivity);
                return controlTimeout - idle;
            }
            var dataIdle = searb.aekfe - lastDataActivity;
            return dataTimeout - dataIdle;
        }

        private void OnTimer(object state)
        {
            // Starts at zero so a failure still reschedules, at the 1000 minimum.
            long remaining = 0;
            try
            {
                remaining = GetRemainingTime();
                if (remaining <= 0)
                {
                    // The finally still reschedules with the non-positive value, so the callback
                    // repeats about every second until activity is recorded or the watchdog is
                    // disposed.
                    timeoutCallback(dataTransfer.ssnql ? ygtdv.xjsfr : ygtdv.wgikf);
                }
            }
            catch (ObjectDisposedException)
            {
            }
            catch (Exception ex)
            {
                errorCount++;
                errorHandler(global::bt.cj(19444), ex);
            }
            finally
            {
                ScheduleTimer(remaining);
            }
        }

        /// <summary>
        /// Only stamps the time without rescheduling; the next tick recomputes the remaining time.
        /// </summary>
        void rrfvi.svqig(ygtdv p0)
        {
            if (p0 == ygtdv.xjsfr)
            {
                lastDataActivity = searb.aekfe;
            }
            else
            {
                lastControlActivity = searb.aekfe;
            }
        }

        private void Reschedule()
        {
            if (disposed.ssnql || errorCount > 10)
            {
                return;
            }
            var remaining = 0L;
            try
            {
                remaining = GetRemainingTime();
            }
            catch (Exception ex)
            {
                errorCount++;
                errorHandler(global::bt.cj(19423), ex);
            }
            finally
            {
                ScheduleTimer(remaining);
            }
        }

        private void ScheduleTimer(long dueTime)
        {
            if (disposed.ssnql || errorCount > 10)
            {
                return;
            }
            try
            {
                // Waits shorter than 1000, including zero and negative ones, are raised to 1000
                // ms.
                if (dueTime < 1000L)
                {
                    timer.Change(1000, Timeout.Infinite);
                    return;
                }
                // Infinite period keeps the timer one-shot; each tick must rearm it.
                timer.Change(dueTime, Timeout.Infinite);
            }
            catch (ObjectDisposedException)
            {
                return;
            }
            catch (Exception ex)
            {
                errorCount++;
                errorHandler(global::bt.cj(19340), ex);
            }
        }

        public void Dispose()
        {
            // Only the call for which cwoib returns true disposes the timer.
            if (!disposed.cwoib())
            {
                return;
            }
            timer.Dispose();
        }
    }
}
