/*
 * Opens an HTTP connection through a proxy-supplied socket, optionally layering TLS on top, and
 * maps connection failures to HttpException kinds. The constructor validates host and port into
 * the Uri given to the base class. mtamr connects the socket, adds TLS when khxdq is set, and
 * stores the channel and tlsState that cskpd and afgym later read. czoqc detaches the underlying
 * stream together with any bytes already buffered from it.
 */
using System;
using Rebex.Net;
namespace przdo
{
	internal class idmfu : nsbmq
	{
		public const string hqlry = "http/1.1";

		private readonly emphy proxy;

		private sbjtz channel;

		private thhxc tlsState;

		public pkoeo xxvgt
		{
			get; set;
		}

		public bool efygv
		{
			get; set;
		}

		public bool bxwiu
		{
			get; set;
		}

		public tbikc cskpd => channel as tbikc;

		public thhxc afgym => tlsState;

		public huukw fdzaa
		{
			get; set;
		}

		private static Uri CreateUri(string host, int port, bool secure)
		{
			if (string.IsNullOrEmpty(host))
			{
				throw new ArgumentException(gp.he(31925), gp.he(31903));
			}
			// Only ports 1 through 65535 pass; zero and negatives are rejected.
			if (port <= 0 || port > 65535)
			{
				throw khwxb.sirmd(gp.he(31892), port, gp.he(31889));
			}
			try
			{
				// The secure flag contributes its extra text only when true; otherwise an empty
				// string is inserted.
				return new Uri(roihn.dtqqj(gp.he(31951), (object)(secure ? gp.he(31962) : ""), (object)host, (object)port));
			}
			catch (UriFormatException)
			{
				throw new ArgumentException(gp.he(31956), gp.he(31903));
			}
		}

		/// <param name="p0">A host name or IP address of the HTTPS server to connect to.</param>
		/// <param name="p1">HTTPS server port number. Typically an HTTPS server port is 443.</param>
		/// <param name="p2">True if HTTPS connection should be used</param>
		/// <param name="p3">Proxy settings.</param>
		/// <exception cref="T:System.ArgumentException">If the <paramref name="p0" /> parameter has zero length.</exception>
		/// <exception cref="T:System.ArgumentOutOfRangeException">If the <paramref name="p1" /> parameter is invalid.</exception>
		public idmfu(string p0, int p1, bool p2, emphy p3)
			: base(CreateUri(p0, p1, p2))
		{
			if (p3 == null)
			{
				throw new ArgumentNullException(gp.he(31777));
			}
			// The value returned by miozk.sxwey is kept and used by auszf, not p3 itself.
			proxy = miozk.sxwey(p3, moisd);
		}

		protected virtual lhgvg xorpr(lhgvg p0, out thhxc p1)
		{
			tbikc tls = tbikc.cmimz(p0, efygv);
			tls.Timeout = sevfg;
			tls.geuzr = moisd;
			tls.jxbio = xxvgt;
			// Timeout and settings are assigned before gplqd runs, and lpnbd is read only after
			// it.
			tls.gplqd();
			p1 = tls.lpnbd;
			return tls;
		}

		protected virtual lhgvg auszf()
		{
			return proxy.cqlxw();
		}

		protected override sbjtz mtamr()
		{
			lhgvg socket = auszf();
			socket.Timeout = sevfg;
			socket.Connect(bswgg, iqytz);
			// tlsState is set on every connect, so a plain connection clears the TLS state left by
			// an earlier one.
			if (khxdq)
			{
				socket = xorpr(socket, out tlsState);
			}
			else
			{
				tlsState = null;
			}
			// A socket that is not an sbjtz is wrapped in igwhj, and channel always holds whatever
			// is returned.
			sbjtz result = socket as sbjtz;
			if (result == null)
			{
				igwhj wrapper = new igwhj(socket);
				result = wrapper;
				channel = wrapper;
				return result;
			}
			return channel = result;
		}

		public override void xevml(bool p0)
		{
			zqemp stream = hwalg;
			if (stream == null)
			{
				return;
			}
			tbikc tls = stream.raegz as tbikc;
			if (tls == null)
			{
				return;
			}
			// A non-null wfxdc overrides the caller's argument.
			p0 = wfxdc ?? p0;
			// Nothing changes unless the current stream exists and its raegz is a tbikc.
			if (p0)
			{
				tls.jxbio.yfhae |= tuagy.qutxc;
			}
			else
			{
				tls.jxbio.yfhae &= ~tuagy.qutxc;
			}
		}

