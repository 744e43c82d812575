using System;
using System.ComponentModel;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.Text;
using System.Threading;
namespace fimpx
{
	/// <summary>
	/// Every field except tag is NonSerialized, so binary serialization keeps only tag and
	/// settingValues. The rest is rebuilt in OnDeserialization and LoadValues.
	/// </summary>
	[Serializable]
	public class Proxy : uczgf, IWebProxy, ddakd, IDeserializationCallback
	{
		[NonSerialized]
		private NetworkCredential credentials;
		[NonSerialized]
		private string userName;
		[NonSerialized]
		private string domain;
		[NonSerialized]
		private string password;
		[NonSerialized]
		private tojse proxyType;
		[NonSerialized]
		private tssoi authenticationMethod;
		[NonSerialized]
		private string host;
		[NonSerialized]
		private int port;
		[NonSerialized]
		private sqfqm socksVersion;
		[NonSerialized]
		private WebProxy webProxy;
		[NonSerialized]
		private int timeout;
		[NonSerialized]
		private Encoding encoding;
		[NonSerialized]
		private giktr dataEndPoint;
		[NonSerialized]
		private int? tlsFooterSize;
		[NonSerialized]
		private int? tlsBufferSize;
		private string tag;
		earab uczgf.djiyn()
		{
			return new iyuiz(this);
		}
		public override string ToString()
		{
			if (proxyType == tojse.qipew)
			{
				return "None";
			}
			string typeName = GetProxyTypeName(proxyType);
			return "" + typeName + "://" + host + ":" + port;
		}
		internal static string GetProxyTypeName(tojse proxyType)
		{
			switch (proxyType)
			{
				case tojse.qipew:
					return "None";
				case tojse.mixsn:
					return "HttpConnect";
				case tojse.upvpy:
					return "Socks4";
				case tojse.paqym:
					return "Socks4a";
				case tojse.hhxya:
					return "Socks5";
				// Values not listed are reported as "None", the same as qipew.
				default:
					return "None";
			}
		}
		/// <summary>
		/// Creates a copy of a <see cref="Proxy" />.
		/// </summary>
		/// <returns>
		/// A <see cref="Proxy" /> instance copied from the current instance.
		/// </returns>
		public virtual Proxy Clone()
		{
			// CreateInstance is virtual so a derived type can return its own class. The clone gets
			// its own NetworkCredential object with the same parts.
			Proxy proxy = CreateInstance();
			proxy.Host = Host;
			proxy.Port = Port;
			proxy.BypassProxyOnLocal = BypassProxyOnLocal;
			proxy.Credentials = (credentials == null) ? null :
				new NetworkCredential(credentials.UserName,
					credentials.Password, credentials.Domain);
			proxy.AuthenticationMethod = AuthenticationMethod;
			// Host is assigned before Port, so the copied Port wins even if the Host value carried
			// a port.
			proxy.Tag = Tag;
			proxy.Encoding = Encoding;
			proxy.SocksVersion = SocksVersion;
			proxy.DataEndPoint = DataEndPoint;
			proxy.ProxyType = ProxyType;
			proxy.Timeout = Timeout;
			proxy.BypassList = BypassList;
			proxy.TlsFooterSize = TlsFooterSize;
			proxy.TlsBufferSize = TlsBufferSize;
			return proxy;
		}

