/*
 * Opens an HTTP connection to a host and port, optionally wrapping the socket in TLS, and exposes
 * the resulting channel, TLS session and a raw stream taken over from it. The constructor
 * validates the endpoint into a URI for the base class. gysze creates a socket from the factory,
 * connects, runs the TLS setup when secure, and stores the channel that the other members read.
 * Socket and TLS failures are classified so that certificate alerts are not retried and get their
 * own status.
 */
using System;

namespace hutfu
{
	internal class ktggj : bwebe
	{
		public const string utkvs = "http/1.1";

		private readonly tqxwk socketFactory;

		private sntmm connectionChannel;

		private bsfui tlsSession;

		private xfmdq tlsParameters;

		/// <summary>
		/// Passed to iwqpl.hadgy when wrapping, and in btfnu decides whether a kvtff channel is
		/// unwrapped through jamrf.
		/// </summary>
		private bool alternateTls;

		private bool sendChannelBinding;

		private kaged authenticationHandler;

		public xfmdq zzekh
		{
			get
			{
				return this.tlsParameters;
			}
			set
			{
				this.tlsParameters = value;
			}
		}

		public bool ljekp
		{
			get
			{
				return this.alternateTls;
			}
			set
			{
				this.alternateTls = value;
			}
		}

		public bool yzass
		{
			get
			{
				return this.sendChannelBinding;
			}
			set
			{
				this.sendChannelBinding = value;
			}
		}

		public iwqpl elhoe
		{
			get
			{
				// Null when the connection is plain or no channel has been opened yet.
				return this.connectionChannel as iwqpl;
			}
		}

		public bsfui hcnyv
		{
			get
			{
				return this.tlsSession;
			}
		}

		public kaged eorvv
		{
			get
			{
				return this.authenticationHandler;
			}
			set
			{
				this.authenticationHandler = value;
			}
		}

		private static global::System.Uri BuildUri(string host, int port, bool secure)
		{
			if (string.IsNullOrEmpty(host))
			{
				throw new global::System.ArgumentException(ex.fm(407), ex.fm(493));
			}
			// Ports outside 1 to 65535 are rejected before the URI is built; for example, both 0
			// and 70000 throw.
			if (port <= 0 || port > 65535)
			{
				throw mzjgz.fildo(ex.fm(502), (object)port, ex.fm(507));
			}
			// A UriFormatException from an unparsable host is rethrown as an ArgumentException.
			try
			{
				return new global::System.Uri(mzxfs.dmtvh(ex.fm(477), (object)(secure ? ex.fm(304) : string.Empty), (object)host, (object)port));
			}
			catch (global::System.UriFormatException)
			{
				throw new global::System.ArgumentException(ex.fm(310), ex.fm(493));
			}
		}

		public ktggj(string host, int port, bool secure, tqxwk socketFactory) : base(BuildUri(host, port, secure))
		{
			if (socketFactory == null)
			{
				throw new global::System.ArgumentNullException(ex.fm(267));
			}
			// The factory is wrapped with the tdwim value current at construction.
			this.socketFactory = xpmbk.qfpyy(socketFactory, this.tdwim);
		}

		protected virtual hvysd xgllu(hvysd socket, out bsfui session)
		{
			// negbr runs only after Timeout, rgpaz and snuhv are set, and knlrb is read after it,
			// so the returned session reflects that call.
			iwqpl secureSocket = iwqpl.hadgy(socket, this.ljekp);
			secureSocket.Timeout = this.coswc;
			secureSocket.rgpaz = this.tdwim;
			secureSocket.snuhv = this.zzekh;
			secureSocket.negbr();
			session = secureSocket.knlrb;
			return secureSocket;
		}

		protected virtual hvysd krpem()
		{
			return this.socketFactory.jlyqt();
		}

		protected override sntmm gysze()
		{
			hvysd socket = this.krpem();
			socket.Timeout = this.coswc;
			socket.Connect(this.glhnl, this.rzict);
			if (this.cwoif)
			{
				socket = this.xgllu(socket, out this.tlsSession);
			}
			else
			{
				// Resetting to null keeps a plain reconnection from reporting the session of an
				// earlier secure one.
				this.tlsSession = null;
			}
			// Sockets that are not already channels are wrapped in giyhj; btfnu later unwraps them
			// through qwjsl.
			sntmm channel = socket as sntmm;
			if (channel == null)
			{
				channel = new giyhj(socket);
			}
			this.connectionChannel = channel;
			return channel;
		}

