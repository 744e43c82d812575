/*
 * Runs one SSH channel that hosts a shell, exec or subsystem service (rkysm). Incoming channel
 * packets go through xyykb, which checks and shrinks the local window, passes data to the service
 * and answers channel requests. Outgoing data, EOF, exit status and close go through snobp and
 * bkgvq. Both directions share the yhcno state flags and the window counters, all guarded by the
 * epyao lock; bkgvq also serializes its send-order checks under the imadc async lock and reuses
 * packet objects from the wotyp pool. Shutdown (hmcis) marks the channel stopped, wakes any sender
 * waiting for window space, stops the service and completes ekuav; disposal runs it and then
 * releases the remaining resources.
 */
using hyohg = System.Threading.CancellationToken;
using bcxzt = Rebex.Unit;
using Rebex;
using System;
using System.Diagnostics;
using System.Threading;
namespace idwzl;
internal class yeeac : ihozz, hapfl, IDisposable, dfofa
{
	/// <summary>
	/// Reusable outgoing channel packet holding either a dkmjc message body or a block of data
	/// bytes. It is rented from the wotyp pool and filled through ryjsx, oehyc or ttjjg, each of
	/// which clears the other payload.
	/// </summary>
	private class yxjwm : ugxos
	{
		private readonly int sftvh;

		private dkmjc mlbrm;

		private int dqaym;

		private supgy<byte>? ambwo;

		/// <summary>
		/// Writes the recipient channel number first. A dkmjc body takes precedence over bytes. The
		/// data-type code is written only when dqaym is not -1, which ttjjg pairs with vrked.odrxf
		/// instead of vrked.agtsa.
		/// </summary>
		protected override void mpcdp(hhquf p0)
		{
			p0.wppfx(sftvh);
			if (mlbrm != null)
			{
				mlbrm.goutx(p0);
				return;
			}
			if (ambwo.HasValue)
			{
				if (dqaym != -1)
				{
					p0.wppfx(dqaym);
				}
				supgy<byte> value = ambwo.Value;
				p0.rvboc(value.ayntb, value.mlwpx, value.gecka);
			}
		}

		public yxjwm(int p0)
			: base(default(vrked))
		{
			this.sftvh = p0;
		}

		public void ryjsx(dkmjc p0)
		{
			mlbrm = p0;
			ambwo = null;
			buine = p0.mmfwc;
		}

		public void oehyc(vrked p0)
		{
			mlbrm = null;
			ambwo = null;
			buine = p0;
		}

		/// <summary>
		/// Validates the buffer range before wrapping it, so bad offsets fail here rather than when
		/// the packet is written.
		/// </summary>
		public void pkadh(int p0, byte[] p1, int p2, int p3)
		{
			svbxn.qgwci(p1, p2, p3);
			ttjjg(lpujd.tgfmc(p1, p2, p3), p0);
		}

		public void ttjjg(supgy<byte> p0, int p1)
		{
			mlbrm = null;
			dqaym = p1;
			ambwo = p0;
			buine = ((p1 != -1) ? vrked.odrxf : vrked.agtsa);
		}

		/// <summary>
		/// True for byte payloads and non-mdirt bodies; for an mdirt it returns that request's
		/// pglrd value.
		/// </summary>
		public override bool lhjtn
		{
			get
			{
				if (mlbrm == null)
				{
					return true;
				}
				mdirt mdirt = mlbrm as mdirt;
				if (mdirt == null)
				{
					return true;
				}
				return mdirt.pglrd;
			}
		}

		/// <summary>
		/// The clone gets its own byte array copied from ambwo, so it does not share the data
		/// buffer with this packet; a dkmjc body is shared by reference.
		/// </summary>
		public override ugxos tfrvz()
		{
			yxjwm yxjwm = new yxjwm(sftvh)
			{
				mlbrm = mlbrm,
				dqaym = dqaym,
				buine = buine
			};
			if (ambwo.HasValue)
			{
				supgy<byte> value = ambwo.Value;
				supgy<byte> value2 = lpujd.ijtpe(new byte[value.ncwsp]);
				ambwo.Value.ejmjt(value2);
				yxjwm.ambwo = value2;
			}
			else
			{
				yxjwm.ambwo = null;
			}
			return yxjwm;
		}
	}

	/// <summary>
	/// Describes one item to send before it is copied into a pooled yxjwm, or sent as is when woept
	/// is set.
	/// </summary>
	private struct oltid
	{
		[oasrs]
		public readonly lfksj woept;

