/*
 * Watches a session for idle and data-transfer timeouts using one one-shot timer, rearmed for the
 * time left after every change. Activity is stamped in monotonic milliseconds; a wall-clock start
 * time is kept only to report LastActivity. While a transfer is active, only the data timeout
 * counts, measured from the last data activity. Otherwise the idle timeout runs from the latest
 * activity of either kind. On expiry the monitor sets the matching flag, restarts that countdown
 * and invokes the timeout callback, and errors go to the error callback.
 */
using System;
using System.Threading;
namespace Rebex.FileServer.Internal;

internal class SessionTimeoutMonitor : ActivityTracker, IDisposable
{
    private readonly Timer timer;
    private readonly DateTime startTime;
    private readonly long startTicks;
    private readonly AtomicFlag disposed;
    private readonly AtomicFlag transferActive;
    private readonly long idleTimeout;
    private readonly long dataTimeout;
    private readonly Action<ActivityKind> timeoutCallback;
    private readonly Action<string, Exception> errorCallback;
    private long lastControlActivity;
    private long lastDataActivity;
    private bool idleTimedOut;
    private bool dataTimedOut;
    private int errorCount;

    public bool IsIdleTimedOut => idleTimedOut;
    public bool IsDataTimedOut => dataTimedOut;

    public SessionTimeoutMonitor(Action<ActivityKind> onTimeout, long idleTimeoutMilliseconds, long dataTimeoutMilliseconds, Action<string, Exception> onError)
    {
        // Created disarmed: nothing fires until Restart, BeginTransfer or EndTransfer arms it.
        timer = new Timer(OnTimer, null, -1, -1);
        startTime = DateTime.UtcNow;
        startTicks = MonotonicClock.Milliseconds;
        idleTimeout = idleTimeoutMilliseconds;
        dataTimeout = dataTimeoutMilliseconds;
        timeoutCallback = onTimeout;
        errorCallback = onError;
        disposed = new AtomicFlag();
        transferActive = new AtomicFlag();
    }

    public DateTime LastActivity
    {
        get
        {
            var ticks = Math.Max(lastControlActivity, lastDataActivity);
            // Converts monotonic milliseconds back to wall-clock time: with startTicks 1000 and
            // latest activity at 61000, this returns startTime plus 60 seconds.
            return startTime.AddMilliseconds(ticks - startTicks);
        }
    }

    public void Restart()
    {
        lastControlActivity = lastDataActivity = MonotonicClock.Milliseconds;
        Reschedule();
    }

    public void BeginTransfer()
    {
        lastDataActivity = MonotonicClock.Milliseconds;
        transferActive.TrySet();
        dataTimedOut = false;
        Reschedule();
    }

    public void EndTransfer()
    {
        transferActive.TryReset();
        dataTimedOut = false;
        Reschedule();
    }

    public void ClearIdleTimeout()
    {
        idleTimedOut = false;
    }

    private long GetRemainingTime()
    {
        if (transferActive.IsSet)
        {
            var elapsed = MonotonicClock.Milliseconds - lastDataActivity;
            // A zero or negative timeout yields long.MaxValue, which ScheduleTimer turns into a
            // disabled timer.
            return dataTimeout > 0 ? dataTimeout - elapsed : long.MaxValue;
        }

        var idle = MonotonicClock.Milliseconds - Math.Max(lastControlActivity, lastDataActivity);
        // With idleTimeout 30000 and 25000 ms since the latest control or data activity, 5000
        // remains.
        return idleTimeout > 0 ? idleTimeout - idle : long.MaxValue;
    }

    private void OnTimer(object? state)
    {
        var remaining = 0L;
        try
        {
            remaining = GetRemainingTime();
            if (remaining <= 0)
            {
                if (transferActive.IsSet)
                {
                    dataTimedOut = true;
                    // Recording activity before the callback restarts the countdown, so the same
                    // timeout is reported again only after another full period.
                    RegisterActivity(ActivityKind.Data);
                    timeoutCallback(ActivityKind.Data);
                }
                else
                {
                    idleTimedOut = true;
                    RegisterActivity(ActivityKind.Control);
                    timeoutCallback(ActivityKind.Control);
                }

                remaining = GetRemainingTime();
            }
        }
        catch (ObjectDisposedException)
        {
        }
        catch (Exception error)
        {
            errorCount += 1;
            errorCallback(EncodedStrings.Get(600), error);
        }
        finally
        {
            // Runs even after an exception; remaining is then still 0, and ScheduleTimer raises
            // that to a 100 ms retry.
            ScheduleTimer(remaining);
        }
    }

    public void RegisterActivity(ActivityKind kind)
    {
        if (kind == ActivityKind.Data)
            lastDataActivity = MonotonicClock.Milliseconds;
        else
            lastControlActivity = MonotonicClock.Milliseconds;
    }

    private void Reschedule()
    {
        // Once more than ten errors have been counted, this and ScheduleTimer stop touching the
        // timer, which keeps its last setting.
        if (disposed.IsSet || errorCount > 10) return;
        var remaining = 0L;
        try
        {
            remaining = GetRemainingTime();
        }
        catch (Exception error)
        {
            errorCount += 1;
            errorCallback(EncodedStrings.Get(545), error);
        }
        finally
        {
            ScheduleTimer(remaining);
        }
    }

    private void ScheduleTimer(long dueTime)
    {
        if (disposed.IsSet || errorCount > 10) return;
        try
        {
            if (dueTime == long.MaxValue)
                timer.Change(-1, -1);
            else if (dueTime < 100)
                timer.Change(100, -1);
            else
                timer.Change(dueTime, -1);
        }
        catch (ObjectDisposedException)
        {
        }
        catch (Exception error)
        {
            errorCount += 1;
            errorCallback(EncodedStrings.Get(1008), error);
        }
    }

    public void Dispose()
    {
        // TrySet succeeds only once, so the timer is disposed a single time even when Dispose is
        // called repeatedly.
        if (!disposed.TrySet()) return;
        timer.Dispose();
    }
}