		/// <summary>
		/// Determines whether this exception can mean that authentication failed.
		/// </summary>
		/// <param name="error">An exception.</param>
		private static bool IsAuthenticationFailure(rgezs error)
		{
			lxlsj inner = error.okhzw;
			if (inner == null)
			{
				return false;
			}
			qgxwh code = (qgxwh)inner.ilkuz;
			byte value = (byte)code;
			// Inner codes 42 to 46 inclusive, plus kjjjn, count as authentication failure; an
			// error with no inner value never does.
			return (value >= 42 && value <= 46) || code == qgxwh.kjjjn;
		}

		public override bool opiui(Exception p0)
		{
			rgezs error = p0 as rgezs;
			if (error != null)
			{
				return !IsAuthenticationFailure(error);
			}
			return base.opiui(p0);
		}

		protected override void nxvgx(mvfmm p0)
		{
			// The check runs only when bxwiu is set, fdzaa is present, the channel is TLS and
			// xrpcj.eypsd holds.
			if (!bxwiu || fdzaa == null)
			{
				return;
			}
			tbikc tls = cskpd;
			if (tls == null || !xrpcj.eypsd)
			{
				return;
			}
			yjiqd state = tls.womao((zwldc)2);
			if (!state.sxhvq)
			{
				// A failing state is attached to p0 before rvjlp reports it.
				p0.wpaxq = state;
				rvjlp(jvmqm.lllwk, gp.he(31799), gp.he(31756));
			}
		}

		private static lgvrt MapErrorKind(vtntq status)
		{
			switch (status)
			{
			case vtntq.uhykl:
				return lgvrt.lmphk;
			case vtntq.zgmez:
				return lgvrt.ndgos;
			case vtntq.yjcps:
				return lgvrt.pylbr;
			case vtntq.fpfpn:
				return lgvrt.rnljl;
			case vtntq.wwtmp:
				return lgvrt.kxbnl;
			case vtntq.qilvq:
				return lgvrt.yvzcp;
			case vtntq.khpjz:
			case vtntq.akrhc:
				return lgvrt.gryxb;
			// khpjz and akrhc share one kind; any status not listed maps to bghpx.
			default:
				return lgvrt.bghpx;
			}
		}

		protected override HttpException ldfyn(string p0, lgvrt p1, Exception p2)
		{
			// For proxy and TLS errors the kind passed in by the caller is replaced by one derived
			// from the exception.
			vmzeg proxyError = p2 as vmzeg;
			if (proxyError != null)
			{
				p1 = MapErrorKind(proxyError.fwwqm);
				return new HttpException(p2.Message, p1, p2);
			}
			if (p2 is rgezs tlsError)
			{
				p1 = (IsAuthenticationFailure(tlsError) ? lgvrt.onyck : lgvrt.ttqmo);
				return new HttpException(p2.Message, p1, p2);
			}
			return base.ldfyn(p0, p1, p2);
		}

		public eqafg czoqc()
		{
			// buffered holds bytes already read from the stream; they are passed to qqbxn along
			// with the stream.
			sbjtz inner = ckity().zeqwn(out ArraySegment<byte> buffered);
			eqafg target;
			tbikc tls = inner as tbikc;
			// Checked in order: a TLS channel with vxptk, a jowgp tunnel only when efygv is set,
			// then a raw socket or one unwrapped from igwhj; anything else throws
			// NotSupportedException.
			if (tls != null && tls.vxptk)
			{
				target = tls;
				return new qqbxn(target, buffered);
			}
			jowgp tunnel = inner as jowgp;
			if (tunnel != null && efygv)
			{
				target = new cpcod(tunnel.ljtpk);
				return new qqbxn(target, buffered);
			}
			lhgvg socket = inner as lhgvg;
			if (socket == null)
			{
				igwhj wrapper = inner as igwhj;
				if (wrapper == null)
				{
					throw new NotSupportedException(gp.he(31771));
				}
				socket = wrapper.fnamt();
			}
			target = new rbidl(socket);
			return new qqbxn(target, buffered);
		}
	}
}