		[oasrs]
		public readonly vrked? qxwzy;

		[oasrs]
		public dkmjc nmehy;

		[oasrs]
		public supgy<byte> htuas;

		[oasrs]
		public readonly int ylynj;

		/// <summary>
		/// True only for an exit-status request. It relies on the dkmjc constructor copying the
		/// body's mmfwc into qxwzy.
		/// </summary>
		public bool bxsaz
		{
			get
			{
				return qxwzy == vrked.izxzl && nmehy != null && ((mdirt)nmehy).sdkov == "exit-status";
			}
		}

		public bool cyron
		{
			get
			{
				return qxwzy == vrked.rxzra;
			}
		}

		/// <summary>
		/// Sets both nmehy and qxwzy, so the type tests in bxsaz, cyron and bbsgp also work for
		/// message bodies.
		/// </summary>
		public oltid(dkmjc p0)
		{
			this = default(oltid);
			nmehy = p0;
			qxwzy = p0.mmfwc;
		}

		public oltid(vrked p0)
		{
			this = default(oltid);
			qxwzy = p0;
		}

		public oltid(supgy<byte> p0, int p1)
		{
			this = default(oltid);
			htuas = p0;
			ylynj = p1;
		}

		public oltid(lfksj p0)
		{
			this = default(oltid);
			woept = p0;
		}

		public bool bbsgp()
		{
			return qxwzy == vrked.zmiuv;
		}

		/// <summary>
		/// Precedence is body, then bare packet type, then data bytes; a data item reaches the last
		/// branch because its constructor leaves both of the others unset.
		/// </summary>
		public void xklmu(yxjwm p0)
		{
			if (nmehy != null)
			{
				p0.ryjsx(nmehy);
			}
			else if (qxwzy.HasValue)
			{
				p0.oehyc(qxwzy.Value);
			}
			else
			{
				p0.ttjjg(htuas, ylynj);
			}
		}
	}

	/// <summary>
	/// Send-order flags checked in bkgvq: iejsz marks close sent, bmoar EOF sent and onkkc exit
	/// status sent; wvvvy is only the starting value.
	/// </summary>
	[FlagsAttribute]
	private enum jgdqk
	{
		wvvvy = 1,
		iejsz = 2,
		bmoar = 4,
		onkkc = 8
	}

	private const int wfadi = 1;

	private const int phrwo = 0;

	/// <summary>
	/// Channel number reported by hwmpr and used in log messages.
	/// </summary>
	private readonly int cevmm;

	/// <summary>
	/// Channel number written into every outgoing packet by yxjwm.
	/// </summary>
	private readonly int wfbzr;

	private readonly uapip imadc;

	/// <summary>
	/// Pool of up to five reusable packets, created by tkwle.
	/// </summary>
	private readonly horkd<yxjwm> wotyp;

	private readonly pniiu cjlkd;

	private readonly tbjjo yfuix;

	private readonly DateTime bwiqj;

	/// <summary>
	/// Largest data chunk per packet. The constructor clamps the peer's value to 256..32768, so 100
	/// becomes 256 and 40000 becomes 32768.
	/// </summary>
	private readonly uint puwsn;

	/// <summary>
	/// Local window: bytes the peer may still send before fgnyn grants more.
	/// </summary>
	private long saejn;

	/// <summary>
	/// Remote window: bytes that may still be sent. Zero makes snobp wait on eyiqq.
	/// </summary>
	private long prloy;

	/// <summary>
	/// Running totals of bytes received (fvtrv) and sent (lkkmu).
	/// </summary>
	private long fvtrv;

	private long lkkmu;

	private const int dbydb = 5;

	/// <summary>
	/// Channel state flags. Most branches test and change them under epyao.
	/// </summary>
	private bllyp yhcno;

	private rkysm ycefo;

	private int ftfzg;

	private string wgdpj;

	private int wuhmb;

	private int wptrh;

	/// <summary>
	/// Pending waiter for a success/failure reply. xyykb completes it when the reply arrives, and
	/// hmcis cancels it on shutdown.
	/// </summary>
	private clydx<bool> yuibz;

	private readonly clydx<Rebex.Net.SshChannelExitStatus> cipvq;

	private readonly clydx<bcxzt> ekuav;

	private readonly kowpr eyiqq;

	private readonly object epyao = new object();

