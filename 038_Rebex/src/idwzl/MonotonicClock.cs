/*
 * Gives a millisecond clock that starts at the wall clock but then advances only with
 * Environment.TickCount, so later changes to system time do not move it. baseTime is the
 * wall-clock value at tick zero; Milliseconds adds the current tick value and, under a lock,
 * shifts baseTime by one tick range whenever the counter has wrapped.
 */
using System;

namespace idwzl {
  internal class MonotonicClock {
    private const long MaxDrift = 60 * 1000,
                       TickCountRange = 0xFFFFFFFF;

    private static readonly MonotonicClock Default = new MonotonicClock();

    private readonly long maxDrift, tickRange;
    private readonly object syncRoot = new object();
    private long baseTime;

    public static DateTime Now {
      get {
        return ToDateTime(NowMilliseconds);
      }
    }

    public static long NowMilliseconds {
      get {
        return Default.Milliseconds;
      }
    }

    public static DateTime ToDateTime(long milliseconds) {
      // long.MaxValue acts as a never value; multiplying it by ticks per millisecond would
      // overflow.
      if(milliseconds == long.MaxValue) {
        return DateTime.MaxValue;
      }
      return new DateTime(milliseconds * TimeSpan.TicksPerMillisecond);
    }

    private static long SystemMilliseconds {
      get {
        return DateTime.Now.Ticks / TimeSpan.TicksPerMillisecond;
      }
    }

    private MonotonicClock() : this(MaxDrift, TickCountRange) {
    }

    public MonotonicClock(long maxDrift, long tickRange) {
      this.maxDrift = maxDrift;
      this.tickRange = tickRange;
      baseTime = SystemMilliseconds - TickCountPart;
    }

    public long Milliseconds {
      get {
        lock(syncRoot) {
          long now = SystemMilliseconds;
        do {
          long current = baseTime + TickCountPart;

          long difference = now - current;

          // Throws when the computed time runs more than maxDrift, one minute by default, ahead of
          // the wall clock.
          if(difference < -maxDrift) {
            throw new InvalidOperationException();
          }

          // With the default range the second test decides: any lag short of about 49.7 days minus
          // one minute is accepted.
          if(difference < maxDrift || difference < tickRange - maxDrift) {
            return current;
          }
          
          // Being behind by about a full range or more means the counter wrapped; each step adds
          // one full range of about 49.7 days until the result is close to the wall clock.
          baseTime += tickRange;
        } while(true);
        }
      }
    }

    private long TickCountPart {
      get {
        return (uint)Environment.TickCount % tickRange;
      }
    }
  }
}
