/*
 * Holds the settings shared by the direct and proxy transports and builds the subclass that fits a
 * proxy configuration. swlmb and nbtfo both call Create, which maps the proxy type to a concrete
 * transport and copies the settings into the protected fields; nbtfo first asks the proxy whether
 * the target bypasses it. A subclass then calls oqpno to open the underlying eduec, qpdnx to send
 * whole requests and upizd to read, and traces through nwhuq and ilybr. The connection and closed
 * fields are guarded by fjkvr, so once dfgdm or atitl has run, any later oqpno throws instead of
 * connecting.
 */
using System;
using System.Text;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Security.Cryptography.X509Certificates;

namespace fimpx
{
	// Base of the transports used to connect to a host directly or through a proxy.
	internal abstract class rilaz
	{
		/// <summary>
		/// Every read or write of connection and closed happens inside a lock on this object.
		/// </summary>
		protected readonly object fjkvr;									// Synchronization object

		protected tssoi dikic = 0;													// Proxy authentication method
		protected string eiwxj = null;
		protected tojse mnohc = 0;												// Proxy type

		protected string cucye = null;											// Proxy user name
		protected string bscql = null;											// Proxy user password
		protected string gmjvl = null;											// Proxy domain name

		protected string fayhy = null;											// Proxy host name
		protected int jmcjw = 0;														// Proxy port

		protected sqfqm efvvb;												// Affects the outgoing connection establishment if an outgoing address is specified
		protected Encoding fqrvk = null;											// Encoding of the proxy requests
		/// <summary>
		/// Optional values copied to the transport's svzot and qjnfx; null leaves the eduec
		/// default, and oqpno applies them only when bpagk.bjcui is false.
		/// </summary>
		protected int? kgmrq = null;
		protected int? kgtww = null;

		private eduec connection = null;											// Underlying transport connection
		private bool closed = false;											// Set once the connection was closed or detached

		protected int qssbz = 0;													// Target port

		private giktr tracer = null;											// Tracer

		/// <summary>
		/// Interlocked increments give each instance a distinct instanceId, which every trace call
		/// passes so lines from parallel transports can be told apart.
		/// </summary>
		private static int instanceCounter = 0;
		private readonly int instanceId;

		public abstract EndPoint keqru(EndPoint remoteEndPoint);

		public abstract EndPoint jskrf(iyuiz owner);

		public abstract EndPoint fuasb();

		protected rilaz() {
			fjkvr = new object();
			instanceId = Interlocked.Increment(ref instanceCounter);
			// -1 marks the proxy port as unset; Create overwrites it only for proxy types, so a
			// direct transport keeps -1.
			jmcjw = -1;
			efvvb = sqfqm.yuext;
			fqrvk = ufful.aglvh;
			kgmrq = 8192;
			kgtww = 8192;
		}

		protected eduec upizd {
			get { return connection; }
		}

		protected void nwhuq(pniaj level, string source, string message, byte[] data, int offset, int count)
		{
			// The tracer is read once so the level check and the call use the same object; output
			// happens only when its yryrf threshold is at or below level.
			var current = tracer;
			if (current != null && current.yryrf <= level)
			{
				current.zhogp(level, typeof(iyuiz), instanceId, source, message, data, offset, count);
			}
		}

		protected void ilybr(pniaj level, string source, string message, params object[] args)
		{
			var current = tracer;
			if (current == null || current.yryrf > level)
			{
				return;
			}
			// Formatting happens only when arguments are given, so text passed without arguments
			// goes out as is, even if it contains format braces.
			string text = (args != null && args.Length > 0) ? isfuc.ocgrn(message, args) : message;
			current.shtrd(level, typeof(iyuiz), instanceId, source, text);
		}
		
		// Closes an underlying transport connection, if any
		public virtual void dfgdm()
		{
			eduec current;
			// The connection is swapped out under the lock and closed afterwards, so Close runs
			// outside the lock; closed is set even when nothing was connected, which makes a later
			// oqpno fail.
			lock (fjkvr)
			{
				current = connection;
				connection = null;
				closed = true;
			}
			if (current != null)
			{
				current.Close();
			}
		}