	/// <summary>
	/// Exit status from the peer's first exit-status or exit-signal request; later ones are
	/// ignored. Handed to cipvq when close is received.
	/// </summary>
	private Rebex.Net.SshChannelExitStatus yagyd;

	private jgdqk hilny;

	private const string dtzbs = "Send channel is closed. Close message already sent.";

	private const string hjprs = "Unexpected packet. Process exit packet already sent. Expected Eof or Close packet.";

	private const string iywpr = "Send channel is closed. Eof message already sent.";

	public int hwmpr => cevmm;

	public int comxx => wfbzr;

	public bool itdpo => ycefo != null;

	public uybxl<Rebex.Net.SshChannelExitStatus> vfqcn => cipvq.rwslw;

	public uasit nxkta => ekuav.rwslw;

	int hapfl.zbrfb => cevmm;

	string ihozz.qzbfm => (ycefo == null) ? "none" : ycefo.mavaq;

	rkysm ihozz.lcalk => ycefo;

	DateTime ihozz.wpmwb => bwiqj;

	long ihozz.bwddf => fvtrv;

	long ihozz.hyevd => lkkmu;

	string hapfl.mpsut => cjlkd.qbygp;

	bool hapfl.nhnuo => (yhcno & bllyp.kxhgp) == bllyp.kxhgp;

	/// <summary>
	/// p4 selects which of p2 and p3 supplies the local side (cevmm, saejn) and which the remote
	/// side (wfbzr, prloy, packet size). eyiqq starts according to whether the remote window is
	/// already non-zero.
	/// </summary>
	internal yeeac(pniiu p0, tbjjo p1, hpmcu p2, arnsn p3, bool p4)
	{
		bwiqj = DateTime.Now.ToUniversalTime();
		ftfzg = 0;
		if (p4)
		{
			wfbzr = p3.mverq;
			prloy = p3.srjqh;
			cevmm = p2.cdqoz;
			saejn = p2.zypdb;
			puwsn = Math.Min(32768u, Math.Max(p3.pafrn, 256u));
		}
		else
		{
			wfbzr = p2.cdqoz;
			prloy = p2.zypdb;
			cevmm = p3.mverq;
			saejn = p3.srjqh;
			puwsn = Math.Min(32768u, Math.Max(p2.ehwht, 256u));
		}
		imadc = new uapip();
		wotyp = new horkd<yxjwm>(5, tkwle);
		cjlkd = p0;
		yfuix = p1;
		cipvq = new clydx<Rebex.Net.SshChannelExitStatus>();
		ekuav = new clydx<bcxzt>();
		eyiqq = new kowpr(prloy > 0);
		hilny = jgdqk.wvvvy;
	}

	/// <summary>
	/// Only the first call proceeds, because zjfhw is set under the lock. With an exit code and no
	/// shutdown yet, it sends exit status and then EOF unless EOF was already sent. Close is always
	/// sent last, the only order bkgvq accepts once exit status has gone out.
	/// </summary>
	public async uasit eqovk(int? p0)
	{
		bool flag;
		bool flag2;
		lock (epyao)
		{
			if ((yhcno & bllyp.zjfhw) == bllyp.zjfhw)
			{
				return;
			}
			flag = (yhcno & bllyp.sdlzr) == bllyp.sdlzr;
			flag2 = (yhcno & bllyp.nvwyk) == bllyp.nvwyk;
			yhcno |= bllyp.zjfhw;
		}
		if (p0.HasValue && !flag2)
		{
			await cibgh.qxheh(lfzms(mdirt.ibbbb(p0.Value)), false);
			if (!flag)
			{
				await cibgh.qxheh(fjayb(true), false);
			}
		}
		await cibgh.qxheh(wmawl(vrked.rxzra), false);
	}

	public async uasit ccuue()
	{
		await cibgh.qxheh(fjayb(false), false);
	}

	/// <summary>
	/// Sends EOF at most once and never after shutdown. p0 skips the already-sent check, which
	/// eqovk uses only after confirming EOF was not sent.
	/// </summary>
	private async uasit fjayb(bool p0 = false)
	{
		lock (epyao)
		{
			if (!p0 && (yhcno & bllyp.sdlzr) == bllyp.sdlzr)
			{
				return;
			}
			if ((yhcno & bllyp.nvwyk) == bllyp.nvwyk)
			{
				return;
			}
			yhcno |= bllyp.sdlzr;
		}
		await cibgh.qxheh(wmawl(vrked.zmiuv), false);
	}

