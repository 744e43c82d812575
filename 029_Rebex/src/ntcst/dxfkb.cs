/*
 * Opens connections for HTTP over a plain or TLS socket and turns proxy, TLS and session failures
 * into HttpException statuses. A constructor builds or takes the base URI and fixes the socket
 * factory. vouba awaits ConnectSocketAsync, which connects through either a draterior or a factory
 * socket, applies the two optional socket options, and wraps the socket in TLS when ibhhw is set.
 * It then stores the socket and secure info, and vouba adapts the result to a kbhjd channel. zsnwu
 * and qhmig then read the stored or session socket to change TLS options and attach channel
 * binding.
 */
using Rebex;
using Rebex.Net;
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace ntcst
{
	internal class dxfkb : xdzci
	{
		public const string zklvf = "http/1.1";

		private readonly ckwco socketFactory;

		private iohti socket;

		private mgbny secureInfo;

		private TlsParameters tlsParameters;

		private bool bindSecureChannel;

		private eeera channelBinding;

		private int? firstSocketOption;

		private int? secondSocketOption;

		public TlsParameters odcra
		{
			get
			{
				return tlsParameters;
			}
			set
			{
				tlsParameters = value;
			}
		}

		public bool bnlzc
		{
			get
			{
				return bindSecureChannel;
			}
			set
			{
				bindSecureChannel = value;
			}
		}

		public abelj hyamn => socket as abelj;

		public mgbny slxzu => secureInfo;

		public eeera gwxys
		{
			get
			{
				return channelBinding;
			}
			set
			{
				channelBinding = value;
			}
		}

		public int? smvis
		{
			get
			{
				return firstSocketOption;
			}
			set
			{
				firstSocketOption = value;
			}
		}

		public int? vvddq
		{
			get
			{
				return secondSocketOption;
			}
			set
			{
				secondSocketOption = value;
			}
		}

		private static Uri CreateUri(string host, int port, bool secure)
		{
			if (string.IsNullOrEmpty(host))
			{
				throw new ArgumentException("Hostname cannot be empty.", "host");
			}

			if (port <= 0 || port > 65535)
			{
				throw czsdh.cvlcl("port", (object)port, "Port is out of range of valid values.");
			}

			try
			{
				return new Uri(iifix.lzhyh("http{0}://{1}:{2}/", (object)(secure ? "s" : ""), (object)host, (object)port));
			}
			catch (UriFormatException)
			{
				throw new ArgumentException("Hostname is invalid.", "host");
			}
		}

		public dxfkb(string host, int port, bool secure, ckwco factory)
			: this(CreateUri(host, port, secure), factory)
		{
		}

		public dxfkb(Uri uri, ckwco factory = null)
			: base(uri)
		{
			socketFactory = vugkz(factory);
		}

		/// <summary>
		/// A null credential sets hvyik; otherwise the user name gets a "domain/" prefix when the
		/// domain is non-empty, and the password is stored only when that name is non-null.
		/// </summary>
		public void ubwwe(NetworkCredential credential)
		{
			if (credential != null)
			{
				rjtks = (string.IsNullOrEmpty(credential.Domain) ? credential.UserName : (credential.Domain + "/" + credential.UserName));
				vfgnr = nawhb.xdjxk;
				if (rjtks != null)
				{
					sryir = credential.Password;
					return;
				}

				// Reached only when UserName is null and Domain is empty, since concatenation with
				// a domain never yields null; the lowest flag bit is then cleared from xdjxk.
				vfgnr &= ~(nawhb)1;
			}
			else
			{
				vfgnr = nawhb.hvyik;
			}
		}

		protected virtual ckwco vugkz(ckwco factory)
		{
			return factory ?? new ppdgj();
		}

		/// <summary>
		/// Wraps the plain socket in abelj, copies the timeout-like nnktc, jwezc and TLS parameters
		/// onto it, and awaits kypqx before returning; overrides may return a non-abelj socket,
		/// which ConnectSocketAsync handles.
		/// </summary>
		protected virtual async Task<iohti> yelnz(iohti inner)
		{
			abelj tlsSocket = abelj.xojql(inner, true);
			tlsSocket.qymsc = nnktc;
			tlsSocket.iteto = jwezc;
			tlsSocket.syuhb = odcra;
			await tlsSocket.kypqx().ConfigureAwait(continueOnCapturedContext: false);
			return tlsSocket;
		}

		private async Task<iohti> ConnectSocketAsync()
		{
			iohti plainSocket;
			// The draterior path is taken only for an exact ppdgj (not a subclass) whose hhuuh is
			// dboei; every other factory uses its own mswbf socket.
			if (socketFactory is ppdgj proxy && proxy.hhuuh == wdsja.dboei && proxy.GetType() == typeof(ppdgj))
			{
				DnsEndPoint endPoint = new DnsEndPoint(hynxi, jjcoi);
				zfgqi draterior = (zfgqi)xbstz.skhpc(proxy, nnktc, endPoint);
				// A null nullable compares as false against 0, so unset and non-positive values
				// both leave the option untouched.
				if (smvis > 0)
				{
					draterior.qrlit = smvis;
				}

				if (vvddq > 0)
				{
					draterior.jupoh = vvddq;
				}

				await draterior.dzwzy(endPoint).ConfigureAwait(continueOnCapturedContext: false);
				plainSocket = draterior.novzq();
				plainSocket.qymsc = nnktc;
			}
			else
			{
				plainSocket = socketFactory.mswbf();
				plainSocket.qymsc = nnktc;
				slfzs netSocket = plainSocket as slfzs;
				if (netSocket != null)
				{
					if (smvis > 0)
					{
						netSocket.xhdqd = smvis.Value;
					}

					if (vvddq > 0)
					{
						netSocket.jtvxm = vvddq.Value;
					}
				}

				// Factory sockets are configured before oreps connects them, so the options apply
				// to the connection attempt.
				plainSocket.oreps(hynxi, jjcoi);
			}

			iohti result;
			if (ibhhw)
			{
				if (suqze.ujxqu(jwezc, wktdp.hygxy))
				{
					cpjzw(wktdp.hygxy, "HTTP", "Creating TlsSocket.");
				}

				result = await yelnz(plainSocket).ConfigureAwait(continueOnCapturedContext: false);
				abelj tlsSocket = result as abelj;
				// An override of yelnz that returns something other than abelj still yields
				// non-null secure info through mgbny.tpqig.
				secureInfo = tlsSocket != null ? tlsSocket.qijgp : mgbny.tpqig;
			}
			else
			{
				result = plainSocket;
				secureInfo = null;
			}

			// Stored only after TLS setup succeeds, so hyamn and qhmig see the final, possibly
			// wrapped, socket.
			socket = result;
			return result;
		}

		protected override async Task<Tuple<kbhjd, bumgg>> vouba()
		{
			iohti connected = await ConnectSocketAsync().ConfigureAwait(continueOnCapturedContext: false);
			// A socket that is already a kbhjd is used directly; otherwise the raw Socket is
			// unwrapped when possible, and the generic nmriv adapter is the fallback.
			kbhjd channel = connected as kbhjd;
			if (channel == null)
			{
				Socket netSocket = null;
				if (connected is reojj wrapper)
				{
					netSocket = wrapper.ptgnt();
				}
				else if (connected.GetType() == typeof(slfzs))
				{
					netSocket = ((slfzs)connected).gyqas();
				}

				if (netSocket != null)
				{
					cpjzw(wktdp.hygxy, "HTTP", "Creating NetSocketToChannelAdapter.");
					channel = new kjnay(netSocket);
				}
				else
				{
					cpjzw(wktdp.hygxy, "HTTP", "Creating RebexISocketToChannelAdapter.");
					channel = new nmriv(connected);
				}
			}

			bqjnk result = new bqjnk(channel);
			// The same bqjnk instance serves as both tuple items.
			return new Tuple<kbhjd, bumgg>(result, result);
		}

		public override void zsnwu(bool enable)
		{
			sskim session = sxabq;
			if (session == null)
			{
				return;
			}

			// The TLS socket is found either directly on the session or through a hogdo holder;
			// without one, the call changes nothing.
			abelj tlsSocket = session.yqdah as abelj;
			if (tlsSocket == null)
			{
				if (session.yqdah is hogdo holder)
				{
					tlsSocket = holder.rvcvy<abelj>();
				}
			}

			if (tlsSocket != null)
			{
				// A value in fegnn overrides the caller's argument.
				enable = fegnn.GetValueOrDefault(enable);
				if (enable)
				{
					tlsSocket.syuhb.Options |= wimnz.srqay;
				}
				else
				{
					tlsSocket.syuhb.Options &= ~(wimnz)0x100000;
				}
			}
		}

		private static bool IsCertificateAlert(TlsException error)
		{
			mjqum alert = error.Alert;
			if (alert != null)
			{
				diueo description = (diueo)alert.cteyv;
				// The unsigned subtraction accepts 42 to 46 inclusive; 41 wraps to 4294967295 and
				// fails the check.
				if ((uint)((byte)description - 42u) <= 4u || description == diueo.rwlnw)
				{
					return true;
				}
			}

			return false;
		}

		public override bool mknoe(Exception error)
		{
			if (error is TlsException tlsError)
			{
				// TLS errors give false for certificate alerts and true otherwise; all other
				// errors go to the base rule.
				return !IsCertificateAlert(tlsError);
			}

			return base.mknoe(error);
		}

		protected override void qhmig(rhwgl request)
		{
			if (!bnlzc || gwxys == null)
			{
				return;
			}

			abelj tlsSocket = hyamn;
			// Binding is attached only when both flags are set, the socket is TLS, tmimq is false
			// and bcvww.pnjbe holds; a binding with xvvpc set is skipped.
			if (tlsSocket != null && !tlsSocket.tmimq && bcvww.pnjbe)
			{
				dshvp binding = tlsSocket.ovreh((ojgwo)2);
				if (!binding.xvvpc)
				{
					request.ccnxn = binding;
					cpjzw(wktdp.lnqhg, "Info", "Binding secure channel.");
				}
			}
		}

		private static HttpExceptionStatus MapProxyStatus(ProxySocketExceptionStatus status)
		{
			return status switch
			{
				ProxySocketExceptionStatus.ConnectFailure => HttpExceptionStatus.ConnectFailure, 
				ProxySocketExceptionStatus.ConnectionClosed => HttpExceptionStatus.ConnectionClosed, 
				ProxySocketExceptionStatus.NameResolutionFailure => HttpExceptionStatus.NameResolutionFailure, 
				ProxySocketExceptionStatus.ProxyNameResolutionFailure => HttpExceptionStatus.ProxyNameResolutionFailure, 
				ProxySocketExceptionStatus.ReceiveFailure => HttpExceptionStatus.ReceiveFailure, 
				ProxySocketExceptionStatus.ServerProtocolViolation => HttpExceptionStatus.ServerProtocolViolation, 
				ProxySocketExceptionStatus.SendRetryTimeout => HttpExceptionStatus.Timeout, 
				ProxySocketExceptionStatus.Timeout => HttpExceptionStatus.Timeout, 
				_ => HttpExceptionStatus.UnknownError, 
			};
		}

		protected override HttpException ftpqy(string message, HttpExceptionStatus status, Exception inner)
		{
			// Proxy and TLS failures replace the passed message and status with the inner
			// exception's message and a status derived from it.
			if (inner is ProxySocketException proxyError)
			{
				status = MapProxyStatus(proxyError.Status);
				return new HttpException(inner.Message, status, inner);
			}

			if (inner is TlsException tlsError)
			{
				status = (IsCertificateAlert(tlsError) ? HttpExceptionStatus.TlsCertificateVerificationFailure : HttpExceptionStatus.TlsError);
				return new HttpException(inner.Message, status, inner);
			}

			return base.ftpqy(message, status, inner);
		}

		protected override HttpException yhywu(Exception error)
		{
			if (error is TlsException tlsException)
			{
				HttpExceptionStatus httpExceptionStatus = MapSessionStatus(tlsException.Status);
				// Unmapped session statuses map to NoError; a zero status defers to the base
				// conversion.
				if (httpExceptionStatus != 0)
				{
					return new HttpException(tlsException.Message, httpExceptionStatus, tlsException);
				}
			}

			return base.yhywu(error);
		}

		private static HttpExceptionStatus MapSessionStatus(NetworkSessionExceptionStatus status)
		{
			return status switch
			{
				NetworkSessionExceptionStatus.ConnectFailure => HttpExceptionStatus.ConnectFailure, 
				NetworkSessionExceptionStatus.ConnectionClosed => HttpExceptionStatus.ConnectionClosed, 
				NetworkSessionExceptionStatus.NameResolutionFailure => HttpExceptionStatus.NameResolutionFailure, 
				NetworkSessionExceptionStatus.Timeout => HttpExceptionStatus.Timeout, 
				_ => HttpExceptionStatus.NoError, 
			};
		}

		public kbhjd zxvbb()
		{
			// Arguments evaluate left to right, so lxtee fills buffer before the hqewa constructor
			// receives it.
			return new hqewa(xwxgf().lxtee(out var buffer), buffer);
		}
	}
}