		internal override void oadbz(bool enable)
		{
			edequ connection = this.lsfvz;
			if (connection == null)
			{
				return;
			}
			iwqpl secureSocket = connection.iqjaa as iwqpl;
			if (secureSocket == null)
			{
				return;
			}
			// A set xxeky overrides the enable argument. Only the wllky bit changes, and the other
			// soxfk bits are kept.
			bool value = this.xxeky.GetValueOrDefault(enable);
			if (value)
			{
				secureSocket.snuhv.soxfk |= eipwy.wllky;
			}
			else
			{
				secureSocket.snuhv.soxfk &= ~eipwy.wllky;
			}
		}

		private static bool HasCertificateAlert(agmzz error)
		{
			sknan alertInfo = error.kwpec;
			if (alertInfo == null)
			{
				return false;
			}
			xxssy alert = (xxssy)alertInfo.ihqfs;
			byte code = (byte)alert;
			// Alert codes 42 through 46, plus naazj, count as certificate alerts; for example,
			// code 45 gives true and code 40 gives false.
			if ((code >= 42 && code <= 46) || alert == xxssy.naazj)
			{
				return true;
			}
			return false;
		}

		public override bool pcxuj(global::System.Exception error)
		{
			agmzz tlsError = error as agmzz;
			if (tlsError != null)
			{
				// A certificate alert makes pcxuj return false, and any other TLS error returns
				// true; non-TLS errors go to the base rule.
				return !HasCertificateAlert(tlsError);
			}
			return base.pcxuj(error);
		}

		protected override void eeixc(utszv request)
		{
			// The binding is attached only when all four checks pass, and a binding with icipt set
			// is never attached.
			if (!this.yzass)
			{
				return;
			}
			if (this.eorvv == null)
			{
				return;
			}
			iwqpl secureSocket = this.elhoe;
			if (secureSocket == null)
			{
				return;
			}
			if (!xvbjn.kxoxw)
			{
				return;
			}
			qikfs binding = secureSocket.fxzjx(ucmwd.TlsUnique);
			if (!binding.icipt)
			{
				request.pfnim = binding;
				this.axkoe(lwula.malni, ex.fm(277), ex.fm(286), global::System.Array.Empty<object>());
			}
		}

		private static vwoax MapStatus(gqymm error)
		{
			switch (error)
			{
			case gqymm.tcgho:
				return vwoax.aouie;
			case gqymm.fomqq:
				return vwoax.vspwc;
			case gqymm.zltvw:
				return vwoax.srgxq;
			case gqymm.bstby:
				return vwoax.lithg;
			case gqymm.nhmpy:
				return vwoax.azslb;
			case gqymm.azgqw:
				return vwoax.xnylv;
			case gqymm.jsolv:
			// jsolv and slcpm share zpuyr, and any unlisted code falls to ycepk.
			case gqymm.slcpm:
				return vwoax.zpuyr;
			default:
				return vwoax.ycepk;
			}
		}

		protected override global::Rebex.Net.HttpException hccdm(string message, vwoax status, global::System.Exception error)
		{
			tkprg socketError = error as tkprg;
			if (socketError != null)
			{
				// For socket and TLS errors, the passed message and status are replaced by the
				// exception's own message and a mapped status.
				status = MapStatus(socketError.ejhtz);
				return new global::Rebex.Net.HttpException(error.Message, status, error);
			}
			agmzz tlsError = error as agmzz;
			if (tlsError != null)
			{
				status = (HasCertificateAlert(tlsError) ? vwoax.vilws : vwoax.shpjo);
				return new global::Rebex.Net.HttpException(error.Message, status, error);
			}
			return base.hccdm(message, status, error);
		}

		public rcylf btfnu()
		{
			global::System.ArraySegment<byte> buffered;
			// gqepn yields the channel along with bytes already buffered. Every result is wrapped
			// in cttuw with those bytes so they are not lost.
			sntmm channel = this.lxmbc().gqepn(out buffered);
			rcylf result;
			iwqpl secureSocket = channel as iwqpl;
			// Checks run in order: a secure socket with pitwh is returned as is; a kvtff is
			// unwrapped through vpaub only when ljekp is set; otherwise the plain socket goes into
			// ilhoz.
			if (secureSocket != null && secureSocket.pitwh)
			{
				result = secureSocket;
				return new cttuw(result, buffered);
			}
			kvtff tlsChannel = channel as kvtff;
			if (tlsChannel != null && this.ljekp)
			{
				result = new jamrf(tlsChannel.vpaub);
				return new cttuw(result, buffered);
			}
			hvysd socket = channel as hvysd;
			if (socket == null)
			{
				giyhj wrapper = channel as giyhj;
				if (wrapper == null)
				{
					throw new global::System.NotSupportedException(ex.fm(369));
				}
				socket = wrapper.qwjsl();
			}
			result = new ilhoz(socket);
			return new cttuw(result, buffered);
		}
	}
}