	public async uybxl<int> athhc(int p0, byte[] p1, int p2, int p3)
	{
		svbxn.qgwci(p1, p2, p3);
		return await cibgh.gkcfi(lwzqi(p0, lpujd.tgfmc(p1, p2, p3)), false);
	}

	/// <summary>
	/// Splits the data into chunks no larger than puwsn or the remote window. For example, 50000
	/// bytes with puwsn 32768 and window 40000 go out as 32768 and then 7232 bytes; the window then
	/// reaches zero, eyiqq is reset and the loop waits for a window adjust. After shutdown it
	/// returns the count already sent, or throws prcvx if nothing was sent.
	/// </summary>
	public async uybxl<int> snobp(int p0, supgy<byte> p1, hyohg p2)
	{
		int num = 0;
		int num2 = p1.ncwsp;
		while (!p1.ffiau)
		{
			int num3;
			lock (epyao)
			{
				if ((yhcno & bllyp.nvwyk) == bllyp.nvwyk)
				{
					if (num > 0)
					{
						return num;
					}
					throw new prcvx();
				}
				// Sending needs mesay (service started) set and sdlzr (EOF sent) clear.
				if ((yhcno & (bllyp.mesay | bllyp.sdlzr)) != bllyp.mesay)
				{
					throw new Rebex.Net.SshException(false, zkluw.lvuzk, "Data cannot be sent in the current channel state.");
				}
				if (prloy == 0)
				{
					num3 = 0;
				}
				else
				{
					num3 = (int)Math.Min(Math.Min((long)puwsn, (long)num2), prloy);
					cjlkd.mlnhl(LogLevel.Debug, "Remote window size decreased from {0} to {1} bytes.", prloy, prloy - num3);
					prloy -= num3;
					if (prloy == 0)
					{
						eyiqq.gahyr();
					}
				}
			}
			if (num3 == 0)
			{
				cjlkd.xotru(LogLevel.Debug, "Waiting for remote window slot.");
				await cibgh.qxheh(eyiqq.bckzz(p2), false);
				cjlkd.xotru(LogLevel.Debug, "Waiting for remote window slot completed.");
				continue;
			}
			cjlkd.etnjc(LogLevel.Debug, "Preparing 'outgoing' packet. Packet size: {0} bytes.", num3);
			oltid p0_ = new oltid(p1.jzetw(0, num3), p0);
			await cibgh.qxheh(bkgvq(p0_), false);
			num += num3;
			lock (epyao)
			{
				lkkmu += num3;
			}
			p1 = p1.zegii(num3);
			num2 -= num3;
		}
		return num;
	}

	public uybxl<int> eoaun(supgy<byte> p0)
	{
		return snobp(-1, p0, hyohg.None);
	}

	public uybxl<int> ttums(supgy<byte> p0, hyohg p1)
	{
		return snobp(-1, p0, p1);
	}

	public uybxl<int> lwzqi(int p0, supgy<byte> p1)
	{
		return snobp(p0, p1, hyohg.None);
	}

	public uybxl<int> qfzoi(byte[] p0, int p1, int p2)
	{
		return athhc(-1, p0, p1, p2);
	}

	private uasit wmawl(vrked p0)
	{
		oltid p0_ = new oltid(p0);
		return bkgvq(p0_);
	}

	private uasit lfzms(dkmjc p0)
	{
		oltid p0_ = new oltid(p0);
		return bkgvq(p0_);
	}

