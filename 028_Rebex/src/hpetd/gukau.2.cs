/*
 * Wraps an accepted socket in a connection object (jtyji), builds two helpers on it, and sets up a
 * three-level chain of cancellation sources. Those sources let a timeout end either one data
 * transfer or everything under hqykp. Data connections are opened in one of two ways: from an
 * endpoint through upfyj, or through jtyji.xavvm for the address family of bognf(). Either way,
 * bentu then wraps the socket through jtyji. psthr hands out a fresh waraw token once the previous
 * one has been cancelled.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Rebex.Net;
using Rebex.Net.Servers.Ftp;

namespace hpetd
{
  internal partial class gukau : lkhdb, IDisposable, gorxr, qzcbq
  {
    private readonly sztfq brbhw = new sztfq();

    /// <summary>
    /// Order matters: nvopp must be read from p0 before tdsqe is built, because its timeouts come
    /// from nvopp, and dgkac must be finished before it is passed to uaeey.
    /// </summary>
    public gukau(gnnhw p0, int p1, Socket p2, iescj p3, lwptj[] p4, string p5)

    {
      amssd = p0;
      wlmoo = p1;
      salrm = p3;
      mhamu = p4;
      nvopp = p0.hsmzn;
      jehcp = p5;
      dsccy = new ryigc();
      uawsx = new ipzpw(ezxoi.SessionType,
                        p1,
                        (lwioo) null);
      kuqws = new otqbv();
      riqdz = DateTime.UtcNow;
      ncctj = ca.cp(23851);
      glpuw = wbbxz.jvfdm;
      lzsuq = fwvsl.kytmw;
      // Cancelling zwpzk also cancels hqykp and waraw, and cancelling hqykp also cancels waraw.
      // waraw can be cancelled alone and is then replaced by psthr.
      zwpzk = new CancellationTokenSource();
      hqykp = CancellationTokenSource.CreateLinkedTokenSource(zwpzk.Token);
      waraw = CancellationTokenSource.CreateLinkedTokenSource(hqykp.Token);
      tdsqe =
        new lgeey(yjwwp,
                  (long)nvopp.yykoy.TotalMilliseconds,
                  (long)nvopp.eclas.TotalMilliseconds,
                  iqeyf);
      // ncvfp decides whether dgkac is built, and it is passed to uaeey as its second argument. A
      // salrm value matching no case leaves vecqe and ngkcz unset and ncvfp false.
      var ncvfp = false;
      switch (salrm)
      {
        case iescj.jsout:
          vecqe = smalc.nooce;
          ngkcz = smalc.nooce;
          break;
        case iescj.jwknz:
#pragma warning disable CS0618 // Type or member is obsolete
          vecqe = smalc.ncoyn;
          ngkcz = nvopp.qyqwb;
          ncvfp = true;
          break;
        case iescj.nnpom:
          vecqe = nvopp.pwurd;
          // ncvfp is true only when the configured vecqe differs from smalc.nooce; otherwise ngkcz
          // falls back to smalc.zrcvl.
          ncvfp = vecqe != smalc.nooce;

          ngkcz = ncvfp
                    ? nvopp.qyqwb
                    : smalc.zrcvl;
          break;
#pragma warning restore CS0618 // Type or member is obsolete
      }

      if (ncvfp)
      {
        // Uses hjdpa() on nvopp.xyzur, or a new pgsub when xyzur is null, and then overrides the
        // next three settings whatever they held.
        dgkac = nvopp.xyzur
                     ?.hjdpa() ?? new pgsub();
        dgkac.eghgu = TlsConnectionEnd.Server;
        dgkac.wabjr = 0;
        dgkac.rdjux = true;

        // brghk is set only when the numeric value of ltgtd is 16 or more.
        if ((int) dgkac.ltgtd >= 16)
          dgkac.brghk = new pnkrt(100, 50, 3600);
      }

      jtyji = new uaeey(p2,
                        ncvfp,
                        false,
                        nvopp,
                        dgkac,
                        tdsqe,
                        uawsx,
                        hqykp.Token);

      jsjna = new ixpfv(jtyji,
                        nvopp.nomqj,
                        nvopp.ijbza);

      umqds = new blqeo(jtyji,
                        nvopp.nomqj);
      xdjlg = pqwai.vivhj(ca.cp(6095), jtyji.lhxtt);
    }

    internal void pzflw(gwhep p0)
    {
      // The same object is stored in both fields.
      bxnhi = p0;
      nptpj = p0;
    }

    #region Misc

    /// <summary>
    ///   Gets <see cref="lwptj"/> service.
    /// </summary>
    internal lwptj gccuj => jtyji.jljsb;

    /// <summary>
    /// Grows the buffer only when it is too small, so the segment may be longer than p0. With Count
    /// 4096, a request for 1024 returns the 4096 buffer, while a request for 8192 replaces it with
    /// a new, zeroed 8192-byte array.
    /// </summary>
    private ArraySegment<byte> qiyue(int p0)
    {
      if (bigan.Count < p0)
        bigan = new ArraySegment<byte>(new byte[p0]);

      return bigan;
    }

    private sztfq rjudb()
    {
      // Creates xkrwn once, then reuses it and calls uivek on each later request.
      if (xkrwn == null)
        xkrwn = new sztfq();
      else
        xkrwn.uivek();

      return xkrwn;
    }

    /// <summary>
    /// Timeout callback from tdsqe. Once dsccy.IsOpened is set it does nothing. ctpoi.cwmnj cancels
    /// only the current data-transfer token. Every other kind sets lneds and cancels hqykp, which
    /// also cancels waraw.
    /// </summary>
    private void yjwwp(ctpoi p0)
    {
      if (dsccy.IsOpened)
        return;

      switch (p0)
      {
        case ctpoi.cwmnj:
          // kqjkb is read by xbdlh. Returning before hqykp.Cancel leaves the other tokens of the
          // chain live.
          kqjkb = true;
          eunku(ca.cp(5316));
          waraw.Cancel();

          return;
        default:
          lneds = true;
          eunku(ca.cp(5153));

          break;
      }

      hqykp.Cancel();
    }

    /// <summary>
    /// True only for a timeout, not when zwpzk itself was cancelled; wdknx does the same for lneds.
    /// </summary>
    private bool xbdlh() =>
      kqjkb && !zwpzk.IsCancellationRequested;

    private bool wdknx() =>
      lneds && !zwpzk.IsCancellationRequested;

    private void lcrrl(jezvz p0, bool p1)
    {
      // A null p0 is a no-op. Exceptions from epueo are passed to sztxu with true instead of
      // propagating; ltqbr does the same for orwmf.
      if ((object) p0 == null)
        return;

      try
      {
        p0.epueo(p1);
      }
      catch (Exception p2)
      {
        sztxu(ca.cp(5151),
              p2,
              true);
      }
    }

    private void ltqbr(orwmf p0, bool p1)
    {
      if ((object) p0 == null)
        return;

      try
      {
        p0.epueo(p1);
      }
      catch (Exception p2)
      {
        sztxu(ca.cp(5228),
              p2,
              true);
      }
    }

    private async Task uoiha()
    {
      await amssd.jzdsc(this);
      jgtuk();
    }

    private Task rezbk(string p0, object p1, object p2)
    {
      return hsinz(pqwai.bdbdr(p0, p1, p2));
    }

    private Task sitou(string p0, object p1, object p2, object p3)
    {
      return hsinz(pqwai.rcdxy(p0, p1, p2, p3));
    }

    private void jwutj(bool p0 = false)
    {
      var tpkii = dmmdh;

      if (tpkii == null)
        return;

      // With p0 true the stream is closed but dmmdh keeps the reference. Exceptions from Close are
      // swallowed.
      if (!p0)
        dmmdh = null;

      try
      {
        tpkii.Close();
      }
      catch
      {
        // ignored
      }
    }

    #endregion

    private Task<bool> ubsow(string p0, object p1)

    {
      return elvnn(pqwai.vivhj(p0, p1));
    }

    private async Task<bool> elvnn(string p0)
    {
      var ezndr = vksim(mgqyq.bpszs);

      // Runs ubbps, then stops with false if uavyw fails, and otherwise logs and finishes through
      // rmoml(true).
      await ubbps();

      if (!await uavyw())
        return false;

      eunku(ca.cp(5194));

      return await rmoml(true);
    }

    #region Connection

    private Task qeysk(string p0, object p1)
    {
      return hsinz(pqwai.vivhj(p0,
                               p1));
    }

    private async Task<bool> qbzxn()
    {
      await ubbps();

      if (!await uavyw())
        return false;

      eunku(ca.cp(5175));

      return await rmoml(true);
    }

    private Task<bool> rfuoi()
    {
      // The message chosen depends on whether xugjz passes vdbit and its result has a non-null
      // xzioe.
      if (mdxla.vdbit(xugjz) && xugjz.Result.xzioe != null)
        return ubsow(ca.cp(6043),
                     mdxla.skqpc(glpuw));

      return ubsow(ca.cp(6070),
                   mdxla.skqpc(glpuw));
    }

    private static object zhnee(Task<Socket> p0)
    {
      // The socket is closed only if the task has completed. A faulted task throws from Result,
      // and that is swallowed. The method always returns null.
      if (p0.IsCompleted)
        try
        {
          p0.Result.Close();
        }
        catch
        {
          // ignored
        }

      return null;
    }

    private Task<cytgk> navrk(rzeoy p0,
                              bool  p1,
                              IPEndPoint p2 = null)
    {
      // Taken from psthr so that a new connection gets a live token even after an earlier transfer
      // was cancelled. Any other p0 value throws through mampo.
      var ilxra = psthr();

      switch (p0)
      {
        case rzeoy.rbeea:
          return xlyfn(p2,
                       p1,
                       ilxra);
        case rzeoy.yvqki:
          return rrjua(p1,
                       ilxra);
        default:
          throw mampo(ca.cp(6100));
      }
    }

    private async Task<cytgk> xlyfn(IPEndPoint p0,
                                    bool       p1,
                                    CancellationToken p2)
    {
      Socket bcfzv;

      try
      {
        bcfzv = await upfyj(p0,
                            p2);
      }
      catch (OperationCanceledException)
      {
        // If p2 was cancelled, a new exception tied to p2 replaces the caught one; otherwise the
        // original is rethrown.
        p2.ThrowIfCancellationRequested();

        throw;
      }

      return await bentu(bcfzv,
                         p1,
                         p2);
    }

    private async Task<cytgk> rrjua(bool p0, CancellationToken p1)
    {
      var ddrfo = await jtyji.xavvm(bognf().AddressFamily,
                                    p1);

      return await bentu(ddrfo,
                         p0,
                         p1);
    }

    private async Task<cytgk> bentu(Socket p0,
                                    bool   p1,
                                    CancellationToken p2)
    {
      SslStream rygpt = null;

      try
      {
        p0.ReceiveTimeout = dhxzl();
        p0.SendTimeout    = ztujv();

        if (p1)
        {
          // p1 selects ljwrr over hzliq.
          rygpt = await jtyji.ljwrr(p0,
                                    p2);

          return new cytgk(p0,
                           rygpt);
        }

        rygpt = await jtyji.hzliq(p0,
                                  p2);

        return new cytgk(p0,
                         rygpt);
      }
      finally
      {
        // The socket is closed when either call throws or returns null; on success it is owned by
        // the returned cytgk.
        if (rygpt == null)
          p0.Close();
      }
    }

    #endregion

    private bool yzqln(Exception p0)
    {
      switch (p0)
      {
        case FtpSessionException _:
        case iwtyl _:
        case ktuda _:
        case SocketException _:
        case TimeoutException _:
          return true;
        default:
          // The listed types count as true; anything else is decided by mdxla.aviay.
          return mdxla.aviay(p0);
      }
    }

    private CancellationToken psthr()
    {
      // The replacement is linked to hqykp, so if hqykp is already cancelled the new token is
      // cancelled too.
      if (waraw.IsCancellationRequested)
      {
        waraw.Dispose();
        waraw = CancellationTokenSource.CreateLinkedTokenSource(hqykp.Token);
      }

      return waraw.Token;
    }

    private void rhxzk()
    {
      // Resets fkxgk and restarts tdsqe through okeni.
      fkxgk    = 0;
      tdsqe.okeni();
    }

    private static FtpSessionException mampo(string p0, params object[] p1)
    {
      // Formats p0 with p1 through pqwai.ehbld and passes false to the exception.
      return new FtpSessionException(pqwai.ehbld(p0, p1),
                                     false);
    }
  }
}
