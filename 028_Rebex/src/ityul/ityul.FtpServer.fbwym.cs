/*
 * Watches a session for inactivity with one one-shot Timer that is re-armed after each event.
 * Stamps from cprme.lsfgd are compared in milliseconds with the idle timeout or, while a transfer
 * is flagged active, with the transfer timeout; a timeout of 0 or less turns that check off. When
 * time runs out, the matching flag is set, that activity stamp is reset, and the callback receives
 * sggxf.fkjtz for a transfer or sggxf.dcizn for idle. Errors go to the error callback, and after
 * more than ten of them the timer is no longer rescheduled.
 */
#pragma warning disable CS1591, CS0419
using System;
using System.Threading;
using Rebex;
using Rebex.Net.Servers.Ftp;
namespace ityul
{
    internal class fbwym : tshhq, System.IDisposable
    {
        private readonly System.Threading.Timer timer;
        private readonly System.DateTime startTime;
        private readonly long startTicks;
        private readonly dqdia disposed;
        private readonly dqdia transferActive;
        private readonly long idleTimeout;
        private readonly long transferTimeout;
        private readonly System.Action<sggxf> timeoutCallback;
        private readonly System.Action<string, System.Exception> errorCallback;
        private long lastActivity;
        private long lastTransferActivity;
        private bool idleTimedOut;
        private bool transferTimedOut;
        private int errorCount;
        public bool gakhh
        {
            get
            {
                return this.idleTimedOut;
            }
        }

        public bool hrtzd
        {
            get
            {
                return this.transferTimedOut;
            }
        }

        public fbwym(System.Action<sggxf> callback, long idleTimeout, long transferTimeout, System.Action<string, System.Exception> errorCallback)
        {
            // Created disabled (due time -1); nothing fires until jlzpt, hrbzk or wasaj
            // reschedules it.
            this.timer = new System.Threading.Timer(new System.Threading.TimerCallback(this.OnTimerElapsed), null, -1, -1);
            this.startTime = System.DateTime.UtcNow;
            this.startTicks = cprme.lsfgd;
            this.idleTimeout = idleTimeout;
            this.transferTimeout = transferTimeout;
            this.timeoutCallback = callback;
            this.errorCallback = errorCallback;
            this.disposed = new dqdia();
            this.transferActive = new dqdia();
        }

        /// <summary>
        /// Converts the latest stamp to a DateTime by adding its offset from startTicks to
        /// startTime. Example: startTicks 5000 and a latest stamp of 7500 give startTime plus 2.5
        /// seconds.
        /// </summary>
        public System.DateTime atpwo
        {
            get
            {
                long latest = System.Math.Max(this.lastActivity, this.lastTransferActivity);
                return this.startTime.AddMilliseconds((double)(latest - this.startTicks));
            }
        }

        /// <summary>
        /// Marks control activity and also refreshes the transfer stamp, so the event counts toward
        /// both timeouts.
        /// </summary>
        public void jlzpt()
        {
            this.lastActivity = this.lastTransferActivity = cprme.lsfgd;
            this.Reschedule();
        }

        /// <summary>
        /// Starts transfer tracking; from now on the transfer timeout, not the idle one, decides
        /// when the timer fires.
        /// </summary>
        public void hrbzk()
        {
            this.lastTransferActivity = cprme.lsfgd;
            this.transferActive.rtudo();
            this.transferTimedOut = false;
            this.Reschedule();
        }

        /// <summary>
        /// Ends transfer tracking; the idle timeout applies again, measured from the later of the
        /// two stamps.
        /// </summary>
        public void wasaj()
        {
            this.transferActive.pdbqw();
            this.transferTimedOut = false;
            this.Reschedule();
        }

        /// <summary>
        /// Clears only the idle flag; hrbzk and wasaj clear the transfer flag.
        /// </summary>
        public void ekjns()
        {
            this.idleTimedOut = false;
        }

