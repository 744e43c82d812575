/*
 * Watches two inactivity timeouts using one System.Threading.Timer that fires once and is rearmed
 * after each check. Activity is stored as rcruk.agovv ticks in two clocks, inark and jwtnv. While
 * qmwgb.kkhin is set, only jwtnv is measured against seuqm; otherwise the later of the two clocks
 * is measured against lahad. When the time left runs out, bzvud sets the matching flag, restarts
 * that clock, calls fzkib and rearms. vkpzr starts the watch, crkxr and kxthr change qmwgb and
 * rearm, and Dispose stops the timer.
 */
namespace lagni
{
	using System;
	using System.Threading;

	internal class vnjuk : nrwmq, IDisposable
	{
		private readonly Timer duaad;

		private readonly DateTime rxice;

		private readonly long xqztz;

		private readonly smszp burnz;

		private readonly smszp qmwgb;

		private readonly long lahad;

		private readonly long seuqm;

		private readonly Action<zmtqs> fzkib;

		private readonly Action<string, Exception> funke;

		private long inark;

		private long jwtnv;

		private bool jkuvj;

		private bool lnzlu;

		/// <summary>
		/// Error count; once it exceeds 10, kachg and acgyy stop rearming, so a timer that keeps
		/// failing dies out.
		/// </summary>
		private int tbdyh;

		public bool tpoof
		{
			get
			{
				return this.jkuvj;
			}
		}

		public bool tonfi
		{
			get
			{
				return this.lnzlu;
			}
		}

		public vnjuk(Action<zmtqs> p0, long p1, long p2, Action<string, Exception> p3)
		{
			// The timer is created disarmed, with due time and period both -1, so nothing fires
			// until kachg or bzvud schedules it.
			this.duaad = new Timer(new TimerCallback(this.bzvud), null, -1, -1);
			this.rxice = DateTime.UtcNow;
			// The wall time and the tick are captured together so that smawg can turn later ticks
			// into wall time.
			this.xqztz = rcruk.agovv;
			this.lahad = p1;
			this.seuqm = p2;
			this.fzkib = p0;
			this.funke = p3;
			this.burnz = new smszp();
			this.qmwgb = new smszp();
		}

		public DateTime smawg
		{
			get
			{
				long num = Math.Max(this.inark, this.jwtnv);
				// Tick differences are added as milliseconds. For example, if the latest activity
				// is 60000 ticks after construction, the result is the construction time plus 60
				// seconds.
				return this.rxice.AddMilliseconds((double)(num - this.xqztz));
			}
		}

		public void vkpzr()
		{
			// Both clocks start now, so the first check measures a full limit.
			this.inark = this.jwtnv = rcruk.agovv;
			this.kachg();
		}

		public void crkxr()
		{
			this.jwtnv = rcruk.agovv;
			this.qmwgb.zijzf();
			this.lnzlu = false;
			this.kachg();
		}

		public void kxthr()
		{
			this.qmwgb.xhnfg();
			this.lnzlu = false;
			this.kachg();
		}

		public void zxdil()
		{
			// Only the flag is cleared; the timer is not rearmed here.
			this.jkuvj = false;
		}

		private long imuhu()
		{
			long num;
			if (this.qmwgb.kkhin)
			{
				num = rcruk.agovv - this.jwtnv;
				if (this.seuqm > 0L)
				{
					return this.seuqm - num;
				}
				// A limit of zero or less means no timeout, and long.MaxValue tells acgyy to stop
				// the timer.
				return long.MaxValue;
			}
			// For example, with lahad at 30000 and the latest activity 25000 ticks ago, 5000
			// remain.
			num = rcruk.agovv - Math.Max(this.inark, this.jwtnv);
			if (this.lahad > 0L)
			{
				return this.lahad - num;
			}
			return long.MaxValue;
		}

		private void bzvud(object p0)
		{
			long num = 0L;
			try
			{
				num = this.imuhu();
				if (num <= 0L)
				{
					if (this.qmwgb.kkhin)
					{
						this.lnzlu = true;
						this.rziko(zmtqs.yehes);
						this.fzkib(zmtqs.yehes);
					}
					else
					{
						this.jkuvj = true;
						this.rziko(zmtqs.olttm);
						this.fzkib(zmtqs.olttm);
					}
					// The time is recomputed after rziko restarted the clock, so the next firing
					// is a full limit away; a lahad of 30000 gives about 30000 again.
					num = this.imuhu();
				}
			}
			catch (ObjectDisposedException)
			{
			}
			catch (Exception exception)
			{
				this.tbdyh++;
				this.funke("An error occurred in timer callback: {0}", exception);
			}
			finally
			{
				// This runs even after an error. If imuhu threw, num is still 0, so the timer
				// retries after the 100 floor.
				this.acgyy(num);
			}
		}

		public void rziko(zmtqs p0)
		{
			// yehes stamps jwtnv, and any other value stamps inark.
			if (p0 == zmtqs.yehes)
			{
				this.jwtnv = rcruk.agovv;
			}
			else
			{
				this.inark = rcruk.agovv;
			}
		}

		private void kachg()
		{
			if (this.burnz.kkhin || this.tbdyh > 10)
			{
				return;
			}
			long num = 0L;
			try
			{
				num = this.imuhu();
			}
			catch (Exception exception)
			{
				this.tbdyh++;
				this.funke("An error occurred while computing timeout: {0}", exception);
			}
			finally
			{
				this.acgyy(num);
			}
		}

		private void acgyy(long p0)
		{
			if (this.burnz.kkhin || this.tbdyh > 10)
			{
				return;
			}
			try
			{
				if (p0 == long.MaxValue)
				{
					// No limit applies, so the timer is stopped instead of scheduled.
					this.duaad.Change(-1, -1);
				}
				else if (p0 < 100L)
				{
					// Small or negative amounts are raised to 100, so an expired timeout fires
					// soon rather than immediately in a loop.
					this.duaad.Change(100, -1);
				}
				else
				{
					// The period is -1, so each firing runs once and depends on bzvud to rearm.
					this.duaad.Change(p0, -1L);
				}
			}
			catch (ObjectDisposedException)
			{
			}
			catch (Exception exception)
			{
				this.tbdyh++;
				this.funke("Cannot reschedule timer due to: {0}", exception);
			}
		}

		public void Dispose()
		{
			// The timer is disposed only when zijzf returns true. A callback already running that
			// then calls Change gets ObjectDisposedException, which acgyy ignores.
			if (!this.burnz.zijzf())
			{
				return;
			}
			this.duaad.Dispose();
		}
	}
}
