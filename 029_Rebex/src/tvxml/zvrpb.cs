/*
 * Opens an HTTP or HTTPS connection to the target from the base Uri and gives the base class a
 * channel for it. gnmwn calls ConnectAsync, which builds a bxgnj inline for a plain yhvst factory
 * and otherwise uses the factory's veotz, applies the two optional socket settings and connects.
 * When xlmqq is true, ConnectAsync wraps the stream through elajo. It then records tlsInfo and
 * stores the result in connectedStream, which xdlel, pqjfe-independent binding in mwzyh and jlzks
 * read later. The remaining overrides turn socket and TLS exceptions into swbjl status values for
 * HttpException, with IsCertificateAlert deciding which TLS failures count as certificate
 * problems.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Threading.Tasks;
using Rebex;
using Rebex.Net;

namespace tvxml
{
	internal class zvrpb : gclzc
	{
		public const string rzlpp = "http/1.1";

		private readonly elopt socketFactory;
		/// <summary>
		/// Holds the stream from the most recent ConnectAsync, after any TLS wrapping, so xdlel
		/// returns the TLS socket when there is one and null otherwise.
		/// </summary>
		utbsj connectedStream;
		/// <summary>
		/// Null after a plain connection, aembq.ftzje when elajo returned something other than an
		/// fjrvq, otherwise the fjrvq's eaond.
		/// </summary>
		aembq tlsInfo;

		private aqesf tlsParameters;

		public aqesf eqzir
		{
			get => this.tlsParameters;
			set => this.tlsParameters = value;
		}

		private bool bindChannel;

		public bool pnmfq
		{
			get => this.bindChannel;
			set => this.bindChannel = value;
		}

		public fjrvq xdlel => this.connectedStream as fjrvq;

		public aembq uwlzk => this.tlsInfo;

		serbf channelBindingSettings;

		public serbf zbshq
		{
			get => this.channelBindingSettings;
			set => this.channelBindingSettings = value;
		}

		int? socketSettingA;

		public int? dhemp
		{
			get => this.socketSettingA;
			set => this.socketSettingA = value;
		}

		int? socketSettingB;

		public int? aelvo
		{
			get => this.socketSettingB;
			set => this.socketSettingB = value;
		}

		private static Uri CreateUri(string host, int port, bool secure)
		{
			if (string.IsNullOrEmpty(host))
			{
				throw new ArgumentException("Hostname cannot be empty.", "host");
			}

			if ((port <= 0) || (port > 65535))
			{
				throw wpcsg.noraa("port", (object)port, "Port is out of range of valid values.");
			}

			try
			{
				return new Uri(shyef.yfswk("http{0}://{1}:{2}/", (object)((!secure) ? "" : "s"), (object)host, (object)port));
			}
			catch (UriFormatException)
			{
				throw new ArgumentException("Hostname is invalid.", "host");
			}
		}

		public zvrpb(string host, int port, bool secure, elopt factory)
			: this(CreateUri(host, port, secure), factory)
		{
		}

		public zvrpb(Uri uri, elopt factory = null)
			: base(uri)
		{
			// nfcdd is virtual and runs here, so an override executes before any derived
			// constructor body has set its own fields.
			this.socketFactory = nfcdd(factory);
		}

		protected virtual elopt nfcdd(elopt factory)
		{
			return factory ?? new yhvst();
		}

		/// <summary>
		/// Timeout, wpdzp and cjhle are copied onto the wrapper before ywgjt is awaited, so they
		/// are in place while it runs.
		/// </summary>
		protected virtual async Task<utbsj> elajo(utbsj inner)
		{
			fjrvq tlsSocket = fjrvq.wfdmu(inner, true);
			tlsSocket.Timeout = this.iufhs;
			tlsSocket.wpdzp = this.anieu;
			tlsSocket.cjhle = this.eqzir;
			await tlsSocket.ywgjt().ConfigureAwait(false);
			utbsj Result = tlsSocket;
			return Result;
		}

		private async Task<utbsj> ConnectAsync()
		{
			utbsj Result;
			// The inline draterior path is taken only for an exact yhvst whose xbdax is
			// punkg.korne; any subclass or other xbdax value goes through the factory, so
			// overrides of veotz are always honoured.
			if (this.socketFactory is yhvst proxy
				&& proxy.xbdax == punkg.korne
				&& proxy.GetType() == typeof(yhvst))
			{
				DnsEndPoint endPoint = new DnsEndPoint(this.ovtmx, this.jeacu);
				var draterior = (bxgnj)ahioj.csrbw(proxy, this.iufhs, endPoint);
				// Only positive values are applied; null or zero leaves the draterior's own
				// default in place.
				if (this.dhemp is > 0)
				{
					draterior.zxgcm = this.dhemp;
				}

				if (this.aelvo is > 0)
				{
					draterior.ghthe = this.aelvo;
				}

				await draterior.xmmmm(endPoint).ConfigureAwait(false);
				Result = draterior.kknqh();
				Result.Timeout = this.iufhs;
			}
			else
			{
				Result = this.socketFactory.veotz();
				Result.Timeout = this.iufhs;
				// The two settings only reach streams that are eevmo; other factory products are
				// connected without them.
				if (Result is eevmo socket)
				{
					if (this.dhemp is > 0)
					{
						socket.dslto = (int)this.dhemp;
					}

					if (this.aelvo is > 0)
					{
						socket.qekqj = (int)this.aelvo;
					}
				}

				Result.Connect(this.ovtmx, this.jeacu);
			}

			// tlsInfo is assigned on every path so a new connection never keeps the value from an
			// earlier one.
			if (this.xlmqq)
			{
				if (jpoyj.kjink(this.anieu, fqkvi.tcypa))
				{
					libhh(fqkvi.tcypa, "HTTP", "Creating TlsSocket.");
				}

				Result = await this.elajo(Result).ConfigureAwait(false);
				if (Result is fjrvq tlsSocket)
				{
					this.tlsInfo = tlsSocket.eaond;
				}
				else
				{
					this.tlsInfo = aembq.ftzje;
				}
			}
			else
			{
				this.tlsInfo = null;
			}

			this.connectedStream = Result;

			return Result;
		}

		protected override async Task<Tuple<sfvgb, shveo>> gnmwn()
		{
			utbsj socket = await this.ConnectAsync().ConfigureAwait(false);
			sfvgb channel = socket as sfvgb;
			// A stream that is already an sfvgb is used as is; otherwise a
			// System.Net.Sockets.Socket from btfjo, or tnfin for an exact eevmo, goes into lnvaz,
			// and anything else is wrapped whole by vutyw.
			if (channel == null)
			{
				Socket netSocket = null;
				if (socket is ncnlx wrapper)
				{
					netSocket = wrapper.btfjo();
				}
				else if (socket.GetType() == typeof(eevmo))
				{
					netSocket = ((eevmo)socket).tnfin();
				}

				if (netSocket is not null)
				{
					libhh(fqkvi.tcypa, "HTTP", "Creating NetSocketToChannelAdapter.");
					channel = new lnvaz(netSocket);
				}
				else
				{
					libhh(fqkvi.tcypa, "HTTP", "Creating RebexISocketToChannelAdapter.");
					channel = new vutyw(socket);
				}
			}

			// The same nwpfb instance fills both tuple slots.
			nwpfb Result = new nwpfb(channel);
			return new Tuple<sfvgb, shveo>(Result, Result);
		}

		/// <summary>
		/// lctst, when it has a value, overrides the argument: lctst false with enable true clears
		/// bywel. Without a session or an fjrvq found directly or through wgsjf.llfwb, nothing
		/// changes.
		/// </summary>
		public override void pqjfe(bool enable)
		{
			waywk session = this.iqdnh;
			if (session != null)
			{
				fjrvq tlsSocket = (session.boukt as fjrvq) ?? (session.boukt as wgsjf)?.llfwb<fjrvq>();
				if (tlsSocket != null)
				{
					enable = this.lctst.GetValueOrDefault(enable);
					if (enable)
					{
						tlsSocket.cjhle.gtcib |= sxtyl.bywel;
					}
					else
					{
						tlsSocket.cjhle.gtcib &= ~sxtyl.bywel;
					}
				}
			}
		}

		static bool IsCertificateAlert(srfco error)
		{
			// Only errors with a kcfum are checked; example: code 44 returns true, code 40 returns
			// false unless it equals tfgif.
			if (error.kcfum is { } alertInfo)
			{
				sdaxt alert = (sdaxt)alertInfo.gxuio;
				byte code = (byte)alert;
				if ((code >= 42 && code <= 46) || alert == sdaxt.tfgif)
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Certificate alerts return false, every other srfco returns true, and other exceptions go
		/// to the base rule.
		/// </summary>
		public override bool bpmso(Exception error)
		{
			if (error is srfco tlsException)
			{
				return !IsCertificateAlert(tlsException);
			}

			return base.bpmso(error);
		}

		protected override void mwzyh(euzeb request)
		{
			// The binding is attached only when pnmfq is set, zbshq and xdlel are non-null, wmhcg
			// is false, kqosd.pzrvs is true and srjxg gives a result whose xwpis is false.
			if (this.pnmfq && this.zbshq != null)
			{
				fjrvq tlsSocket = this.xdlel;
				if (tlsSocket is { wmhcg: false } && kqosd.pzrvs && tlsSocket.srjxg(pmfxe.tcypa) is { xwpis: false } binding)
				{
					request.lkamr = binding;
					libhh(fqkvi.tcypa, "Info", "Binding secure channel.");
				}
			}
		}

		private static swbjl MapSocketError(juegn error)
		{
			// mnsna and bvvkk share ngmek; any unlisted value becomes xbwyr.
			switch (error)
			{
				case juegn.korne:
					return swbjl.nihot;
				case juegn.cldyu:
					return swbjl.xjyhn;
				case juegn.uwiyj:
					return swbjl.dirkr;
				case juegn.yhsvh:
					return swbjl.oazgz;
				case juegn.ialoh:
					return swbjl.danek;
				case juegn.wtzxj:
					return swbjl.bench;
				case juegn.mnsna:
				case juegn.bvvkk:
					return swbjl.ngmek;
				default:
					return swbjl.xbwyr;
			}
		}

		protected override HttpException uyqry(string message, swbjl status, Exception error)
		{
			// For socket and TLS errors the status argument is replaced and the exception's
			// Message is used instead of the message argument.
			if (error is owhzo socketException)
			{
				status = MapSocketError(socketException.srfjl);
				return new HttpException(error.Message, status, error);
			}

			if (error is srfco tlsException)
			{
				status = IsCertificateAlert(tlsException) ? swbjl.icmji : swbjl.zbbrn;
				return new HttpException(error.Message, status, error);
			}

			return base.uyqry(message, status, error);
		}

		protected override HttpException nysna(Exception error)
		{
			if (error is srfco tlsException)
			{
				var status = MapTlsError(tlsException.unvdf);
				// MapTlsError returns 0 for unlisted values, which sends the error on to the base
				// mapping.
				if (status != 0)
				{
					return new HttpException(tlsException.Message, status, tlsException);
				}
			}

			return base.nysna(error);
		}

		private static swbjl MapTlsError(punzs error)
		{
			switch (error)
			{
				case punzs.bzbse:
					return swbjl.nihot;
				case punzs.dudfs:
					return swbjl.xjyhn;
				case punzs.sjinu:
					return swbjl.dirkr;
				case punzs.xajat:
					return swbjl.ngmek;
				default:
					return 0;
			}
		}

		public sfvgb jlzks()
		{
			// fudjg's result and the ArraySegment it outputs are passed together to the new xchmr.
			return new xchmr(this.dbctq().fudjg(out ArraySegment<byte> remaining), remaining);
		}
	}
}