        /// <summary>
        /// Returns the milliseconds left, which are negative once overdue, or long.MaxValue when
        /// the relevant timeout is off. Example: idleTimeout 30000 with the last activity 12000 ms
        /// ago gives 18000.
        /// </summary>
        private long ComputeRemaining()
        {
            long elapsed;
            if (this.transferActive.yvydb)
            {
                elapsed = cprme.lsfgd - this.lastTransferActivity;
                if (this.transferTimeout > 0L)
                {
                    return this.transferTimeout - elapsed;
                }

                return long.MaxValue;
            }

            long idle = cprme.lsfgd - System.Math.Max(this.lastActivity, this.lastTransferActivity);
            if (this.idleTimeout > 0L)
            {
                return this.idleTimeout - idle;
            }

            return long.MaxValue;
        }

        private void OnTimerElapsed(object state)
        {
            long remaining = 0L;
            try
            {
                remaining = this.ComputeRemaining();
                // On expiry the flag is set first, then ptbja restamps the expired kind, so the
                // recomputed remaining time is a full new period rather than another immediate
                // expiry.
                if (remaining <= 0L)
                {
                    if (this.transferActive.yvydb)
                    {
                        this.transferTimedOut = true;
                        this.ptbja(sggxf.fkjtz);
                        this.timeoutCallback.Invoke(sggxf.fkjtz);
                    }
                    else
                    {
                        this.idleTimedOut = true;
                        this.ptbja(sggxf.dcizn);
                        this.timeoutCallback.Invoke(sggxf.dcizn);
                    }

                    remaining = this.ComputeRemaining();
                }

                return;
            }
            catch (System.ObjectDisposedException)
            {
                return;
            }
            catch (System.Exception error)
            {
                this.errorCount++;
                this.errorCallback.Invoke("An error occurred in timer callback: {0}", error);
                return;
            }
            finally
            {
                // Always re-arms. If an error left remaining at 0, the retry comes after the 100
                // ms floor.
                this.ChangeTimer(remaining);
            }
        }

        public void ptbja(sggxf kind)
        {
            if (kind == sggxf.fkjtz)
            {
                this.lastTransferActivity = cprme.lsfgd;
            }
            else
            {
                this.lastActivity = cprme.lsfgd;
            }
        }

        private void Reschedule()
        {
            // Rescheduling stops after disposal, or once more than ten errors have been counted.
            if (this.disposed.yvydb || this.errorCount > 10)
            {
                return;
            }

            long remaining = 0L;
            try
            {
                remaining = this.ComputeRemaining();
                return;
            }
            catch (System.Exception error)
            {
                this.errorCount++;
                this.errorCallback.Invoke("An error occurred while computing timeout: {0}", error);
                return;
            }
            finally
            {
                // Runs even after an error; remaining is then 0, so the timer fires again after
                // 100 ms.
                this.ChangeTimer(remaining);
            }
        }

        private void ChangeTimer(long dueTime)
        {
            if (this.disposed.yvydb || this.errorCount > 10)
            {
                return;
            }

            try
            {
                // long.MaxValue disables the timer. Anything under 100 ms, including negative
                // overdue values, is raised to 100 ms. Otherwise a single shot is set for the
                // exact remaining time.
                if (dueTime == long.MaxValue)
                {
                    this.timer.Change(-1, -1);
                }
                else if (dueTime < 100L)
                {
                    this.timer.Change(100, -1);
                }
                else
                {
                    this.timer.Change(dueTime, -1L);
                }
            }
            catch (System.ObjectDisposedException)
            {
            }
            catch (System.Exception error)
            {
                this.errorCount++;
                this.errorCallback.Invoke("Cannot reschedule timer due to: {0}", error);
            }
        }

        public void Dispose()
        {
            // When rtudo on the disposed flag returns false, Dispose returns without touching the
            // timer.
            if (!this.disposed.rtudo())
            {
                return;
            }

            this.timer.Dispose();
        }
    }
}
#pragma warning restore
