/*
 * Polls a list of bxanc entries for certificate changes; each entry holds a wgtyb URI, its options
 * and the last resolved fokqi in chbpg. Add resolves the URI once before listing the entry, and
 * CheckForChanges re-resolves every entry, gathers kiihy changes, stores the new values, then runs
 * each entry's sgigq callback and finally the Changed action. A lazily built timer can run
 * CheckForChanges on a period, sending its exceptions to Error. A SyncLock guards the list and a
 * BusyFlag keeps checks from overlapping.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;

namespace tzguv
{
  public class CertificateWatcher : IEnumerable<bxanc>, IEnumerable
  {
    private readonly SyncLock syncLock;
    private readonly List<bxanc> entries = new List<bxanc>();
    private readonly BusyFlag checking = new BusyFlag();
    private readonly Lazy<Timer> timer;
    public static readonly CertificateWatcher Default = new CertificateWatcher(true);
    public wxctx DefaultContext;
    public Action<IList<kiihy>> Changed;
    public Action<Exception> Error;

    public int Count
    {
      get
      {
        using (this.syncLock.Enter())
          return this.entries.Count;
      }
    }

    public CertificateWatcher(bool synchronized = true)
    {
      this.syncLock = new SyncLock(synchronized);
      // Lazy defers building the Timer until StartTimer or StopTimer first asks for it.
      this.timer = new Lazy<Timer>(new Func<Timer>(this.CreateTimer));
    }

    public bxanc Add(string uri, CertificateOptions options = null) => this.Add(wgtyb.tavgl(uri, options), options);

    public bxanc AddWithContext(string uri, wxctx context) => this.AddWithContext(wgtyb.tavgl(uri, null), context);

    public bxanc AddWithContext(wgtyb uri, wxctx context)
    {
      return this.Add(uri, new CertificateOptions() { Context = context });
    }

    public bxanc Add(wgtyb uri, CertificateOptions options = null)
    {
      if (uri == null)
        throw new ArgumentNullException(nameof (uri));
      // Resolution runs outside the lock and before listing, so if ltqnv throws, nothing is added.
      fokqi resolved = uri.ltqnv(options, options?.Context ?? this.DefaultContext);
      bxanc entry = new bxanc(uri, options)
      {
        chbpg = resolved
      };
      using (this.syncLock.Enter())
        this.entries.Add(entry);
      return entry;
    }

    public bool Remove(bxanc entry)
    {
      using (this.syncLock.Enter())
        return this.entries.Remove(entry);
    }

    public void CheckForChanges()
    {
      // A call arriving while a check is running returns at once and does nothing.
      if (!this.checking.TrySet())
        return;
      try
      {
        int index = 0;
        List<Exception> exceptionList = (List<Exception>) null;
        List<kiihy> changeList = (List<kiihy>) null;
        Action<IList<kiihy>> action;
        while (true)
        {
          bxanc entry;
          // The lock is held only to fetch one entry by index, so resolution runs unlocked and
          // entries added during the loop are still visited.
          using (this.syncLock.Enter())
          {
            if (index < this.entries.Count)
            {
              entry = this.entries[index++];
            }
            else
              break;
          }
          fokqi previous = entry.chbpg;
          fokqi current;
          try
          {
            cuxbt result = entry.qjzys.zdgxg(entry.hzzva, entry.ibckw ?? this.DefaultContext);
            // A nonzero kaoum, a null result or iyqvk, an equal qyhws per zxoxf.vxajh, or any
            // exception all count as no change; with no previous value, any resolved one is a
            // change.
            if ((int) result.kaoum != 0)
              continue;
            current = result.ugkeg;
            if (current == null || current.iyqvk == null)
              continue;
            if (previous != null && zxoxf.vxajh(current.iyqvk.qyhws, previous.iyqvk?.qyhws))
              continue;
          }
          catch
          {
            continue;
          }
          if (changeList == null)
            changeList = new List<kiihy>();
          changeList.Add(new kiihy(entry, previous, current));
        }
        if (changeList == null)
          return;
        // chbpg is updated before each callback, so the next check compares with the new value
        // even when the callback throws.
        for (int i = 0; i < changeList.Count; ++i)
        {
          kiihy change = changeList[i];
          change.egizn.chbpg = change.nhacx;
          Action<kiihy> callback = change.egizn.sgigq;
          if (callback != null)
          {
            try
            {
              callback(change);
            }
            catch (Exception ex)
            {
              exceptionList = exceptionList ?? new List<Exception>();
              exceptionList.Add(ex);
            }
          }
        }
        action = this.Changed;
        if (action != null)
        {
          try
          {
            action((IList<kiihy>) changeList);
          }
          catch (Exception ex)
          {
            exceptionList = exceptionList ?? new List<Exception>();
            exceptionList.Add(ex);
          }
        }
        // A throwing callback does not stop the rest; afterwards a single failure is wrapped in
        // InvalidOperationException and several in AggregateException.
        if (exceptionList == null || exceptionList.Count == 0)
          return;
        if (exceptionList.Count == 1)
          throw new InvalidOperationException("An error occurred in the user callback.", exceptionList[0]);
        throw new AggregateException("Multiple errors occurred in the user callback.", (IEnumerable<Exception>) exceptionList);
      }
      finally
      {
        this.checking.TryClear();
      }
    }

    public void StartTimer(TimeSpan period, bool startNow = false, bool allowShortPeriod = false)
    {
      // InfiniteTimeSpan skips the checks and stops ticking; otherwise the period must be at least
      // one second, and at least one minute unless allowShortPeriod is true, so 30 seconds passes
      // only with that flag.
      if (period != Timeout.InfiniteTimeSpan)
      {
        if (period < TimeSpan.FromSeconds(1.0))
          throw new ArgumentOutOfRangeException(nameof (period), "Timeout must be greater than 1 second.");
        if (!allowShortPeriod && period < TimeSpan.FromMinutes(1.0))
          throw new ArgumentException("Timeout must be greater than 1 minute.", nameof (period));
      }
      this.timer.Value.Change(startNow ? TimeSpan.Zero : period, period);
    }

    public void StopTimer()
    {
      this.timer.Value.Change(Timeout.InfiniteTimeSpan, Timeout.InfiniteTimeSpan);
    }

    /// <summary>
    /// A due time and period of -1 leave the timer idle until Change is called.
    /// </summary>
    private Timer CreateTimer() => new Timer(new TimerCallback(this.OnTimer), (object) null, -1, -1);

    private void OnTimer(object state)
    {
      try
      {
        this.CheckForChanges();
      }
      catch (Exception ex)
      {
        // Exceptions go to Error instead of escaping on the timer thread; with no Error handler
        // they are dropped.
        this.Error?.Invoke(ex);
      }
    }

    IEnumerator<bxanc> IEnumerable<bxanc>.GetEnumerator()
    {
      // The lock covers only creating the enumerator; iteration itself runs without it.
      using (this.syncLock.Enter())
        return (IEnumerator<bxanc>) this.entries.GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
      using (this.syncLock.Enter())
        return (IEnumerator) this.entries.GetEnumerator();
    }
  }
}
