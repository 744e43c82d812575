/*
 * Opens HTTP/1.x client connections over sockets from a factory, with optional TLS. The
 * constructor validates host and port into a URI. ktktu then creates a socket, sets its timeout,
 * connects, and wraps it in TLS when gncnn is set. The result is stored in activeSocket, which
 * dykij and sjrik read later. Socket and TLS errors become HttpException statuses, with TLS
 * certificate alerts told apart from other TLS failures. rmuwo takes the current data source,
 * together with bytes returned alongside it, and puts them into a container chosen by socket kind.
 */
#region

using System;
using System.IO;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography;
using System.Threading;
using Rebex;
using Rebex.IO;
using Rebex.Net;
using Convert = System.Convert;
using Path = System.IO.Path;

#endregion

namespace briletia
{
	// Base class for HTTP/1.x clients.
	internal class fjcyk : psnuq
	{
		#region konstanty

		/// <summary>
		/// Default negotiated version string.
		/// </summary>
		public const string qowhk = "http/1.1";

		#endregion

		/// <summary>
		/// Built in the constructor by passing the caller's factory and tewhb to nzhxx.vovnf. nvthj
		/// uses it for every new socket.
		/// </summary>
		private readonly cdvjd factory;

		ivqfr tlsSettings;
		bool nativeMode;
		bool negotiationEnabled;
		/// <summary>
		/// Replaced on each ktktu call. sjrik exposes it only when it is an ehrzx, and returns null
		/// otherwise.
		/// </summary>
		private gbeqj activeSocket;
		/// <summary>
		/// Filled by bqhkj when gncnn is true and reset to null for plain connections, so it
		/// reflects only the latest connect.
		/// </summary>
		private jwdwl tlsInfo;
		infaw negotiationInfo;

		public ivqfr cxxzs
		{
			get { return tlsSettings; }
			set { tlsSettings = value; }
		}

		public bool gxonu
		{
			get { return nativeMode; }
			set { nativeMode = value; }
		}

		public bool fzwos
		{
			get { return negotiationEnabled; }
			set { negotiationEnabled = value; }
		}

		public ehrzx sjrik
		{
			get { return activeSocket as ehrzx; }
		}

		public jwdwl fzscn
		{
			get { return tlsInfo; }
		}

		public infaw alyrx
		{
			get { return negotiationInfo; }
			set { negotiationInfo = value; }
		}

		// Checks host and port, returns a valid URI or throws an exception.
		static Uri CreateUri(string host, int port, bool secure)
		{
			if (string.IsNullOrEmpty(host)) throw new ArgumentException(fb.fq(1298), fb.fq(1524));
			// Valid ports are 1 to 65535. For example, 0 or 65536 both throw here.
			if (port <= 0 || port > 65535) throw fitsm.fdsho(fb.fq(1523), port, fb.fq(1534));

			// create a valid URI from string
			try
			{
				// The secure flag only chooses whether a non-empty second argument is passed to
				// the format. A host that yields an unparsable URI is rethrown as
				// ArgumentException.
				return new Uri(abihk.qrmqj(fb.fq(1476), secure ? fb.fq(1457) : "", host, port));
			}
			catch (UriFormatException)
			{
				throw new ArgumentException(fb.fq(1459), fb.fq(1524));
			}
		}

		public fjcyk(string host, int port, bool secure, cdvjd socketFactory) : base(CreateUri(host, port, secure))
		{
			if (socketFactory == null) throw new ArgumentNullException(fb.fq(1454));
			factory = nzhxx.vovnf(socketFactory, tewhb);
		}

		// Wraps the connected socket into a new native socket.
		protected virtual kepqt bqhkj(kepqt socket, out jwdwl info)
		{
			// set socket options
			ehrzx x = ehrzx.pqwso(socket, gxonu);
			x.Timeout = yqgih;
			x.zkjkt = tewhb;
			x.iiqnk = cxxzs;
			// Timeout, tewhb and cxxzs are assigned before lidbx runs, and pwnmd is read only
			// after it.
			x.lidbx();
			info = x.pwnmd;
			return x;
		}

		// Creates new client socket.
		protected virtual kepqt nvthj()
		{
			return factory.tlmlj();
		}

		protected override gbeqj ktktu()
		{
			// create and configure socket
			kepqt sock = nvthj();

			// set timeout
			sock.Timeout = yqgih;

			// connect
			sock.Connect(lnruk, ftxmf);

			// The TCP connect always completes before any TLS wrapping happens.
			if (gncnn)
			{
				// secure connection
				sock = bqhkj(sock, out tlsInfo);
			}
			else
			{
				// insecure connection
				tlsInfo = null;
			}

			// if native socket is not nil, return it
			gbeqj result = sock as gbeqj;
			// Sockets that already implement gbeqj are used as they are. All others are wrapped in
			// vxkcd.
			if (result != null)
				return activeSocket = result;

			// wrap and return managed Socket
			return activeSocket = new vxkcd(sock);
		}