	/// <summary>
	/// Checks the send order under imadc: nothing after close, only EOF or close after exit status,
	/// and only close or exit status after EOF. The flags are set before the packet is written. A
	/// pooled packet is returned only after a successful send.
	/// </summary>
	private async uasit bkgvq(oltid p0)
	{
		yxjwm yxjwm = null;
		try
		{
			using (await cibgh.gkcfi(imadc.rapxf(), false))
			{
				if ((hilny & jgdqk.iejsz) != 0)
				{
					throw new InvalidOperationException(dtzbs);
				}
				if ((hilny & jgdqk.onkkc) != 0 && !p0.bbsgp() && !p0.cyron)
				{
					throw new InvalidOperationException(hjprs);
				}
				if ((hilny & jgdqk.bmoar) != 0 && !p0.cyron && !p0.bxsaz)
				{
					throw new InvalidOperationException(iywpr);
				}
				if (p0.bxsaz)
				{
					hilny |= jgdqk.onkkc;
				}
				if (p0.bbsgp())
				{
					hilny |= jgdqk.bmoar;
				}
				if (p0.cyron)
				{
					hilny |= jgdqk.iejsz;
				}
			}
			uasit uasit;
			if (p0.woept != null)
			{
				uasit = cjlkd.oehdr(p0.woept);
			}
			else
			{
				yxjwm = ((exkvi<yxjwm>)wotyp).ylnzi();
				p0.xklmu(yxjwm);
				uasit = cjlkd.oehdr(yxjwm);
			}
			await cibgh.qxheh(uasit, false);
			if (yxjwm != null)
			{
				((exkvi<yxjwm>)wotyp).knipk(yxjwm);
			}
		}
		catch (Rebex.Net.SshException ex)
		{
			// Only exceptions whose efcut is false are logged here, then ejbhk is called; every
			// SshException is rethrown.
			if (!ex.efcut)
			{
				if (ex.Message == "Could not send data. (Send) channel is invalid/disposed.")
				{
					if (p0.cyron)
					{
						cjlkd.xotru(LogLevel.Info, "SSH channel has already stopped.");
					}
					else
					{
						cjlkd.xotru(LogLevel.Info, "Error while sending packet. The SSH channel has already stopped.");
					}
				}
				else
				{
					cjlkd.etnjc(LogLevel.Error, "Error while sending packet. {0}", ex);
				}
				ex.ejbhk();
			}
			throw;
		}
		catch (Exception ex2)
		{
			cjlkd.etnjc(LogLevel.Error, "Error while sending packet: {0}", ex2);
			throw;
		}
	}

	/// <summary>
	/// Slices the data payload from the reader's current position, passes it to the service and
	/// then checks whether the local window needs topping up.
	/// </summary>
	private async uasit xjcyh(hhquf p0, int p1)
	{
		supgy<byte> supgy = p0.ekhdo();
		supgy<byte> p0_ = supgy.jzetw(p0.vwtbl, p1);
		p0.ifidk();
		await cibgh.qxheh(ycefo.qdodd(p0_), false);
		await cibgh.qxheh(fgnyn(), false);
	}

	public async uasit lbegx()
	{
		await cibgh.qxheh(fgnyn(), false);
	}

	/// <summary>
	/// Grants more local window only when it has fallen below half of the service's odkdn. With
	/// odkdn 65536 and saejn 20000, it sends an adjust of 45536 and resets saejn to 65536; with
	/// saejn 40000 nothing is sent.
	/// </summary>
	private uasit fgnyn()
	{
		uint p0 = 0u;
		long val;
		int num;
		lock (epyao)
		{
			val = saejn;
			num = ycefo.odkdn;
			if (num >= val && val < num / 2)
			{
				p0 = (uint)(num - val);
				saejn = (val = num);
			}
		}
		if (p0 > 0)
		{
			cjlkd.etnjc(LogLevel.Debug, "Adjusting local window size to {0} bytes.", val);
			return lfzms(new keasg(p0));
		}
		return dwxsl.xyvaa;
	}

	/// <summary>
	/// Creates a service from yfuix for a shell, exec or subsystem request. It refuses without
	/// replying if any state flag is set or a service exists. p2 controls whether a success or
	/// failure reply is sent. mesay is set only after the start succeeded, so incoming data is
	/// rejected until then.
	/// </summary>
	private async uybxl<bool> lsoox(string p0, string p1, bool p2)
	{
		lock (epyao)
		{
			if (yhcno != 0)
			{
				return false;
			}
			if (ycefo != null)
			{
				return false;
			}
		}
		bool flag = false;
		string text;
		try
		{
			ycefo = yfuix.tubzz(p0, p1, out text);
			if (ycefo != null)
			{
				ycefo.uopgs(wgdpj, wuhmb, wptrh);
				await cibgh.qxheh(ycefo.xevjp(this, p1), false);
				flag = true;
			}
		}
		catch (Exception ex)
		{
			text = ex.ToString();
		}
		if (!flag)
		{
			// Log name: the subsystem name if given, otherwise "exec" when a command exists, else
			// "shell".
			string text2 = p0 ?? ((p1 == null) ? "shell" : "exec");
			cjlkd.mlnhl(LogLevel.Error, "Error while initializing subsystem '{0}': {1}", text2, text);
			if (p2)
			{
				await cibgh.qxheh(wmawl(vrked.curuk), false);
			}
			return false;
		}
		if (p2)
		{
			await cibgh.qxheh(wmawl(vrked.pjzgv), false);
		}
		lock (epyao)
		{
			yhcno |= bllyp.mesay;
		}
		await cibgh.qxheh(ycefo.xjqps(), false);
		await cibgh.qxheh(ycefo.bscij, false);
		await cibgh.qxheh(fgnyn(), false);
		return true;
	}