		protected virtual Proxy CreateInstance()
		{
			return new Proxy();
		}
		/// <summary>
		/// Gets or sets the address of the proxy server used for connections.
		/// </summary>
		/// <returns>The proxy server's host name or IP address.
		/// If there is no proxy server, returns a <b>null</b>.</returns>
		public string Host
		{
			get
			{
				return host;
			}
			set
			{
				// A value containing "://" must parse as an absolute URI with the https scheme,
				// otherwise ArgumentException is thrown. When it parses, both host and port are
				// taken from it, so the port set earlier is overwritten. A value without "://",
				// including null, is stored as is and leaves the port unchanged.
				if (value != null && value.IndexOf("://", StringComparison.Ordinal) >= 0)
				{
					if (!Uri.TryCreate(value, UriKind.Absolute, out var uri)
						|| uri.Scheme != "https")
					{
						throw new ArgumentException("Invalid address specified.", "value");
					}
					host = uri.Host;
					port = uri.Port;
				}
				else
				{
					host = value;
				}
			}
		}
		/// <summary>
		/// Gets or sets the server port to connect to.
		/// </summary>
		public int Port
		{
			get
			{
				return port;
			}
			set
			{
				// Accepts 1 to 65535; 0 is rejected as well as values above 65535.
				if (value <= 0 || value > 65535)
				{
					throw new ArgumentOutOfRangeException("value");
				}
				port = value;
			}
		}
		/// <summary>
		/// Gets or sets the type of this <see cref="Proxy" />.
		/// </summary>
		public tojse ProxyType
		{
			get
			{
				return proxyType;
			}
			set
			{
				// Enum.IsDefined rejects integers cast to tojse that name no member.
				if (!Enum.IsDefined(typeof(tojse), value))
				{
					throw new ArgumentOutOfRangeException("value");
				}
				proxyType = value;
			}
		}
		/// <summary>
		/// Gets or sets the authentication type to use.
		/// </summary>
		public tssoi AuthenticationMethod
		{
			get
			{
				return authenticationMethod;
			}
			set
			{
				if (!Enum.IsDefined(typeof(tssoi), value))
				{
					throw new ArgumentOutOfRangeException("value");
				}
				authenticationMethod = value;
			}
		}
		public string Tag
		{
			get
			{
				return tag;
			}
			set
			{
				tag = value;
			}
		}
		/// <summary>
		/// Gets credentials used for authentication.
		/// </summary>
		public ICredentials Credentials
		{
			get
			{
				return credentials;
			}
			set
			{
				if (value == null)
				{
					credentials = null;
					// A null value clears all three mirrored strings so they never disagree with
					// credentials.
					userName = (domain = (password = null));
				}
				else
				{
					// Only NetworkCredential is accepted, because the user name, domain and
					// password are mirrored from it for saving and deserialization.
					if (!(value is NetworkCredential))
					{
						throw new NotSupportedException("Specified credentials type is not supported, use System.Net.NetworkCredential instead.");
					}
					credentials = (NetworkCredential)value;
					userName = credentials.UserName;
					domain = credentials.Domain;
					password = credentials.Password;
				}
			}
		}
		/// <summary>
		/// Gets or sets the user name used for authentication.
		/// </summary>
		public string UserName
		{
			get
			{
				return userName;
			}
			set
			{
				// If no credential exists yet, one is created so the mirrored field and
				// credentials.UserName stay in step. The same pattern applies to Password and
				// Domain.
				if (credentials == null)
				{
					credentials = new NetworkCredential();
				}
				credentials.UserName = value;
				userName = value;
			}
		}
		/// <summary>
		/// Gets or sets the password used for authentication.
		/// </summary>
		public string Password
		{
			get
			{
				return password;
			}
			set
			{
				if (credentials == null)
				{
					credentials = new NetworkCredential();
				}
				credentials.Password = value;
				password = value;
			}
		}
		/// <summary>
		/// Gets or sets the realm (or domain) used for authentication.
		/// </summary>
		public string Domain
		{
			get
			{
				return domain;
			}
			set
			{
				if (credentials == null)
				{
					credentials = new NetworkCredential();
				}
				credentials.Domain = value;
				domain = value;
			}
		}
		/// <summary>
		/// Gets or sets the required level of SOCKS protocol.
		/// </summary>
		public sqfqm SocksVersion
		{
			get
			{
				return socksVersion;
			}
			set
			{
				// Null is replaced with sqfqm.yuext, the same value Initialize sets, so
				// socksVersion is never null.
				socksVersion = value ?? sqfqm.yuext;
			}
		}
		/// <summary>
		/// Gets or sets the end point used for data connections.
		/// </summary>
		public giktr DataEndPoint
		{
			get
			{
				return dataEndPoint;
			}
			set
			{
				dataEndPoint = value;
			}
		}
		/// <summary>
		/// Gets or sets the footer size. Values below 1 clear it; other values are raised to at least 1024.
		/// </summary>
		public int? TlsFooterSize
		{
			get
			{
				return tlsFooterSize;
			}
			set
			{
				// Null maps to 0 here, so null, 0 and negative values all clear the size. Positive
				// values get a floor of 1024: 500 becomes 1024 and 4096 stays 4096.
				if (value.GetValueOrDefault() <= 0)
				{
					tlsFooterSize = null;
				}
				else
				{
					tlsFooterSize = Math.Max(1024, value.Value);
				}
			}
		}
		/// <summary>
		/// Gets or sets the size of the buffer used for sending data through the proxy. Values below 1 clear it; other values are raised to at least 1024.
		/// </summary>
		public int? TlsBufferSize
		{
			get
			{
				return tlsBufferSize;
			}
			set
			{
				// Same rule as TlsFooterSize: null, 0 or negative clears the size, and 1 to 1023
				// becomes 1024.
				if (value.GetValueOrDefault() <= 0)
				{
					tlsBufferSize = null;
				}
				else
				{
					tlsBufferSize = Math.Max(1024, value.Value);
				}
			}
		}
		protected virtual Uri GetProxyUri()
		{
			// Each SOCKS type maps to its own scheme and mixsn maps to https. Any other type
			// yields null, which makes IsBypassed treat every destination as bypassed.
			return proxyType switch
			{
				tojse.upvpy => BuildUri(host, port, "socks4"),
				tojse.paqym => BuildUri(host, port, "socks4a"),
				tojse.hhxya => BuildUri(host, port, "socks5"),
				tojse.mixsn => BuildUri(host, port, "https"),
				_ => null,
			};
		}
		protected Uri BuildUri(string address, int port, string scheme)
		{
			IPEndPoint endPoint = qgsed.yjehw(address, port);
			Uri proxyUrl = (endPoint == null || endPoint.AddressFamily == AddressFamily.InterNetwork) ? new Uri(scheme + "://" + address + ":" + port) : new Uri(scheme + "://[" + address + "]:" + port);
			return proxyUrl;
		}
		private void UpdateAddress()
		{
			webProxy.Address = GetProxyUri();
		}
		/// <summary>
		/// Gets the URI of the proxy.
		/// </summary>
		/// <param name="destination">The requested destination.</param>
		/// <returns>The destination itself if it bypasses the proxy; otherwise the proxy address.</returns>
		public Uri GetProxy(Uri destination)
		{
			if (destination == null)
			{
				throw new ArgumentNullException("destination");
			}
			if (IsBypassed(destination))
			{
				return destination;
			}
			// This reads the address that IsBypassed has just refreshed through UpdateAddress.
			// Calling IsBypassed first is what keeps it current.
			return webProxy.Address;
		}
		/// <summary>
		/// Determines whether the proxy server is bypassed for a specific destination.
		/// </summary>
		/// <param name="host">The host that is being evaluated.</param>
		/// <returns>True if the proxy server is not used; false otherwise</returns>
		public bool IsBypassed(Uri host)
		{
			if (host == null)
			{
				throw new ArgumentNullException("host");
			}
			// The proxy address is recomputed on every check, so changes to ProxyType, Host or
			// Port made after construction apply without any other refresh step.
			UpdateAddress();
			// A type that GetProxyUri maps to no URI, such as qipew, leaves Address null, so every
			// destination bypasses the proxy.
			if (webProxy.Address == null)
			{
				return true;
			}
			// When both the proxy and the destination are loopback, only BypassProxyOnLocal
			// decides. The bypass list is not consulted.
			if (webProxy.Address.IsLoopback && host.IsLoopback)
			{
				return webProxy.BypassProxyOnLocal;
			}
			return webProxy.IsBypassed(host);
		}
		/// <summary>
		/// Determines whether the proxy server is bypassed for a specific destination.
		/// </summary>
		/// <returns>True if the proxy server is not used; false otherwise</returns>
		public virtual bool IsBypassed(string host, int port)
		{
			// Host and port are wrapped in an http URI only so the Uri overload can apply the
			// bypass rules. The scheme does not select a proxy type.
			Uri uri = BuildUri(host, port, "http");
			return IsBypassed(uri);
		}
		/// <summary>
		/// Whether local addresses bypass the proxy.
		/// </summary>
		public bool BypassProxyOnLocal
		{
			get
			{
				return webProxy.BypassProxyOnLocal;
			}
			set
			{
				webProxy.BypassProxyOnLocal = value;
			}
		}
		/// <summary>
		/// Returns an ArrayList of the bypass URIs.
		/// </summary>
		public System.Collections.ArrayList BypassArrayList => webProxy.BypassArrayList;
		/// <summary>
		/// Gets or sets the server addresses that do not require the proxy server.
		/// </summary>
		public string[] BypassList
		{
			get
			{
				return webProxy.BypassList;
			}
			set
			{
				// Null is rejected. An empty array is passed on to webProxy.
				if (value == null)
				{
					throw new ArgumentNullException("value");
				}
				webProxy.BypassList = value;
			}
		}
		/// <summary>
		/// Gets or sets the encoding that is used for text communication.
		/// </summary>
		public Encoding Encoding
		{
			get
			{
				return encoding;
			}
			set
			{
				encoding = value;
			}
		}
		/// <summary>
		/// Gets or sets time-out in milliseconds, or -1 for none.
		/// </summary>
		public int Timeout
		{
			get
			{
				return timeout;
			}
			set
			{
				if (value < -1)
				{
					throw iesql.wjxwm("value", value, "Specified time-out is not valid (use -1 for infinite time-out).");
				}
				// Below -1 throws. 0 becomes -1, meaning no time-out. Values from 1 to 999 are
				// raised to 1000, so 250 becomes 1000.
				if (value < 1)
				{
					value = -1;
				}
				else if (value < 1000)
				{
					value = 1000;
				}
				timeout = value;
			}
		}

