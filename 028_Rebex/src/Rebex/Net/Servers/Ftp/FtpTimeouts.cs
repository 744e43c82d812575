using System;
using System.Threading;

namespace Rebex.Net.Servers.Ftp
{  
	/// <summary>
	/// Fires the idle timeout of the control connection and, in lingering mode, the lingering
	/// timeout, from one one-shot timer that is re-armed after each event.
	/// </summary>
	internal class FtpTimeouts : IFtpSessionTimeouts, IDisposable
	{
		private readonly Timer timer;

		private readonly DateTime startTime;

		/// <summary>
		/// Monotonic base that pairs with startTime, so monotonic stamps can be turned back into a
		/// wall-clock DateTime.
		/// </summary>
		private readonly long startTimestamp;

		private readonly long timeout;

		private readonly long lingeringTimeout;

		private readonly AtomicFlag disposed;

		private readonly AtomicFlag enteringLingeringMode;

		private readonly Action<FtpSessionTimeout> timeoutHandler;

		private readonly Action<string, Exception> reportError;

		private long lastControlConnectionActivity;

		private long lastSession;

		private bool isTimedOut;

		private bool isLingeringTimedOut;

		// the number of consecutive timer exceptions
		private int exceptionsCount;

		/// <summary>
		/// Gets a value indicating whether control connection has timed out.
		/// </summary>
		/// <value>
		///   <c>true</c> if this instance is timed out; otherwise, <c>false</c>.
		/// </value>
		public bool IsTimedOut
		{
			get
			{
				return isTimedOut;
			}
		}

		/// <summary>
		/// Gets a value indicating lingering timeout has elapsed.
		/// </summary>
		/// <value>
		///   <c>true</c> if this instance is lingering timed out; otherwise, <c>false</c>.
		/// </value>
		public bool IsLingeringTimedOut
		{
			get
			{
				return isLingeringTimedOut;
			}
		}