	/// <summary>
	/// Attaches a given service and starts it. mesay is set before starting so data can flow during
	/// start-up, and is cleared again if any step throws.
	/// </summary>
	internal async uybxl<bool> jysno(rkysm p0)
	{
		if (p0 == null)
		{
			throw new ArgumentNullException("subsystem");
		}
		lock (epyao)
		{
			if (yhcno != 0)
			{
				return false;
			}
			if (ycefo != null)
			{
				return false;
			}
			ycefo = p0;
			yhcno |= bllyp.mesay;
		}
		try
		{
			await cibgh.qxheh(ycefo.xevjp(this, null), false);
			await cibgh.qxheh(ycefo.xjqps(), false);
			await cibgh.qxheh(ycefo.bscij, false);
			await cibgh.qxheh(fgnyn(), false);
		}
		catch (Exception ex)
		{
			yhcno &= ~bllyp.mesay;
			cjlkd.etnjc(LogLevel.Error, "An error occured while initializing subsystem: {0}", ex);
			throw;
		}
		return true;
	}

	/// <summary>
	/// Attaches a service without starting it, throwing instead of returning false when the state
	/// does not allow it.
	/// </summary>
	internal void pvjiq(rkysm p0)
	{
		if (p0 == null)
		{
			throw new ArgumentNullException("subsystem");
		}
		lock (epyao)
		{
			if (yhcno != 0)
			{
				throw new InvalidOperationException("Invalid state.");
			}
			if (ycefo != null)
			{
				throw new InvalidOperationException("Subsystem already started.");
			}
			ycefo = p0;
			yhcno |= bllyp.mesay;
		}
	}

	/// <summary>
	/// Dispatches one incoming channel packet; every type is rejected once shutdown (nvwyk) has
	/// begun.
	/// </summary>
	internal uasit xyykb(vrked p0, hhquf p1, int p2)
	{
		if ((yhcno & bllyp.nvwyk) == bllyp.nvwyk)
		{
			throw new Rebex.Net.SshException(true, zkluw.lvuzk, "Received packet in an unsuitable channel state.");
		}
		switch (p0)
		{
		case vrked.nppuj:
		{
			uint num2 = p1.vpqdv();
			long num3;
			lock (epyao)
			{
				prloy += num2;
				cjlkd.etnjc(LogLevel.Debug, "Adjusting remote window size to {0} bytes.", prloy);
				// The remote window may not exceed uint.MaxValue; a sum above that throws.
				if (prloy > uint.MaxValue)
				{
					throw new Rebex.Net.SshException(true, zkluw.srvih, "Remote window size overflow.");
				}
				num3 = prloy;
			}
			// Wakes a sender waiting in snobp once window space exists.
			if (num3 > 0)
			{
				eyiqq.twddv();
			}
			return dwxsl.xyvaa;
		}
		case vrked.agtsa:
		case vrked.odrxf:
		{
			int num = p1.tgshv();
			// Empty data is ignored before any state or window check.
			if (num == 0)
			{
				return dwxsl.xyvaa;
			}
			long num4;
			lock (epyao)
			{
				// Data is accepted only after the service started and before the peer's EOF
				// (orupx).
				if ((yhcno & (bllyp.mesay | bllyp.orupx)) != bllyp.mesay)
				{
					throw new Rebex.Net.SshException(true, zkluw.srvih, "Received data in an unsuitable channel state.");
				}
				num4 = saejn;
				if (num > saejn)
				{
					throw new Rebex.Net.SshException(true, zkluw.srvih, "Received too much data, exceeding the local window size.");
				}
				num4 -= num;
				saejn = num4;
				fvtrv += num;
				cjlkd.etnjc(LogLevel.Debug, "Local window size decreased to {0} bytes.", num4);
			}
			uasit uasit = xjcyh(p1, num);
			// The xjcyh task is passed back while it is still running; a completed one is replaced
			// by dwxsl.xyvaa unless its ancjw or tbmrl flag is set.
			if (!uasit.IsCompleted || uasit.ancjw || uasit.tbmrl)
			{
				return uasit;
			}
			return dwxsl.xyvaa;
		}
		case vrked.zmiuv:
		{
			bool flag;
			lock (epyao)
			{
				if ((yhcno & bllyp.orupx) == bllyp.orupx)
				{
					throw new Rebex.Net.SshException(true, zkluw.srvih, "Received EOF in an unsuitable channel state.");
				}
				yhcno |= bllyp.orupx;
				flag = ycefo == null;
			}
			// With no service attached, EOF or close from the peer is answered by closing the
			// channel through eqovk.
			if (flag)
			{
				return cibgh.mnefh(eqovk(null));
			}
			return cibgh.mnefh(ycefo.gxttu());
		}
		case vrked.rxzra:
		{
			bool flag2;
			lock (epyao)
			{
				if ((yhcno & bllyp.kxhgp) == bllyp.kxhgp)
				{
					throw new Rebex.Net.SshException(true, zkluw.srvih, "Received 'Close channel' message in an unsuitable channel state.");
				}
				yhcno |= bllyp.kxhgp;
				flag2 = ycefo == null;
			}
			// Completes vfqcn with the recorded exit status, which stays null if none was
			// received.
			cipvq.nitcy(yagyd);
			if (flag2)
			{
				return cibgh.mnefh(eqovk(null));
			}
			if (ycefo.bwgsh.IsCompleted)
			{
				return dwxsl.xyvaa;
			}
			return cibgh.mnefh(ycefo.rbuis());
		}
		case vrked.izxzl:
			return oixax(p1);
		case vrked.pjzgv:
		case vrked.curuk:
		{
			clydx<bool> clydx;
			lock (epyao)
			{
				// A success or failure packet is valid only while a reply is pending; it completes
				// the waiter with true for vrked.pjzgv.
				clydx = yuibz;
				if (clydx == null)
				{
					throw new Rebex.Net.SshException(true, zkluw.srvih, "Unexpected packet received.");
				}
				yuibz = null;
			}
			clydx.xoeaw(p0 == vrked.pjzgv);
			return dwxsl.xyvaa;
		}
		default:
			// Any other packet type is answered with an lfksj built from p2.
			return bkgvq(new oltid(new lfksj(p2)));
		}
	}

