/*
 * Optional lock: when enabled, Enter takes a Monitor lock and returns a disposable that releases
 * it; when disabled, a shared no-op disposable is returned, so callers write using (x.Enter())
 * either way.
 */
using System;

namespace tzguv
{
  internal class SyncLock
  {
    private readonly SyncLock.MonitorLock monitorLock;

    public SyncLock(bool enabled)
    {
      if (enabled)
        this.monitorLock = new SyncLock.MonitorLock();
    }

    public IDisposable Enter()
    {
      return this.monitorLock != null ? this.monitorLock.Enter() : SyncLock.NullLock.Instance;
    }

    public IDisposable TryEnter(int timeout, out bool entered)
    {
      entered = false;
      // With locking disabled, entered stays false even though the caller gets the no-op.
      return this.monitorLock != null ? this.monitorLock.TryEnter(timeout, out entered) : SyncLock.NullLock.Instance;
    }

    private class NullLock : IDisposable
    {
      public static readonly IDisposable Instance = new SyncLock.NullLock();

      void IDisposable.Dispose()
      {
      }
    }

    private class MonitorLock : IDisposable
    {
      private readonly object syncRoot = new object();

      public IDisposable Enter()
      {
        System.Threading.Monitor.Enter(this.syncRoot);
        return this;
      }

      public IDisposable TryEnter(int timeout, out bool entered)
      {
        entered = System.Threading.Monitor.TryEnter(this.syncRoot, timeout);
        // On timeout the no-op comes back, so disposing it never exits a monitor this thread does
        // not hold.
        return entered ? this : SyncLock.NullLock.Instance;
      }

      void IDisposable.Dispose()
      {
        System.Threading.Monitor.Exit(this.syncRoot);
      }
    }
  }
}