		/// <summary>
		/// For debugging purpose; enables/disables TCP delay on the first underlying socket.
		/// </summary>
		internal override void dvpsf(bool on)
		{
			sgxxk node = cgkzf;
			if (node == null)
				return;

			ehrzx socket = node.ezyuq as ehrzx;
			if (socket == null)
				return;

			// When yklym has a value, it overrides the argument.
			on = yklym ?? on;
			if (on)
				socket.iiqnk.zykxl |= pnwca.bldnq;
			else
				socket.iiqnk.zykxl &= ~pnwca.bldnq;
		}

		static bool IsCertificateAlert(cfdgn error)
		{
			dnifl alert = error.wjafe;
			if (alert == null)
				return false;

			// Only these six alert codes count as certificate alerts. Any other code, or a missing
			// alert, gives false.
			switch ((thays)alert.alozn)
			{
				case thays.pswnq:
				case thays.zhogw:
				case thays.vyths:
				case thays.lclch:
				case thays.aqkfz:
				case thays.ghsdh:
					return true;
			}
			return false;
		}

		public override bool wntlz(Exception error)
		{
			{
				var x = error as cfdgn;
				// Any cfdgn is decided here without consulting the base: certificate alerts give
				// false and all other cfdgn errors give true.
				if (x != null)
					return !IsCertificateAlert(x);
			}

			return base.wntlz(error);
		}

		protected override void dykij(noouj context)
		{
			if (fzwos && alyrx != null)
			{
				ehrzx socket = sjrik;
				// All of these must hold: negotiation enabled, alyrx set, an ehrzx active socket,
				// and hzcll.hejgr.
				if (socket != null && hzcll.hejgr)
				{
					uavff list = socket.jpzje(ixvpz.ttoct);

					// When zrntx is set, the context is left unchanged and hddry is not called.
					if (list.zrntx)
						return;

					context.vuoxn = list;
					hddry(jgygo.mymns, fb.fq(1436), fb.fq(1435));
				}
			}
		}

		private static xfock MapErrorStatus(xthee code)
		{
			switch (code)
			{
				case xthee.jvjxp:
					return xfock.hipln;

				case xthee.gqyvj:
					return xfock.gtifi;

				case xthee.hnvgk:
					return xfock.csnpz;

				case xthee.uyodh:
					return xfock.yoxmi;

				case xthee.jrzme:
					return xfock.dkdux;

				case xthee.hwrtd:
					return xfock.vegan;

				// Both codes map to zolqd. Unlisted codes fall to wyizj.
				case xthee.jgncp:
				case xthee.rohoh:
					return xfock.zolqd;

				default:
					return xfock.wyizj;
			}
		}

		protected override HttpException ljxzr(string message, xfock status, Exception error)
		{
			// For omady and cfdgn, the passed message and status are ignored, and error.Message is
			// used instead.
			switch (error)
			{
				case omady e:
					status = MapErrorStatus(e.ypabb);
					return new HttpException(error.Message, status, error);

				case cfdgn e:
					status = IsCertificateAlert(e) ? xfock.dppof : xfock.brtcg;
					return new HttpException(error.Message, status, error);

				default:
					return base.ljxzr(message, status, error);
			}
		}

		public houdu rmuwo()
		{
			// data source
			ArraySegment<byte> item;
			// item receives bytes that come back with the source, and it is handed to fiweb so
			// they travel with the container.
			gbeqj source = ntkbd().lagie(out item);
			houdu container;

			// will wrap native socket?
			ehrzx sock1 = source as ehrzx;
			// The checks run in order: a native ehrzx is reused, then sibyp is used when gxonu is
			// set, then a kepqt, then a kepqt unwrapped from vxkcd.
			if (sock1 != null && sock1.ipjze)
			{
				// already native, nothing to do here
				container = sock1;
			}
			else
			{
				// usable with Schannel socket
				sibyp sock2 = source as sibyp;
				if (sock2 != null && gxonu)
				{
					container = new szepd(sock2.zvndn);
				}
				else
				{
					// usable with managed socket
					kepqt sock3 = source as kepqt;
					if (sock3 == null)
					{
						// wrap and use managed socket
						vxkcd wrapper = source as vxkcd;
						if (wrapper == null)
							throw new NotSupportedException(fb.fq(1648));

						// Anything that is neither kepqt nor vxkcd has already thrown
						// NotSupportedException above.
						sock3 = wrapper.kakwr();
					}

					container = new rzvze(sock3);
				}
			}

			return new fiweb(container, item);
		}
	}
}