	/// <summary>
	/// flag stays true for request types that may ask for a reply. For window-change, exit-status,
	/// exit-signal and signal it is set false, so a want-reply on those is logged and still
	/// answered with failure. Unknown requests and rejected pty-req requests also end in a failure
	/// reply when pglrd is set.
	/// </summary>
	private async uasit oixax(hhquf p0)
	{
		mdirt mdirt = new mdirt(p0);
		cjlkd.mlnhl(LogLevel.Debug, "Received SSH_MSG_CHANNEL_REQUEST: {0}('{1}').", mdirt.sdkov, mdirt.fhdem);
		bool flag = true;
		// Set when the service start is rejected before it is attempted; an attempted start sends
		// its own failure reply.
		bool flag2;
		lock (epyao)
		{
			flag2 = yhcno != 0 || ycefo != null;
		}
		switch (mdirt.sdkov)
		{
		case "shell":
			if (await cibgh.gkcfi(lsoox(null, null, mdirt.pglrd), false) || !flag2)
			{
				return;
			}
			break;
		case "exec":
			if (await cibgh.gkcfi(lsoox(null, mdirt.fhdem, mdirt.pglrd), false) || !flag2)
			{
				return;
			}
			break;
		case "subsystem":
			if (await cibgh.gkcfi(lsoox(mdirt.fhdem, null, mdirt.pglrd), false) || !flag2)
			{
				return;
			}
			break;
		// pty-req is accepted only before a service exists; the stored values are passed to the
		// service when it starts.
		case "pty-req":
			if (ycefo == null && dkpiy(mdirt))
			{
				wgdpj = mdirt.fhdem;
				if (mdirt.pglrd)
				{
					await cibgh.qxheh(wmawl(vrked.pjzgv), false);
				}
				return;
			}
			break;
		case "window-change":
			if (wgdpj != null && dkpiy(mdirt))
			{
				if (ycefo != null)
				{
					ycefo.uopgs(wgdpj, wuhmb, wptrh);
				}
				flag = false;
			}
			break;
		case "exit-status":
			if (yagyd == null)
			{
				yagyd = new Rebex.Net.SshChannelExitStatus(mdirt.myvgz);
			}
			flag = false;
			break;
		case "exit-signal":
			if (yagyd == null)
			{
				yagyd = new Rebex.Net.SshChannelExitStatus(mdirt.sxnfw, mdirt.tugti, mdirt.gxrgl);
			}
			flag = false;
			break;
		case "signal":
			flag = false;
			break;
		}
		if (mdirt.pglrd)
		{
			if (!flag)
			{
				cjlkd.etnjc(LogLevel.Debug, "Received {0} with wrong want-reply.", mdirt.sdkov);
			}
			await cibgh.qxheh(wmawl(vrked.curuk), false);
		}
	}

