/*
 * Watchdog that calls timeoutCallback when the connection has been idle too long, or when a data
 * transfer has gone too long without data activity. The dataTransfer flag, read through irpeu and
 * changed by njszz and auqeq, picks which limit applies. Each activity call recomputes the
 * remaining time and reschedules a one-shot Timer. The timer callback either raises a timeout or
 * reschedules itself. Once errorCount exceeds 10, the timer is no longer rescheduled.
 */
using Rebex.Net;
using System;
using System.Threading;

namespace zalbenor
{
	internal class flffw : olyeq, IDisposable
	{
		public flffw(Action<eowyu> timeoutCallback, long idleTimeout, long dataTimeout, Action<string, Exception> errorCallback)
		{
			// Created with infinite due time and period, so it stays idle until ScheduleTimer
			// first sets it.
			this.timer = new Timer(new TimerCallback(this.OnTimerElapsed), null, -1, -1);
			this.startTime = DateTime.UtcNow;
			this.startTicks = jcljo.eeovd;
			this.idleTimeout = idleTimeout;
			this.dataTimeout = dataTimeout;
			this.timeoutCallback = timeoutCallback;
			this.errorCallback = errorCallback;
			this.disposed = new smrhl();
			this.dataTransfer = new smrhl();
		}

		public DateTime fifza
		{
			get
			{
				// Tick differences are treated as milliseconds: with startTicks 1000 and latest
				// activity 6000, this returns startTime plus 5 seconds.
				return this.startTime.AddMilliseconds((double)(Math.Max(this.lastActivity, this.lastDataActivity) - this.startTicks));
			}
		}

		public bool lmrcn
		{
			get
			{
				return this.idleTimedOut;
			}
		}

		public bool cktaj
		{
			get
			{
				return this.dataTimedOut;
			}
		}

		public void sqdqa()
		{
			// Also refreshes the data timestamp, so general activity restarts the data-transfer
			// countdown too.
			this.lastActivity = (this.lastDataActivity = jcljo.eeovd);
			this.UpdateTimer();
		}

		public void njszz()
		{
			this.lastDataActivity = jcljo.eeovd;
			this.dataTransfer.gjzuo();
			this.dataTimedOut = false;
			this.UpdateTimer();
		}

		public void auqeq()
		{
			this.dataTransfer.nvxyn();
			this.dataTimedOut = false;
			this.UpdateTimer();
		}

		public void ailnl()
		{
			// Only clears the flag and does not reschedule the timer.
			this.idleTimedOut = false;
		}

		private long GetRemainingTime()
		{
			if (this.dataTransfer.irpeu)
			{
				// During a transfer only data activity counts: with dataTimeout 30000 and 12000
				// elapsed, 18000 remains.
				long elapsed = jcljo.eeovd - this.lastDataActivity;
				if (this.dataTimeout <= 0L)
				{
					// A non-positive limit disables the timeout, and ScheduleTimer stops the timer
					// on long.MaxValue.
					return long.MaxValue;
				}
				return this.dataTimeout - elapsed;
			}
			else
			{
				// Outside a transfer, the later of the two timestamps counts, so data activity
				// also postpones the idle timeout.
				long elapsed = jcljo.eeovd - Math.Max(this.lastActivity, this.lastDataActivity);
				if (this.idleTimeout <= 0L)
				{
					return long.MaxValue;
				}
				return this.idleTimeout - elapsed;
			}
		}

		private void OnTimerElapsed(object state)
		{
			long remaining = 0L;
			try
			{
				remaining = this.GetRemainingTime();
				if (remaining <= 0L)
				{
					if (this.dataTransfer.irpeu)
					{
						this.dataTimedOut = true;
						// The timestamp is refreshed before the callback, so the recomputation
						// below yields a fresh full period instead of firing again at once.
						this.uhdkr(eowyu.fbclv);
						this.timeoutCallback(eowyu.fbclv);
					}
					else
					{
						this.idleTimedOut = true;
						this.uhdkr(eowyu.rwvyr);
						this.timeoutCallback(eowyu.rwvyr);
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
				this.errorCallback("An error occurred in timer callback: {0}", ex);
			}
			finally
			{
				// Runs even after an exception; if GetRemainingTime threw, remaining is still 0
				// and becomes a 100 ms retry.
				this.ScheduleTimer(remaining);
			}
		}

		public void uhdkr(eowyu kind)
		{
			if (kind == eowyu.fbclv)
			{
				this.lastDataActivity = jcljo.eeovd;
				return;
			}
			this.lastActivity = jcljo.eeovd;
		}

		private void UpdateTimer()
		{
			// Stops all rescheduling once disposed or after more than 10 errors.
			if (this.disposed.irpeu || this.errorCount > 10)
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
				this.errorCallback("An error occurred while computing timeout: {0}", ex);
			}
			finally
			{
				this.ScheduleTimer(remaining);
			}
		}

		private void ScheduleTimer(long dueTime)
		{
			if (this.disposed.irpeu || this.errorCount > 10)
			{
				return;
			}
			try
			{
				if (dueTime == long.MaxValue)
				{
					this.timer.Change(-1, -1);
				}
				else if (dueTime < 100L)
				{
					// Values below 100, including negative ones, are clamped to 100 ms; for
					// example, remaining -5 becomes 100.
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
				this.errorCallback("Cannot reschedule timer due to: {0}", ex);
			}
		}

		public void Dispose()
		{
			// The timer is disposed only when gjzuo returns true; otherwise the call does nothing.
			if (!this.disposed.gjzuo())
			{
				return;
			}
			this.timer.Dispose();
		}

		private readonly Timer timer;

		private readonly DateTime startTime;

		private readonly long startTicks;

		private readonly smrhl disposed;

		private readonly smrhl dataTransfer;

		private readonly long idleTimeout;

		private readonly long dataTimeout;

		private readonly Action<eowyu> timeoutCallback;

		private readonly Action<string, Exception> errorCallback;

		private long lastActivity;

		private long lastDataActivity;

		private bool idleTimedOut;

		private bool dataTimedOut;

		/// <summary>
		/// Counts failures in computing, callbacks and rescheduling. Above 10, the timer stops
		/// being updated.
		/// </summary>
		private int errorCount;
	}
}