		/// <summary>
		/// Gets <see cref="DateTime"/> of the event resulting in the earliest timeout.
		/// </summary>
		/// <value>
		/// The earliest timeout.
		/// </value>
		public DateTime EarliestTimeout
		{
			get
			{
				long maxTimestamp = Math.Max(lastControlConnectionActivity, lastSession);
				// Converts the elapsed monotonic span into wall-clock time; for example, with a
				// start at 5000 ms and the latest activity at 65000 ms, the result is startTime
				// plus 60 s.
				return this.startTime.AddMilliseconds(unchecked(maxTimestamp - startTimestamp));
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="FtpTimeouts" /> class.
		/// </summary>
		/// <param name="timeoutHandler">Delegate to be called when timeout elapses.</param>
		/// <param name="timeout">Timeout interval in milliseconds. Use 0 to make it never time out. </param>
		/// <param name="lingeringTimeout">Timeout interval in milliseconds. Use 0 to make it never time out.</param>
		/// <param name="eventLog">Event log to report errors.</param>
		public FtpTimeouts(Action<FtpSessionTimeout> timeoutHandler, long timeout, long lingeringTimeout, Action<string, Exception> eventLog)
		{
			timer = new Timer(TimerCallback, null, Timeout.Infinite, Timeout.Infinite);
			startTime = DateTime.UtcNow;
			startTimestamp = MonotonicClock.Milliseconds;

			this.timeout = timeout;
			this.lingeringTimeout = lingeringTimeout;
			this.timeoutHandler = timeoutHandler;
			this.reportError = eventLog;

			disposed = new AtomicFlag();
			enteringLingeringMode = new AtomicFlag();
		}

		/// <summary>
		/// Updates both last session and control connection activity to now, and restarts the timer.
		/// </summary>
		public void StartSession()
		{
			// Both stamps are reset so that neither idle mode inherits stale activity.
			lastControlConnectionActivity = lastSession = MonotonicClock.Milliseconds;

			ReScheduleTimer();
		}

		/// <summary>
		/// Leaves lingering mode and restarts the timer.
		/// </summary>
		public void ExitLingeringMode()
		{
			enteringLingeringMode.Reset();
			isLingeringTimedOut = false;

			ReScheduleTimer();
		}

		/// <summary>
		/// Updates the last session activity to now and enters lingering mode.
		/// </summary>
		public void EnterLingeringMode()
		{
			lastSession = MonotonicClock.Milliseconds;

			// The flag only switches which deadline ComputeRemainingInterval measures, and
			// ExitLingeringMode clears it again.
			enteringLingeringMode.TrySet();
			isLingeringTimedOut = false;

			ReScheduleTimer();
		}

		/// <summary>
		/// Resets timeout conditions. Should be called when timeout is recognized and properly handled.
		/// </summary>
		public void ResolveTimeout()
		{
			isTimedOut = false;
		}

		/// <summary>
		/// Computes the remaining interval.
		/// </summary>
		/// <returns>Number of milliseconds until the next event</returns>
		private long ComputeRemainingInterval()
		{
			long maxTimestamp;
			long remaining;
			if (enteringLingeringMode.IsSet)
			{
				// In lingering mode only lastSession counts, so control-connection activity does
				// not extend the lingering deadline.
				maxTimestamp = unchecked(MonotonicClock.Milliseconds - lastSession);
				if (lingeringTimeout > 0)
				{
					// Negative or zero means the deadline has passed; for example, 30000 - 31000
					// gives -1000.
					remaining = lingeringTimeout - maxTimestamp;
					return remaining;
				}
				else
					return long.MaxValue;
			}
			else
			{
				maxTimestamp = unchecked(MonotonicClock.Milliseconds - Math.Max(lastControlConnectionActivity, lastSession));
				if (timeout > 0)
				{
					remaining = timeout - maxTimestamp;
					return remaining;
				}
				else
					return long.MaxValue;
			}
		}

		/// <summary>
		/// To be called whenever the timer fires.
		/// </summary>
		/// <param name="state">Not used.</param>
		private void TimerCallback(object state)
		{
			long remaining = 0;
			try
			{
				remaining = ComputeRemainingInterval();

				if (remaining <= 0)
				{
					if (enteringLingeringMode.IsSet)
					{
						isLingeringTimedOut = true;
						// Touching the activity stamp before calling the handler restarts the
						// interval, so the next check does not fire again immediately.
						NotifyActivity(FtpSessionTimeout.LingeringTimeout);
						timeoutHandler(FtpSessionTimeout.LingeringTimeout);
					}
					else
					{
						isTimedOut = true;
						NotifyActivity(FtpSessionTimeout.ControlConnectionTimeout);
						timeoutHandler(FtpSessionTimeout.ControlConnectionTimeout);
					}

					// Recomputed after the stamp update, so the re-arm in finally waits a full
					// interval rather than firing again at once.
					remaining = ComputeRemainingInterval();
				}
			}
			catch (ObjectDisposedException)
			{
				// Returning here skips the finally re-arm only in effect, because ReScheduleTimer
				// also bails out once disposed.
				return;
			}
			catch (Exception exception)
			{
				exceptionsCount++;

				reportError("An error occurred in timer callback: {0}", exception);
			}
			finally
			{
				ReScheduleTimer(remaining);
			}
		}

		/// <summary>
		/// Notifies <see cref="FtpTimeouts"/> about a control connection or lingering mode activity.
		/// </summary>
		/// <param name="activity">Type of activity.</param>
		public void NotifyActivity(FtpSessionTimeout activity)
		{
			switch (activity)
			{
				case FtpSessionTimeout.LingeringTimeout:
					lastSession = MonotonicClock.Milliseconds;
					break;

				default:
					lastControlConnectionActivity = MonotonicClock.Milliseconds;
					break;
			}
		}

		/// <summary>
		/// Reschedules the underlying timer.
		/// </summary>
		/// <param name="remaining">Time remaining, in milliseconds.</param>
		private void ReScheduleTimer(long remaining)
		{
			// Both flags are checked without a lock, so a call racing with Dispose is caught by
			// the ObjectDisposedException handler below.
			if (disposed.IsSet || exceptionsCount > 10)
				return;

			try
			{
				if (remaining == long.MaxValue)
				{
					// no timeout
					timer.Change(Timeout.Infinite, Timeout.Infinite);
				}
				else
				{
					// A 100 ms floor keeps an overdue or negative interval from spinning the
					// timer; for example, -1000 becomes 100.
					if (remaining < 100)
						timer.Change(100, Timeout.Infinite);
					else
						timer.Change(remaining, Timeout.Infinite);
				}
			}
			catch (ObjectDisposedException)
			{
				// not reporting
			}
			catch (Exception exception)
			{
				exceptionsCount++;
				reportError("Cannot reschedule timer due to: {0}", exception);
			}
		}

		/// <summary>
		/// Reschedules the underlying timer.
		/// </summary>
		private void ReScheduleTimer()
		{
			if (disposed.IsSet || exceptionsCount > 10)
				return;

			// If computing the interval fails, 0 is passed on, which becomes the 100 ms retry.
			long remaining = 0;
			try
			{
				remaining = ComputeRemainingInterval();
			}
			catch (Exception exception)
			{
				exceptionsCount++;
				reportError("An error occurred while computing timeout: {0}", exception);
			}
			finally
			{
				ReScheduleTimer(remaining);
			}
		}

		public void Dispose()
		{
			// TrySet makes Dispose idempotent; only the first call disposes the timer.
			if (!disposed.TrySet())
				return;

			timer.Dispose();
		}
	}
}
