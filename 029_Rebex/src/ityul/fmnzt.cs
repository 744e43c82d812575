/*
 * Base class for a service whose lifecycle runs as a guarded state machine, and the state is
 * changed only through ChangeState, which checks each move with IsTransitionAllowed. Starting
 * (rcmzd) or attaching a session (qppyw) moves rolgy to btvpf to oxxow; shutdown (gmksi) moves to
 * omkie, runs RunShutdown, then to awgpj. RunShutdown runs the subclass's xvyeb once, and jocad
 * reaches it once through hgzze.
 */
using Rebex;
using System;
using System.Diagnostics;
using System.Threading;
namespace ityul;
internal abstract class fmnzt:nghep,acjei
{
	private const int DisposedValue=1;

	private const int ShutdownStartedValue=1;

	private const int NotDisposedValue=0;

	private const int NotShutdownValue=0;

	private const string TransitionNotAllowedMessage="Invalid lifecycle. Transition from the state '{0}' to the state {1} is not allowed";

	private const string UnexpectedStateMessage="Invalid lifecycle. Expected current state '{0}', but was '{1}'.";

	public static readonly nmgda[] shbnt=new nmgda[0];

	private int disposeCount;

	private int shutdownCount;

	private zlada session;

	private zvwlp state;

	private readonly object stateLock;

	private readonly fzakx<wfxiq> shutdownCompletion=new fzakx<wfxiq>();

	public abstract string kzxci
	{
		get;
	}

	public abstract nmgda[] dkceu();

	protected internal abstract yrpio qxzhi(lendp p0, icgws p1, int p2);

	protected abstract yrpio xvyeb();

	protected zlada kszna
	{
		get
		{
			return session;
		}
		private set
		{
			session=value;
		}
	}

	public zvwlp bdwti
	{
		get
		{
			object obj=stateLock;
			Monitor.Enter(obj);
			try
			{
				return state;
			}
			finally
			{
				Monitor.Exit(obj);
			}
		}
	}

	public Rebex.ILogWriter tlusf
	{
		get
		{
			return kszna.kvjqz;
		}
		set
		{
			kszna.kvjqz=value;
		}
	}

	public yrpio lqtll => shutdownCompletion.yaoei;

	protected fmnzt(zlada p0)
	{
		kszna=p0;
		stateLock=new object();
		state=zvwlp.rolgy;
	}

	public virtual yrpio rcmzd(zrbod p0)
	{
		ChangeState(zvwlp.btvpf);
		ChangeState(zvwlp.oxxow);
		return prepw.petod;
	}

	public virtual async yrpio gmksi()
	{
		// ChangeState returns the previous state, so a service still in rolgy skips RunShutdown
		// and goes straight to awgpj.
		if (ChangeState(zvwlp.omkie)==zvwlp.rolgy)
		{
			ChangeState(zvwlp.awgpj);
			return;
		}
		await tmirz.zamqo(RunShutdown(), false);
		ChangeState(zvwlp.awgpj);
	}

	protected internal virtual void qppyw(zlada p0)
	{
		if (p0==null)
		{
			throw new ArgumentNullException("session");
		}
		ChangeState(zvwlp.btvpf);
		kszna=p0;
		ChangeState(zvwlp.oxxow);
	}

	private async yrpio RunShutdown()
	{
		try
		{
			try
			{
				// Only the first caller runs xvyeb; any later caller, from gmksi or disposal,
				// awaits shutdownCompletion instead.
				if (Interlocked.Increment(ref shutdownCount)!=1)
				{
					await tmirz.ymuij<wfxiq>(shutdownCompletion.yaoei, false);
					return;
				}
				await tmirz.zamqo(xvyeb(), false);
			}
			catch (Exception ex)
			{
				// The exception is logged and passed to shutdownCompletion, and the finally block
				// then also calls nnpqj with kwxkp.
				kszna.rkroo(LogLevel.Debug, "Unexpected exception in Service Shutdown: {0}", ex);
				shutdownCompletion.tsdhl(ex);
			}
		}
		finally
		{
			shutdownCompletion.nnpqj(wfxiq.kwxkp);
		}
	}

	public async yrpio jocad()
	{
		// A second or later call returns at once, so hgzze and SuppressFinalize run at most once.
		if (Interlocked.Increment(ref disposeCount)!=1)
		{
			return;
		}
		await tmirz.zamqo(hgzze(), false);
		GC.SuppressFinalize(this);
	}

	protected virtual async yrpio hgzze()
	{
		await tmirz.zamqo(RunShutdown(), false);
	}

	[Conditional("DEBUG")]
	protected void trkfr()
	{
		if (disposeCount>=1)
		{
			throw new ObjectDisposedException("Service");
		}
	}

	private zvwlp ChangeState(zvwlp p0)
	{
		// The state is read under its own lock and the lock is taken again below. The recheck
		// catches another thread changing the state in between.
		zvwlp current = bdwti;
		if (IsTransitionAllowed(current, p0))
		{
			object obj = stateLock;
			Monitor.Enter(obj);
			try
			{
				if (current!=state)
				{
					throw new InvalidOperationException(kgqsw.ivxxz("Invalid lifecycle. Expected current state '{0}', but was '{1}'.", current, p0));
				}
				state=p0;
			}
			finally
			{
				Monitor.Exit(obj);
			}
			return current;
		}
		throw new InvalidOperationException(kgqsw.ivxxz("Invalid lifecycle. Transition from the state '{0}' to the state {1} is not allowed", current, p0));
	}

	/// <summary>
	/// Example: oxxow may go to zrcoe or omkie, but not back to btvpf. awgpj and zrcoe permit no
	/// further move.
	/// </summary>
	private static bool IsTransitionAllowed(zvwlp p0, zvwlp p1)
	{
		return p0 switch
		{
			zvwlp.rolgy => p1 == zvwlp.btvpf || p1 == zvwlp.omkie, 
			zvwlp.btvpf => p1 == zvwlp.oxxow || p1 == zvwlp.zrcoe, 
			zvwlp.oxxow => p1 == zvwlp.zrcoe || p1 == zvwlp.omkie, 
			zvwlp.omkie => p1 == zvwlp.awgpj || p1 == zvwlp.zrcoe, 
			zvwlp.awgpj => false, 
			zvwlp.zrcoe => false, 
			_ => throw new ArgumentException(kgqsw.clswl("Invalid state {0}", p0)), 
		};
	}
}