		// Removes the underlying transport connection and returns it
		public eduec atitl()
		{
			eduec current;
			lock (fjkvr)
			{
				current = connection;
				connection = null;
				closed = true;
			}
			// The connection is detached and closed is set before this check, so a failed call
			// still leaves the transport unusable.
			if (current == null)
			{
				throw new InvalidOperationException(eu.fj(107));
			}
			return current;
		}

		protected void kyknv(eduec value)
		{
			// Unlike oqpno, this does not check closed, so it can attach a connection after dfgdm.
			lock (fjkvr)
			{
				connection = value;
			}
		}
		
		// Connects to the proxy/tunnel server
		protected void oqpno(IPEndPoint endPoint)
		{
			var transport = new eduec();
			if (!bpagk.bjcui)
			{
				if (kgtww.HasValue) {
					transport.qjnfx = kgtww.Value;
				}
				if (kgmrq.HasValue)
				{
					transport.svzot = kgmrq.Value;
				}
			}
			transport.bchld = qssbz;
			transport.hkaqe = true;
			lock (fjkvr)
			{
				// Checking closed and publishing the transport in one locked step means a
				// concurrent dfgdm either makes this call throw or finds and closes the new
				// transport.
				if (closed)
				{
					throw new wsuef(eu.fj(24), aetxa.kkehq);
				}
				connection = transport;
			}
			// Only a non-default sqfqm binds locally, using the target's address family: an IPv6
			// target gets IPv6Any and any other gets Any.
			if (!object.ReferenceEquals(efvvb, sqfqm.yuext))
			{
				var bound = transport;
				if (bound != null)
				{
					bound.slbaq(endPoint.AddressFamily);
					efvvb.lwcjp(bound.hsngu, endPoint.AddressFamily == AddressFamily.InterNetworkV6
						? IPAddress.IPv6Any : IPAddress.Any);
				}
			}
			// The trace text differs between a direct connection (qipew) and a proxy; both carry
			// the proxy type name, address and port.
			var message = mnohc == tojse.qipew ? eu.fj(476) : eu.fj(48);
			ilybr(pniaj.ohqgc, eu.fj(510), message, new object[] { mnpls.jaisa(mnohc), endPoint.Address, endPoint.Port });
			upizd.urpds(endPoint);
			ilybr(pniaj.ohqgc, eu.fj(510), eu.fj(388));
		}

		protected void qpdnx(byte[] data)
		{
			nwhuq(pniaj.aadld, eu.fj(510), eu.fj(412), data, 0, data.Length);
			int offset = 0;
			int remaining = data.Length;
			// Sends can be partial, so the loop resumes at the advanced offset until every byte is
			// handed over; the whole buffer is traced once beforehand.
			while (remaining > 0) {
				int sent = upizd.gldav(data, offset, remaining, SocketFlags.None);
				offset += sent;
				remaining -= sent;
			}
		}

		// Resolves target hostname
		protected IPEndPoint yhojv(DnsEndPoint endPoint, aetxa status)
		{
			string host;
			int port;
			lmhhq(endPoint, out host, out port);
			return yfpzr(host, port, status);
		}

		protected IPEndPoint yfpzr(string host, int port, aetxa status)
		{
			// the host may already be an IP address
			IPEndPoint endPoint = qgsed.yjehw(host, port);
			// An address literal skips both the lookup and its trace.
			if (endPoint != null) {
				return endPoint;
			}

			// try resolving the hostname
			ilybr(pniaj.ohqgc, eu.fj(510), eu.fj(418), new object[] { host });
			try {
				// Only SocketException is wrapped, with the caller's status so a proxy lookup and
				// a target lookup fail differently; other exceptions pass through.
				return qgsed.oppzx(qgsed.fmvby(host), port);
			} catch (SocketException e) {
				throw new wsuef(eu.fj(445), status, e); // failed to resolve host
			}
		}

