/*
 * Holds the settings for connecting through a proxy (type, host, port, credentials, timeout,
 * buffer sizes and bypass rules) and answers IWebProxy queries by delegating to an inner WebProxy.
 * Property setters check or normalise their input before storing it. The credential parts are kept
 * both in a NetworkCredential and in separate string fields that the setters update together.
 * IsBypassed rebuilds the inner WebProxy address from the current type, host and port before each
 * check, and GetProxy relies on that refresh. Every constructor ends in one that calls Initialize
 * before any setter, because the bypass properties use the WebProxy created there.
 */
using System;
using System.ComponentModel;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace krqyc
{
	[Serializable]
	public class Proxy : ykkem, IWebProxy
	{
		/// <summary>
		/// Explicit implementation of the ykkem member; each call returns a new fnqta bound to this
		/// proxy.
		/// </summary>
		twklu ykkem.laxpe()
		{
			return new fnqta(this);
		}

		public override string ToString()
		{
			// For the znfnh type a fixed text is returned without host or port; every other type
			// is formatted with its name, host and port.
			bool flag = this.proxyType == yttqo.znfnh;
			if (flag)
			{
				return go.hd(380);
			}
			string typeName = Proxy.GetProxyTypeName(this.proxyType);
			return atjhu.tpnuz(go.hd(377), typeName, this.host, this.port);
		}

		internal static string GetProxyTypeName(yttqo proxyType)
		{
			switch (proxyType)
			{
			case yttqo.znfnh:
				return go.hd(380);
			case yttqo.hofad:
				return go.hd(333);
			case yttqo.uvxqb:
				return go.hd(322);
			case yttqo.qeoxx:
				return go.hd(345);
			case yttqo.rpnzr:
				return go.hd(337);
			default:
				return go.hd(168);
			}
		}

		/// <summary>
		/// Settings, Encoding, SocketFactory and the bypass list are assigned by reference, so the
		/// clone shares those objects with this instance. Credentials get a new object with the
		/// same parts.
		/// </summary>
		public virtual Proxy Clone()
		{
			// CreateInstance is virtual so a subclass can make the clone its own type; the rest of
			// the method copies values through the public setters.
			Proxy proxy = this.CreateInstance();
			proxy.Host = this.Host;
			proxy.Port = this.Port;
			proxy.BypassProxyOnLocal = this.BypassProxyOnLocal;
			proxy.Credentials = (this.credentials == null) ? null : new NetworkCredential(
				this.credentials.UserName, this.credentials.Password, this.credentials.Domain);
			proxy.AuthenticationMethod = this.AuthenticationMethod;
			proxy.Tag = this.Tag;
			proxy.Encoding = this.Encoding;
			proxy.SocketFactory = this.SocketFactory;
			proxy.LocalAddress = this.LocalAddress;
			proxy.Settings = this.Settings;
			proxy.ProxyType = this.ProxyType;
			proxy.Timeout = this.Timeout;
			proxy.BypassList = this.BypassList;
			proxy.ReceiveBufferSize = this.ReceiveBufferSize;
			proxy.SendBufferSize = this.SendBufferSize;
			return proxy;
		}

		protected virtual Proxy CreateInstance()
		{
			return new Proxy();
		}

		public string Host
		{
			get
			{
				return this.host;
			}
			set
			{
				bool flag = value != null;
				if (flag)
				{
					int num = value.IndexOf("://", StringComparison.Ordinal);
					int num2 = 0;
					if (num >= num2)
					{
						Uri uri;
						bool flag2 = !Uri.TryCreate(value, UriKind.Absolute, out uri);
						if (flag2)
						{
							throw new ArgumentException("Expected absolute URI in format \"http://host:port\".", "value");
						}
						bool flag3 = uri.Scheme != "http";
						if (flag3)
						{
							throw new ArgumentException("Expected absolute URI in format \"http://host:port\".", "value");
						}
						this.host = uri.Host;
						this.port = uri.Port;
						return;
					}
				}
				// Any value without "://" (a plain host name, an address or null) is stored
				// unchanged and not checked.
				this.host = value;
			}
		}

		public int Port
		{
			get
			{
				return this.port;
			}
			set
			{
				// Accepts only valid TCP port numbers, 1 through 65535.
				bool flag = value < 1 || value > 65535;
				if (flag)
				{
					throw new ArgumentOutOfRangeException("value");
				}
				this.port = value;
			}
		}

		public yttqo ProxyType
		{
			get
			{
				return this.proxyType;
			}
			set
			{
				bool flag = !Enum.IsDefined(typeof(yttqo), value);
				if (flag)
				{
					throw new ArgumentOutOfRangeException("value");
				}
				this.proxyType = value;
			}
		}

		public ktezq AuthenticationMethod
		{
			get
			{
				return this.authenticationMethod;
			}
			set
			{
				bool flag = !Enum.IsDefined(typeof(ktezq), value);
				if (flag)
				{
					throw new ArgumentOutOfRangeException("value");
				}
				this.authenticationMethod = value;
			}
		}

		public string Tag
		{
			get
			{
				return this.tag;
			}
			set
			{
				this.tag = value;
			}
		}

		public ICredentials Credentials
		{
			get
			{
				return this.credentials;
			}
			set
			{
				bool flag = value == null;
				if (flag)
				{
					this.credentials = null;
					this.userName = null;
					this.domain = null;
					this.password = null;
				}
				else
				{
					// Only NetworkCredential is accepted because its user name, domain and
					// password are copied into the mirror fields read by the UserName, Domain and
					// Password getters.
					bool flag2 = !(value is NetworkCredential);
					if (flag2)
					{
						throw new NotSupportedException("Only NetworkCredential is supported.");
					}
					this.credentials = (NetworkCredential)value;
					this.userName = this.credentials.UserName;
					this.domain = this.credentials.Domain;
					this.password = this.credentials.Password;
				}
			}
		}

		public string UserName
		{
			get
			{
				return this.userName;
			}
			set
			{
				// Setting one credential part with no credential object creates an empty
				// NetworkCredential, so the other parts stay at that object's defaults.
				bool flag = this.credentials == null;
				if (flag)
				{
					this.credentials = new NetworkCredential();
				}
				this.credentials.UserName = value;
				this.userName = value;
			}
		}

		public string Password
		{
			get
			{
				return this.password;
			}
			set
			{
				bool flag = this.credentials == null;
				if (flag)
				{
					this.credentials = new NetworkCredential();
				}
				this.credentials.Password = value;
				this.password = value;
			}
		}

		public string Domain
		{
			get
			{
				return this.domain;
			}
			set
			{
				bool flag = this.credentials == null;
				if (flag)
				{
					this.credentials = new NetworkCredential();
				}
				this.credentials.Domain = value;
				this.domain = value;
			}
		}

		public rvnbg SocketFactory
		{
			get
			{
				return this.socketFactory;
			}
			set
			{
				bool flag = value == null;
				if (flag)
				{
					// Null is replaced by rvnbg.xdbsy, so the field never holds null after a set.
					value = rvnbg.xdbsy;
				}
				this.socketFactory = value;
			}
		}

		internal IPAddress LocalAddress
		{
			get
			{
				return this.localAddress;
			}
			set
			{
				this.localAddress = value;
			}
		}

		public zuuge Settings
		{
			get
			{
				return this.settings;
			}
			set
			{
				this.settings = value;
			}
		}

		public int? ReceiveBufferSize
		{
			get
			{
				return this.receiveBufferSize;
			}
			set
			{
				// Null, zero and negative values clear the size; positive values are raised to at
				// least 1024, so 500 is stored as 1024 and 4096 stays 4096.
				bool flag = value.GetValueOrDefault() <= 0;
				if (flag)
				{
					this.receiveBufferSize = null;
				}
				else
				{
					this.receiveBufferSize = new int?(Math.Max(1024, value.Value));
				}
			}
		}

		public int? SendBufferSize
		{
			get
			{
				return this.sendBufferSize;
			}
			set
			{
				bool flag = value.GetValueOrDefault() <= 0;
				if (flag)
				{
					this.sendBufferSize = null;
				}
				else
				{
					this.sendBufferSize = new int?(Math.Max(1024, value.Value));
				}
			}
		}

		protected virtual Uri GetProxyAddress()
		{
			// Each of the four handled types maps to a URI scheme. Any other type yields null,
			// which IsBypassed treats as bypassing every host.
			switch (this.proxyType)
			{
			case yttqo.uvxqb:
				return this.FormatUri(this.host, this.port, "socks5");
			case yttqo.qeoxx:
				return this.FormatUri(this.host, this.port, "socks4");
			case yttqo.rpnzr:
				return this.FormatUri(this.host, this.port, "socks4a");
			case yttqo.hofad:
				return this.FormatUri(this.host, this.port, "http");
			}
			return null;
		}

		protected Uri FormatUri(string text, int num, string scheme)
		{
			IPEndPoint endPoint = xwoca.typnq(text, num);
			bool flag = endPoint == null || endPoint.AddressFamily == AddressFamily.InterNetwork;
			Uri result;
			if (flag)
			{
				result = new Uri(scheme + "://" + text + ":" + num.ToString());
			}
			else
			{
				result = new Uri(scheme + "://[" + text + "]:" + num.ToString());
			}
			return result;
		}

		private void UpdateProxyAddress()
		{
			this.webProxy.Address = this.GetProxyAddress();
		}

		public Uri GetProxy(Uri destination)
		{
			bool flag = destination == null;
			if (flag)
			{
				throw new ArgumentNullException("destination");
			}
			// IsBypassed refreshes webProxy.Address, so the address read on the next line matches
			// the current settings. A bypassed destination is returned as is, meaning a direct
			// connection.
			bool flag2 = !this.IsBypassed(destination);
			Uri result;
			if (flag2)
			{
				result = this.webProxy.Address;
			}
			else
			{
				result = destination;
			}
			return result;
		}

		public bool IsBypassed(Uri host)
		{
			bool flag = host == null;
			if (flag)
			{
				throw new ArgumentNullException("host");
			}
			// The address must be rebuilt first because Host, Port and ProxyType change only the
			// fields, not the inner WebProxy.
			this.UpdateProxyAddress();
			bool flag2 = this.webProxy.Address == null;
			if (flag2)
			{
				return true;
			}
			// When both the proxy and the target are loopback, only BypassProxyOnLocal decides.
			// Otherwise WebProxy applies the bypass list and its local rules.
			bool flag3 = this.webProxy.Address.IsLoopback && host.IsLoopback;
			if (flag3)
			{
				return this.webProxy.BypassProxyOnLocal;
			}
			return this.webProxy.IsBypassed(host);
		}

		public virtual bool IsHostBypassed(string hostName, int port)
		{
			// The host and port are wrapped in an http URI only so that the URI-based bypass check
			// can be reused; the scheme does not affect the proxy type.
			Uri host = this.FormatUri(hostName, port, "http");
			return this.IsBypassed(host);
		}

		public bool BypassProxyOnLocal
		{
			get
			{
				return this.webProxy.BypassProxyOnLocal;
			}
			set
			{
				this.webProxy.BypassProxyOnLocal = value;
			}
		}

		public global::System.Collections.ArrayList BypassArrayList
		{
			get
			{
				return this.webProxy.BypassArrayList;
			}
		}

		public string[] BypassList
		{
			get
			{
				return this.webProxy.BypassList;
			}
			set
			{
				// Null is rejected here, so the obsolete constructor that takes a bypass list
				// throws when given null.
				bool flag = value == null;
				if (flag)
				{
					throw new ArgumentNullException("value");
				}
				this.webProxy.BypassList = value;
			}
		}

		public Encoding Encoding
		{
			get
			{
				return this.encoding;
			}
			set
			{
				this.encoding = value;
			}
		}

		public int Timeout
		{
			get
			{
				return this.timeout;
			}
			set
			{
				// Values below -1 throw, 0 becomes -1, and 1 to 999 are raised to 1000. For
				// example, 250 is stored as 1000 and 5000 stays 5000.
				bool flag = value < -1;
				if (flag)
				{
					throw kbllh.tspxj("value", value, "Timeout must be -1 or a positive integer.");
				}
				bool flag2 = value < 1;
				if (flag2)
				{
					value = -1;
				}
				else
				{
					bool flag3 = value < 1000;
					if (flag3)
					{
						value = 1000;
					}
				}
				this.timeout = value;
			}
		}

		/// <summary>
		/// The default proxy has type znfnh, no host and port 1080.
		/// </summary>
		public Proxy() : this(yttqo.znfnh, null, 1080)
		{
		}

		public Proxy(yttqo proxyType, string text, int num) : this(proxyType, ktezq.gwvhf, text, num, null)
		{
		}

		[Obsolete("This constructor has been deprecated. Please use Proxy() constructor and set the properties instead.", false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public Proxy(yttqo proxyType, string text, int num, string text2) : this(proxyType, ktezq.gwvhf, text, num, new NetworkCredential(text2, ""))
		{
		}

		[Obsolete("This constructor has been deprecated. Please use Proxy() constructor and set the properties instead.", false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public Proxy(yttqo proxyType, ktezq authenticationMethod, string text, int num, NetworkCredential networkCredential) : this(proxyType, authenticationMethod, text, num, false, networkCredential)
		{
		}

		[Obsolete("This constructor has been deprecated. Please use Proxy() constructor and set the properties instead.", false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public Proxy(yttqo proxyType, ktezq authenticationMethod, string text, int num, bool bypassOnLocal, NetworkCredential networkCredential)
		{
			// Initialize has to run first because the BypassProxyOnLocal setter writes to the
			// WebProxy it creates.
			this.Initialize();
			this.ProxyType = proxyType;
			this.AuthenticationMethod = authenticationMethod;
			this.Host = text;
			this.Port = num;
			this.BypassProxyOnLocal = bypassOnLocal;
			this.Credentials = networkCredential;
		}

		[Obsolete("This constructor has been deprecated. Please use Proxy() constructor and set the properties instead.", false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public Proxy(yttqo proxyType, ktezq authenticationMethod, string text, int num, bool bypassOnLocal, string[] bypassList, NetworkCredential networkCredential) : this(proxyType, authenticationMethod, text, num, bypassOnLocal, networkCredential)
		{
			// Runs after the chained constructor, so webProxy already exists when the list is
			// assigned.
			this.BypassList = bypassList;
		}

		private void Initialize()
		{
			this.SocketFactory = rvnbg.xdbsy;
			this.LocalAddress = null;
			this.webProxy = new WebProxy();
			this.encoding = pjsmk.eweqd;
			OperatingSystem osversion = Environment.OSVersion;
			// On Windows NT with version 6.2 or later in the 6.x line, the send buffer defaults to
			// 131072. This writes the field directly, skipping the setter's minimum rule.
			bool flag = osversion.Platform == PlatformID.Win32NT;
			if (flag)
			{
				bool flag2 = osversion.Version.Major == 6 && osversion.Version.Minor >= 2;
				if (flag2)
				{
					this.sendBufferSize = new int?(131072);
				}
			}
		}

		/// <summary>
		/// Every field except tag is marked NonSerialized, so tag is the only field the default
		/// serializer writes.
		/// </summary>
		[NonSerialized]
		private NetworkCredential credentials;

		[NonSerialized]
		private string userName;

		[NonSerialized]
		private string domain;

		[NonSerialized]
		private string password;

		[NonSerialized]
		private yttqo proxyType;

		[NonSerialized]
		private ktezq authenticationMethod;

		[NonSerialized]
		private string host;

		[NonSerialized]
		private int port;

		[NonSerialized]
		private rvnbg socketFactory;

		[NonSerialized]
		private IPAddress localAddress;

		[NonSerialized]
		private WebProxy webProxy;

		[NonSerialized]
		private int timeout;

		[NonSerialized]
		private Encoding encoding;

		[NonSerialized]
		private zuuge settings;

		[NonSerialized]
		private int? receiveBufferSize;

		[NonSerialized]
		private int? sendBufferSize;

		private string tag;
	}
}
