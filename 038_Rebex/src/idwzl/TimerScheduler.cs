/*
 * Keeps one-shot callbacks keyed by due Environment.TickCount values and drives them from one
 * System.Threading.Timer armed for the nearest entry. Schedule validates the delay and adds an
 * entry; each add, removal or firing ends in Reschedule, which arms or stops the timer. OnTimer
 * removes every entry due within the tolerance and hands each callback to vkrwi.zeoyy instead of
 * calling it under the lock. Disposing the returned entry cancels it.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace idwzl {
  internal class TimerScheduler : IDisposable {
    /// <summary>
    /// Entries due in fewer than 3 ms count as due now, so the timer is not armed for tiny waits.
    /// </summary>
    private const int DueTolerance = 3;

    private static readonly int InfiniteTimeout;

    private readonly object syncRoot = new object();

    private readonly List<TimerEntry> entries = new List<TimerEntry>();

    /// <summary>
    /// Due tick the timer is armed for, or null when stopped; lets StartTimer skip redundant Change
    /// calls.
    /// </summary>
    private int? scheduledDueTime;
    private Timer timer;
    private static readonly vdguj<TimerScheduler> instance;

    private TimerScheduler() {
      timer = new Timer(OnTimer, null, InfiniteTimeout, InfiniteTimeout);
    }

    public static TimerScheduler Instance {
      get {
        return instance.dddus;
      }
    }

    private static IDisposable ScheduleCore(TimerCallback action, object state, double delay) {
      // int.MaxValue is excluded so the truncated delay stays below it; the int cast drops
      // fractional milliseconds.
      if(delay >= 2147483647) {
        throw new ArgumentOutOfRangeException("delay", "Maximum delay is " + 2147483646 + "ms");
      }

      if(delay < 0) {
        throw new ArgumentOutOfRangeException("delay", "Delay must be a non-negative number");
      }

      if(null == action) {
        throw new ArgumentNullException("action");
      }

      return instance.dddus.AddEntry(action, state, (int)delay);
    }

    public static IDisposable Schedule(TimerCallback action, object state, TimeSpan delay) {
      return ScheduleCore(action, state, delay.TotalMilliseconds);
    }

    public void Dispose() {
      Timer current = Interlocked.Exchange<Timer>(ref timer, null);
      if(null == current) {
        return;
      }

      current.Dispose();
    }

    private IDisposable AddEntry(TimerCallback action, object state, int delay) {
      // Tick arithmetic wraps: with TickCount 2147483000 and delay 1000 the due time is
      // -2147483296, and Subtract still yields a 1000 ms distance.
      int dueTime = AddTicks(Environment.TickCount, delay);
      TimerEntry entry = new TimerEntry(this, action, state, dueTime);
      lock(syncRoot) {
        entries.Add(entry);
      }
      Reschedule();
      return entry;
    }

    private void StopTimer() {
      lock(syncRoot) {
        if(scheduledDueTime == null) {
          return;
        }
        scheduledDueTime = null;
        timer.Change(InfiniteTimeout, InfiniteTimeout);
      }
    }

    private TimerEntry FindNearest(out int wait) {
      lock(syncRoot) {
        if(0 == entries.Count) {
          wait = int.MaxValue;
          return null;
        }

        int now = Environment.TickCount;
        TimerEntry nearest = null;
        wait = int.MaxValue;
        foreach(TimerEntry current in entries) {
          int remaining = Subtract(current.DueTime, now);
          if(remaining < wait) {
            nearest = current;
            wait = remaining;
          }
        }

        // A negative remainder means overdue; it and small waits become 0 so the timer fires at
        // once.
        wait = (wait < DueTolerance) ? 0 : wait;
        return nearest;
      }
    }

    private void OnTimer(object state) {
      lock(syncRoot) {
        scheduledDueTime = null;
        int wait;
        TimerEntry entry;
        // Rescans after each removal until the nearest entry is not yet due; Monitor locks are
        // reentrant, so the nested lock in FindNearest does not block.
        while((entry = FindNearest(out wait)) != null && Subtract(entry.DueTime, Environment.TickCount) < DueTolerance) {
          // Copied so the delegate captures this iteration's entry, not the variable the loop
          // reassigns.
          TimerEntry dueEntry = entry;
          vkrwi.zeoyy(new WaitCallback(delegate {
            dueEntry.Callback(dueEntry.State);
          }), null);
          entries.Remove(entry);
        }
      }
      Reschedule();
    }

    private void Reschedule() {
      lock(syncRoot) {
        int wait;
        TimerEntry entry = FindNearest(out wait);
        if(null == entry) {
          StopTimer();
        } else {
          StartTimer(wait);
        }
      }
    }

    private void RemoveEntry(TimerEntry entry) {
      lock(syncRoot) {
        // An entry already fired or removed is not found, so disposing it again does nothing.
        if(!entries.Remove(entry)) {
          return;
        }

        Reschedule();
      }
    }

    private void StartTimer(int wait) {
      lock(syncRoot) {
        int dueTime = AddTicks(Environment.TickCount, wait);
        // Rearms only when the target due tick changes, so repeated Reschedule calls do not
        // restart the timer.
        if(dueTime != scheduledDueTime || scheduledDueTime == null) {
          scheduledDueTime = dueTime;
          timer.Change(wait, InfiniteTimeout);
        }
      }
    }

    private int Subtract(int left, int right) {
      return left - right;
    }

    private int AddTicks(int left, int right) {
      return left + right;
    }

    static TimerScheduler() {
      InfiniteTimeout = -1;

      instance = new vdguj<TimerScheduler>(() => new TimerScheduler());
    }

    private class TimerEntry : IComparable<TimerEntry>, IDisposable {
      private readonly TimerScheduler owner;
      public TimerCallback Callback {
        get; private set;
      }

      public object State {
        get; private set;
      }

      public int DueTime {
        get; private set;
      }

      public TimerEntry(TimerScheduler owner, TimerCallback callback, object state, int dueTime) {
        this.owner = owner;
        Callback = callback;
        State = state;
        DueTime = dueTime;
      }

      public int CompareTo(TimerEntry other) {
        return DueTime.CompareTo(other.DueTime);
      }

      public void Dispose() {
        owner.RemoveEntry(this);
      }
    }
  }
}