		protected static long dlhfe(IPAddress address)
		{
			var bytes = address.GetAddressBytes();
			if (bytes.Length != 4)
			{
				throw new ArgumentOutOfRangeException(eu.fj(337));
			}
			return (uint)((int)bytes[0] +
				((int)bytes[1] << 8) +
				((int)bytes[2] << 16) +
				((int)bytes[3] << 24));
		}

		protected static void lmhhq(EndPoint endPoint, out string host, out int port)
		{
			if (endPoint is IPEndPoint ipEndPoint) {
				var address = ipEndPoint.Address.ToString();
				host = address;
				port = ipEndPoint.Port;
			} else if (endPoint is DnsEndPoint dnsEndPoint) {
				host = dnsEndPoint.Host;
				port = dnsEndPoint.Port;
			} else {
				throw new wsuef(eu.fj(345), aetxa.vjvwv); // unsupported address
			}
		}

		protected static void oluzb(EndPoint endPoint, out IPAddress address, out string host, out int port)
		{
			if (endPoint is IPEndPoint ipEndPoint) {
				var ipAddress = ipEndPoint.Address;
				address = ipAddress;
				host = ipAddress.ToString();
				port = ipEndPoint.Port;
				return;
			} else if (endPoint is DnsEndPoint dnsEndPoint) {
				host = dnsEndPoint.Host;
				port = dnsEndPoint.Port;
			} else {
				throw new wsuef(eu.fj(345), aetxa.vjvwv); // unsupported address
			}
			// For a DnsEndPoint the address is filled only when the host text itself parses as an
			// address; a name leaves it null and is not resolved here.
			address = qgsed.yjehw(host, port)?.Address;
		}

		// Creates a transport for the given proxy settings
		public static rilaz swlmb(mnpls proxy, int port)
		{
			return Create(proxy, port, false);
		}

		public static rilaz nbtfo(mnpls proxy, int port, EndPoint remoteEndPoint)
		{
			string host;
			int remotePort;
			lmhhq(remoteEndPoint, out host, out remotePort);

			var bypass = proxy.zbmmn(host, remotePort);
			return Create(proxy, port, bypass);
		}
		
		private static rilaz Create(mnpls proxy, int port, bool bypass)
		{
			var type = proxy.lmocg;
			var host = proxy.cgldf;
			// A bypassed target is handled as a direct connection, which skips host validation and
			// the proxy credentials below.
			if (bypass)
			{
				type = tojse.qipew;
			}

			// do some basic validation of input here
			if (type != tojse.qipew)
			{
				if (host == null)
				{
					throw new wsuef(eu.fj(375), aetxa.usrto);
				}
				if (host.Trim().Length == 0)
				{
					throw new wsuef(eu.fj(6746), aetxa.usrto);
				}
			}

			// we are fine, instantiate the transport and set it up
			rilaz x;
			// Each proxy type maps to one transport class; esxca serves two types, told apart by
			// its constructor flag.
			switch (type)
			{
				case tojse.qipew: x = new wxdni(); break;
				case tojse.upvpy: x = new esxca(false); break;
				case tojse.paqym: x = new esxca(true); break;
				case tojse.hhxya: x = new dthrx(); break;
				case tojse.mixsn: x = new xyqnn(); break;
				default: throw new InvalidOperationException(eu.fj(270)); 
			}
			x.efvvb = proxy.jmmkk;
			x.qssbz = port;
			x.fqrvk = proxy.ohtfa;
			x.kgtww = proxy.wgjtc;
			x.kgmrq = proxy.gscnt;
			x.tracer = proxy.aijnc;
			x.mnohc = type;
			// Proxy settings are copied only for proxy types; null credentials become empty
			// strings, so subclasses can test Length without null checks.
			if (type != tojse.qipew)
			{
				x.dikic = proxy.toijd;
				x.eiwxj = proxy.mnwwo;

				var userName = proxy.uprjj;
				var password = proxy.bjzjj;
				var domain = proxy.huaup;
				x.cucye = userName != null ? userName : "";
				x.bscql = password != null ? password : "";
				x.gmjvl = domain != null ? domain : "";
				x.fayhy = host;
				x.jmcjw = proxy.kcfhx;
			}
			return x;
		}
	}
}