		/// <summary>
		/// Initializes the proxy with default settings.
		/// </summary>
		public Proxy()
			: this(tojse.qipew, null, 1080)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Proxy" /> class.
		/// </summary>
		/// <param name="proxyType">Type of the proxy.</param>
		/// <param name="host">The host name of the proxy server.</param>
		/// <param name="port">The port of the proxy server.</param>
		public Proxy(tojse proxyType, string host, int port)
			: this(proxyType, tssoi.codhh, host, port, null)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Proxy" /> class.
		/// </summary>
		/// <param name="proxyType">Type of the proxy.</param>
		/// <param name="host">The host name of the proxy server.</param>
		/// <param name="port">The port of the proxy server.</param>
		/// <param name="username">The username for authentication.</param>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Obsolete("This constructor has been deprecated. Please use Proxy() constructor and set the properties instead.")]
		public Proxy(tojse proxyType, string host, int port, string username)
			: this(proxyType, tssoi.codhh, host, port, new NetworkCredential(username, ""))
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Proxy" /> class.
		/// </summary>
		/// <param name="proxyType">Type of the proxy.</param>
		/// <param name="authenticationMethod">The authentication method to use.</param>
		/// <param name="host">The host name of the proxy server.</param>
		/// <param name="port">The port of the proxy server.</param>
		/// <param name="credentials">The username, password and domain for authentication.</param>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Obsolete("This constructor has been deprecated. Please use Proxy() constructor and set the properties instead.")]
		public Proxy(tojse proxyType, tssoi authenticationMethod, string host, int port, NetworkCredential credentials)
			: this(proxyType, authenticationMethod, host, port, bypassOnLocal: false, credentials)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Proxy" /> class.
		/// </summary>
		/// <param name="proxyType">Type of the proxy.</param>
		/// <param name="authenticationMethod">The authentication method to use.</param>
		/// <param name="host">The host name of the proxy server.</param>
		/// <param name="port">The port of the proxy server.</param>
		/// <param name="bypassOnLocal">Whether local addresses bypass the proxy.</param>
		/// <param name="credentials">The username, password and domain for authentication.</param>
		[Obsolete("This constructor has been deprecated. Please use Proxy() constructor and set the properties instead.")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public Proxy(tojse proxyType, tssoi authenticationMethod, string host, int port, bool bypassOnLocal, NetworkCredential credentials)
		{
			// settingValues and Initialize must run before the property setters below.
			// BypassProxyOnLocal and BypassList write through webProxy, which would still be null
			// otherwise.
			settingValues = new lvpjs(this);
			Initialize();
			ProxyType = proxyType;
			AuthenticationMethod = authenticationMethod;
			Host = host;
			Port = port;
			BypassProxyOnLocal = bypassOnLocal;
			// A null credentials argument goes through the setter and clears the user name, domain
			// and password as well.
			Credentials = credentials;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Proxy" /> class.
		/// </summary>
		/// <param name="proxyType">Type of the proxy.</param>
		/// <param name="authenticationMethod">The authentication method to use.</param>
		/// <param name="host">The host name of the proxy server.</param>
		/// <param name="port">The port of the proxy server.</param>
		/// <param name="bypassOnLocal">Whether local addresses bypass the proxy.</param>
		/// <param name="bypassList">Hosts that do not use the proxy server.</param>
		/// <param name="credentials">The username, password and domain for authentication.</param>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Obsolete("This constructor has been deprecated. Please use Proxy() constructor and set the properties instead.")]
		public Proxy(tojse proxyType, tssoi authenticationMethod, string host, int port, bool bypassOnLocal, string[] bypassList, NetworkCredential credentials)
			: this(proxyType, authenticationMethod, host, port, bypassOnLocal, credentials)
		{
			// A null bypassList throws ArgumentNullException here, after every other setting has
			// already been applied.
			BypassList = bypassList;
		}
		private void Initialize()
		{
			socksVersion = sqfqm.yuext;
			webProxy = new WebProxy();
			encoding = ufful.aglvh;
			// Only Windows NT with major version 6 and minor version 2 or higher gets a default
			// buffer of 131072. On every other platform tlsBufferSize starts as null.
			if (Environment.OSVersion.Platform == PlatformID.Win32NT && Environment.OSVersion.Version.Major == 6 && Environment.OSVersion.Version.Minor >= 2)
			{
				tlsBufferSize = 131072;
			}
		}
		private lvpjs settingValues;

		void IDeserializationCallback.OnDeserialization(object sender)
		{
			// Runs after the object graph is restored. It replaces settingValues with one bound to
			// this instance and rebuilds credentials from the three mirrored strings.
			settingValues = settingValues.yzsde(this);
			credentials = new NetworkCredential(userName, password, domain);
		}

		lvpjs ddakd.digvg => settingValues;

		void ddakd.ekavq(lvpjs values)
		{
			SaveValues(values);
		}

		void ddakd.bydsj(lvpjs values)
		{
			LoadValues(values);
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		internal virtual void SaveValues(lvpjs values)
		{
			// The keys written here must match the keys read in LoadValues exactly.
			// "SocksDataEndPoint" holds timeout and "ReverseEndPoint" holds dataEndPoint.
			values.idcdz("Credentials.UserName", userName);
			values.idcdz("Credentials.Domain", domain);
			values.idcdz("Credentials.Password", password);
			values.idcdz("Type", proxyType);
			values.idcdz("AuthenticationMethod", authenticationMethod);
			values.idcdz("Host", host);
			values.idcdz("Port", port);
			values.idcdz("SocksVersion", socksVersion);
			values.idcdz("SocksDataEndPoint", timeout);
			values.idcdz("Encoding", encoding);
			values.idcdz("ReverseEndPoint", dataEndPoint);
			values.idcdz("TlsFooterSize", tlsFooterSize);
			values.idcdz("TlsTcBufferSize", tlsBufferSize);
			values.idcdz("BypassOnLocal", webProxy.BypassProxyOnLocal);
			values.idcdz("BypassList", webProxy.BypassList);
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		internal virtual void LoadValues(lvpjs values)
		{
			userName = values.imhtw<string>("Credentials.UserName");
			domain = values.imhtw<string>("Credentials.Domain");
			password = values.imhtw<string>("Credentials.Password");
			proxyType = values.imhtw<tojse>("Type");
			authenticationMethod = values.imhtw<tssoi>("AuthenticationMethod");
			host = values.imhtw<string>("Host");
			port = values.imhtw<int>("Port");
			socksVersion = values.imhtw<sqfqm>("SocksVersion");
			timeout = values.imhtw<int>("SocksDataEndPoint");
			encoding = values.imhtw<Encoding>("Encoding");
			dataEndPoint = values.imhtw<giktr>("ReverseEndPoint");
			tlsFooterSize = values.imhtw<int?>("TlsFooterSize");
			tlsBufferSize = values.imhtw<int?>("TlsTcBufferSize");
			// A fresh WebProxy replaces the current one, so the bypass settings come only from the
			// saved values.
			webProxy = new WebProxy();
			webProxy.BypassProxyOnLocal = values.imhtw<bool>("BypassOnLocal");
			webProxy.BypassList = values.imhtw<string[]>("BypassList");
			// The credential is rebuilt from the loaded strings, keeping credentials consistent
			// with its mirrored fields.
			credentials = new NetworkCredential
			{
				UserName = userName,
				Password = password,
				Domain = domain
			};
			// Recomputes the proxy address from the loaded type, host and port.
			UpdateAddress();
		}
	}
}
