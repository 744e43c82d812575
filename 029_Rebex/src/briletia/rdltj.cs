/*
 * Holds a request built around a send-data record (hctfk), an optional key schedule and a byte
 * payload. lyleb stores these and copies key items and key info from the schedule when it has a
 * value, or uses defaults when it does not. ijhqj sets the payload. On the zuceq override, the
 * scheduled key item is disposed, and when yyogm.sdgyi is set the payload is handed to llnny.azvbb
 * before bsjil runs.
 */
using System;
using briletia;
namespace briletia;

internal class rdltj : jrbdt, ylyfu, hsulb
{
	private oyrcz<xfilg> keySchedule;

	private twgis<rdltj> pool;

	/// <summary>
	/// Set by hpriw and cleared by lyleb. When true, snyvi disposes the result of ldwez() rather
	/// than the scheduled item itself.
	/// </summary>
	private volatile bool useDerivedKey;

	private oyrcz<iegtu> keyItems;

	private hoffh keyInfo;

	private ekhih<byte> payload;

	private myrmt sendDataInfo;

	public lppzy octca
	{
		get
		{
			return hctfk.iyktk;
		}
	}

	public oyrcz<object> kstzv
	{
		get
		{
			return hctfk.puswx;
		}
	}

	public oyrcz<iegtu> cfsvm
	{
		get
		{
			return keyItems;
		}
		private set
		{
			keyItems = value;
		}
	}

	public hoffh taxfg
	{
		get
		{
			return keyInfo;
		}
		private set
		{
			keyInfo = value;
		}
	}

	public ekhih<byte> nolzu
	{
		get
		{
			return payload;
		}
		private set
		{
			payload = value;
		}
	}

	public myrmt hctfk
	{
		get
		{
			return sendDataInfo;
		}
		private set
		{
			sendDataInfo = value;
		}
	}

	rdltj ylyfu.wsnmi
	{
		get
		{
			return this;
		}
	}

	int ylyfu.derka
	{
		get
		{
			return gqduj.phksg;
		}
	}

	public rdltj(myrmt sendDataInfo, int connectionId, long requestId, oyrcz<xfilg> keySchedule, kqhwe<int> tcs, System.Threading.CancellationToken cancellationToken, System.Threading.CancellationTokenSource dataFlowCts, int timeoutInMs)
		: base(gqtsm.hjpes, sendDataInfo.jbejy, tcs, connectionId, requestId, cancellationToken, dataFlowCts, timeoutInMs)
	{
		// lyleb repeats the base setup through pgfma with the same arguments and leaves pool null.
		lyleb(sendDataInfo, connectionId, requestId, keySchedule, tcs, cancellationToken, dataFlowCts, timeoutInMs, null);
	}

	protected rdltj()
	{
	}

	public virtual void snyvi()
	{
		oyrcz<xfilg> schedule = keySchedule;
		// Nothing is disposed when the schedule reports aiuai or its item reports whoyf.
		if (schedule.aiuai)
		{
			return;
		}
		xfilg item = schedule.scozr();
		if (item.whoyf)
		{
			return;
		}
		if (useDerivedKey)
		{
			item = item.ldwez();
		}
		item.Dispose();
	}

	public virtual rdltj ijhqj(ekhih<byte> p0)
	{
		// Returns this so payload assignment can be chained.
		nolzu = p0;
		return this;
	}

	public virtual void hpriw()
	{
		useDerivedKey = true;
	}

	public void lyleb(myrmt p0, int p1, long p2, oyrcz<xfilg> p3, kqhwe<int> p4, System.Threading.CancellationToken p5, System.Threading.CancellationTokenSource p6, int p7, twgis<rdltj> p8)
	{
		pgfma(gqtsm.hjpes, p0.jbejy, p4, p1, p2, p5, p6, p7);
		if (p0 == null)
		{
			throw new ArgumentNullException(global::fb.fq(51071));
		}
		hctfk = p0;
		keySchedule = p3;
		// Key items and key info come from the schedule's current item only when lnbhc is true.
		if (p3.lnbhc)
		{
			xfilg scozr = p3.scozr();
			cfsvm = scozr.mmvim;
			taxfg = scozr.lhdzk;
		}
		else
		{
			cfsvm = oyrcz<iegtu>.fjkmq;
			taxfg = sakim.rverg;
		}
		// Clearing the flag here means each lyleb call starts from the non-derived item.
		useDerivedKey = false;
		pool = p8;
	}

	protected override void lwrno()
	{
		nolzu = ekhih<byte>.zutdb;
	}

	protected override void zuceq()
	{
		// snyvi runs before the yyogm.sdgyi check, so the key item is released even when the rest
		// is skipped.
		snyvi();
		if (!yyogm.sdgyi)
		{
			return;
		}
		lppzy lppzy = octca;
		// Only for this kind value is an attached puswx item disposed, through a cast to fxpkk.
		if ((byte)lppzy == 22)
		{
			oyrcz<object> oyrczVar = hctfk.puswx;
			if (oyrczVar.lnbhc)
			{
				oyrczVar = hctfk.puswx;
				(oyrczVar.scozr() as fxpkk).Dispose();
			}
		}
		llnny.azvbb(nolzu);
		bsjil();
	}

	System.Threading.Tasks.Task hsulb.qhivu(zvxfj p0)
	{
		return p0.kqkow(this);
	}

	public static rdltj vhjvb()
	{
		return new rdltj();
	}
}
