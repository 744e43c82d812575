/*
 * Runs actions one at a time on a background thread, with currentTask as a single-task slot.
 * TryStart claims the empty slot atomically and sets the auto-reset event; Run executes the task,
 * clears the slot, then calls onTaskFinished, which may start the next task. Close ends the loop
 * at once or only when idle.
 */
using System;
using System.Threading;

namespace idwzl {
  internal class CompactWorkerThread {
    private static readonly Action noOpTask;

    private readonly AutoResetEvent signal = new AutoResetEvent(false);
    private readonly Thread thread;
    private volatile bool closed;

    private Action currentTask;
    private readonly Action onTaskFinished;

    public CompactWorkerThread(Action onTaskFinished) {
      if(null == onTaskFinished) {
        throw new ArgumentNullException("onTaskFinished");
      }

      this.onTaskFinished = onTaskFinished;
      thread = new Thread(Run);
      thread.IsBackground = true;
      thread.Start();
    }

    public bool TryStart(Action task) {
      EnsureNotClosed();
      // Succeeds only when the slot is empty; a caller arriving while a task is pending or running
      // gets false.
      Action previous = Interlocked.CompareExchange<Action>(ref currentTask, task, null);
      if(null != previous) {
        return false;
      }

      signal.Set();
      return true;
    }

    public bool Close(bool force) {
      if(closed) {
        return true;
      }

      if(!force) {
        // Parks the no-op task in the empty slot so no TryStart can claim it; if a task already
        // holds the slot, nothing changes and false is returned.
        if(null == Interlocked.CompareExchange<Action>(ref currentTask, noOpTask, null)) {
          closed = true;
          signal.Set();
          return true;
        }

        return false;
      }

      closed = true;
      signal.Set();
      return true;
    }

    private void EnsureNotClosed() {
      if(closed) {
        throw new ObjectDisposedException("ThreadPoolCompact");
      }
    }

    private void Run() {
      for(;;) {
        signal.WaitOne();
        Action task = Interlocked.CompareExchange<Action>(ref currentTask, null, null);
        if(null != task) {
          try {
            task();
          } catch {
          }
        }

        // thread should be closed
        if(closed) {
          break;
        }

        // reset current task
        currentTask = null;
        // invoke the callback, which will usually start a new task
        onTaskFinished();
      }
    }

    static CompactWorkerThread() {
      noOpTask = delegate { };
    }
  }
}