	/// <summary>
	/// Rejects either value outside 0..1024. Values 0 and 1 fall back to 25 for wptrh and 80 for
	/// wuhmb, so pvzmy 0 and ushom 120 give 25 and 120.
	/// </summary>
	private bool dkpiy(mdirt p0)
	{
		int pvzmy = p0.pvzmy;
		int ushom = p0.ushom;
		if (pvzmy < 0 || pvzmy > 1024 || ushom < 0 || ushom > 1024)
		{
			return false;
		}
		wptrh = ((pvzmy > 1) ? pvzmy : 25);
		wuhmb = ((ushom > 1) ? ushom : 80);
		return true;
	}

	internal void daare()
	{
		cibgh.dfuev(hmcis());
	}

	/// <summary>
	/// The first call sets nvwyk, wakes waiting senders so snobp can see the shutdown, cancels a
	/// pending reply and stops the service if it is still running. A later call just waits for
	/// ekuav. ekuav is completed in finally, even on the early return when no service exists.
	/// Exceptions are logged and not rethrown.
	/// </summary>
	internal async uasit hmcis()
	{
		try
		{
			try
			{
				bool flag = false;
				lock (epyao)
				{
					if ((yhcno & bllyp.nvwyk) == bllyp.nvwyk)
					{
						flag = true;
					}
					else
					{
						yhcno |= bllyp.nvwyk;
						if (ycefo == null)
						{
							return;
						}
					}
				}
				eyiqq.twddv();
				if (flag)
				{
					await cibgh.gkcfi(ekuav.rwslw, false);
					return;
				}
				clydx<bool> clydx = yuibz;
				if (clydx != null)
				{
					yuibz = null;
					clydx.cunss();
				}
				if (!ycefo.bwgsh.IsCompleted)
				{
					await cibgh.qxheh(ycefo.rbuis(), false);
				}
			}
			catch (Exception ex)
			{
				cjlkd.mlnhl(LogLevel.Verbose, "Unexpected exception in Channel '{0}' Shutdown method: {1}", hwmpr, ex);
			}
		}
		finally
		{
			ekuav.nitcy(bcxzt.Value);
		}
	}

	/// <summary>
	/// Starts the asynchronous cleanup without waiting for it; fjvuz is the awaited form.
	/// </summary>
	public void Dispose()
	{
		int num = Interlocked.Increment(ref ftfzg);
		qmgsc(p0: true);
		GC.SuppressFinalize(this);
	}

	public async uasit fjvuz()
	{
		Interlocked.Increment(ref ftfzg);
		await cibgh.qxheh(nxmfg(), false);
		qmgsc(p0: false);
		GC.SuppressFinalize(this);
	}

	protected virtual void qmgsc(bool p0)
	{
		if (p0)
		{
			cibgh.dfuev(cibgh.ormnz(nxmfg()));
		}
	}

	/// <summary>
	/// Shutdown must finish before the service, the window waiter, the pool and the lock are
	/// released.
	/// </summary>
	protected virtual async uasit nxmfg()
	{
		await cibgh.qxheh(hmcis(), false);
		if (ycefo != null)
		{
			await cibgh.qxheh(ycefo.fjvuz(), false);
		}
		eyiqq.Dispose();
		((exkvi<yxjwm>)wotyp).Dispose();
		imadc.Dispose();
	}

	/// <summary>
	/// Compiled only in DEBUG builds; it throws once either Dispose or fjvuz has run.
	/// </summary>
	[Conditional("DEBUG")]
	protected void hcgjg()
	{
		if (ftfzg >= 1)
		{
			throw new ObjectDisposedException("Channel");
		}
	}

	private yxjwm tkwle()
	{
		return new yxjwm(wfbzr);
	}
}
