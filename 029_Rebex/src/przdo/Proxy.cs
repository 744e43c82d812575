using System;
using System.Collections;
using System.ComponentModel;
using System.Net;
using System.Net.Sockets;

namespace przdo;

/// <summary>
/// The class <c>Proxy</c> defines a proxy/gateway server.
/// </summary>
public class Proxy : emphy, IWebProxy
{
	[NonSerialized]
	private NetworkCredential credential;
	[NonSerialized]
	private string userName;
	[NonSerialized]
	private string domain;
	[NonSerialized]
	private string password;
	[NonSerialized]
	private xwcxx type;
	[NonSerialized]
	private zivcn socksProtocol;
	[NonSerialized]
	private string host;
	[NonSerialized]
	private int port;
	[NonSerialized]
	private afxpm resolutionLocation;
	[NonSerialized]
	private IPAddress resolvedAddress;
	[NonSerialized]
	private WebProxy webProxy;
	[NonSerialized]
	private int timeout; // in milliseconds
	[NonSerialized]
	private System.Text.Encoding encoding;
	[NonSerialized]
	private lppqo networkInterface;
	[NonSerialized]
	private int? receiveBufferSize;
	[NonSerialized]
	private int? sendBufferSize;
	private string realm;

	lhgvg emphy.cqlxw()
	{
		return new jowgp(this);
	}

	/// <summary>
	/// Initializes a new instance of the <see cref="Proxy"/> class
	/// with default values.
	/// </summary>
	/// <remarks>
	/// By default, the <see cref="Proxy"/> class is in <b>no-proxy</b> mode
	/// and uses port <b>1080</b>.
	/// </remarks>
	public Proxy(): this(xwcxx.nwbda, null, 1080) { }

	/// <summary>
	/// Initializes fields that are set before the properties.
	/// Don't call in other constructors!
	/// </summary>
	private void Initialize()
	{
		// These fields have no validating setter in the constructors, so they are set here before
		// the properties are assigned. A second call would replace the WebProxy and discard its
		// bypass settings.
		resolvedAddress = null;
		resolutionLocation = afxpm.teule;
		encoding = qhzro.vwasz;

		// Bypass-on-local and the bypass list live only in this WebProxy, so it must exist before
		// the BypassProxyOnLocal and BypassList setters run.
		webProxy = new WebProxy();

		var ver = Environment.OSVersion;
		// A 131072-byte send buffer is preset only on Win32NT with version 6.2 or later in the 6.x
		// line. On other systems it stays unset.
		if ((ver.Platform == PlatformID.Win32NT) && (ver.Version.Major == 6) && (ver.Version.Minor >= 2))
		{
			sendBufferSize = 131072;
		}
	}

	/// <summary>
	/// Initializes a new instance of the <see cref="Proxy"/> class
	/// with specified proxy type, host name and port number.
	/// </summary>
	/// <remarks>
	/// This constructor assumes that you will be using the
	/// protocol autodetection mode and that no credentials are used.
	/// </remarks>
	/// <param name="type">The type of the proxy server to create.</param>
	/// <param name="host">Host name or IP address of the proxy server.</param>
	/// <param name="port">TCP port number of the proxy server.</param>
	public Proxy(xwcxx type, string host, int port)
		: this(type, zivcn.iqxnu, host, port, null)
	{
	}

	/// <summary>
	/// Initializes a new instance of the <see cref="Proxy"/> class
	/// with specified proxy type, host name, port number, and user name for authentication.
	/// </summary>
	/// <param name="type">The type of the proxy server to create.</param>
	/// <param name="host">Host name or IP address of the proxy server.</param>
	/// <param name="port">Host TCP port number of the proxy server.</param>
	/// <param name="userName">User name for the proxy handshake.</param>
	[EditorBrowsable(EditorBrowsableState.Never)]
	[Obsolete("This constructor has been deprecated. Use Proxy() constructor and set the properties instead.", false)]
	[System.ComponentModel.Browsable(false)]
	public Proxy(xwcxx type, string host, int port, string userName)
		: this(type, zivcn.iqxnu, host, port, new NetworkCredential(userName, ""))
	{
	}

	/// <summary>
	/// Initializes a new instance of the <see cref="Proxy"/> class
	/// with specified proxy type, SOCKS protocol version, host name, port number,
	/// and proxy client credentials.
	/// </summary>
	/// <param name="type">The type of the proxy server to create.</param>
	/// <param name="socksProtocol">The SOCKS protocol version.</param>
	/// <param name="host">Host name or IP address of the proxy server.</param>
	/// <param name="port">Host TCP port number of the proxy server.</param>
	/// <param name="credential">Network credential for authentication on this proxy.</param>
	[Browsable(false)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	[Obsolete("This constructor has been deprecated. Use Proxy() constructor and set the properties instead.", false)]
	public Proxy(xwcxx type, zivcn socksProtocol, string host, int port, NetworkCredential credential)
		: this(type, socksProtocol, host, port, false, credential)
	{
	}

	/// <summary>
	/// Initializes a new instance of the <see cref="Proxy"/> class
	/// with specified proxy type, SOCKS protocol version, host name, port number,
	/// and proxy client credentials.
	/// </summary>
	/// <param name="type">The type of the proxy server to create.</param>
	/// <param name="socksProtocol">The SOCKS protocol version.</param>
	/// <param name="host">Host name or IP address of the proxy server.</param>
	/// <param name="port">Host TCP port number of the proxy server.</param>
	/// <param name="bypassProxyOnLocal">If true, proxy will not be used if destination address is local address.</param>
	/// <param name="credential">Network credential for authentication on this proxy.</param>
	[EditorBrowsable(EditorBrowsableState.Never)]
	[Browsable(false)]
	[Obsolete("This constructor has been deprecated. Use Proxy() constructor and set the properties instead.", false)]
	public Proxy(xwcxx type, zivcn socksProtocol, string host, int port, bool bypassProxyOnLocal, NetworkCredential credential)
	{
		// Initialize must run first, because the BypassProxyOnLocal setter at the end writes into
		// the WebProxy it creates.
		Initialize();
		this.ProxyType = type;
		this.SocksProtocol = socksProtocol;
		this.Host = host;
		this.Port = port;
		this.BypassProxyOnLocal = bypassProxyOnLocal;
		this.Credentials = credential;
	}

	/// <summary>
	/// Initializes a new instance of the <see cref="Proxy"/> class
	/// with specified proxy type, SOCKS protocol version, host name, port number,
	/// bypass settings and proxy client credentials.
	/// </summary>
	/// <param name="type">The type of the proxy server to create.</param>
	/// <param name="socksProtocol">The SOCKS protocol version.</param>
	/// <param name="host">Host name or IP address of the proxy server.</param>
	/// <param name="port">Host TCP port number of the proxy server.</param>
	/// <param name="bypassProxyOnLocal">
	/// Specified if the system should bypass the proxy server for local host connections.
	/// </param>
	/// <param name="bypassList">Array of the names that shouldn't be passed via the proxy.</param>
	/// <param name="credential">Network credential for authentication on this proxy.</param>
	[Obsolete("This constructor has been deprecated. Use Proxy() constructor and set the properties instead.", false)]
	[Browsable(false)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public Proxy(xwcxx type, zivcn socksProtocol, string host, int port, bool bypassProxyOnLocal, string[] bypassList, NetworkCredential credential)
		: this(type, socksProtocol, host, port, bypassProxyOnLocal, credential)
	{
		this.BypassList = bypassList;
	}

	/// <summary>
	/// Converts the proxy settings into a human-readable form.
	/// </summary>
	/// <returns>A string that represents the current proxy settings.</returns>
	public override string ToString()
	{
		// In no-proxy mode the host and port are irrelevant and are not shown.
		if (this.type == xwcxx.nwbda)
			return "none";

		string typeString = GetTypeName(this.type);
		return roihn.dtqqj("type={0}, host={1}, port={2}", typeString, this.host, this.port);
	}

	/// <summary>
	/// Converts the proxy type into a human-readable form.
	/// </summary>
	/// <returns>A string that represents the proxy type.</returns>
	internal static string GetTypeName(xwcxx p0)
	{
		switch (p0)
		{
			case xwcxx.nwbda: return "none";
			// This member is reported as "https", matching the scheme used in GetProxyUri.
			case xwcxx.rqrjj: return "https";
			case xwcxx.flnwq: return "socks5";
			case xwcxx.emrxg: return "socks4";
			case xwcxx.xtduj: return "socks4a";
			default: return "unknown";
		}
	}

	/// <summary>
	/// Duplicates the current instance.
	/// </summary>
	/// <returns>A new instance with the same settings.</returns>
	public virtual Proxy Duplicate()
	{
		// Host is copied before Port, so a port taken from a URI-style host is then overwritten by
		// the source's Port. ProxyType is set near the end. The setters are independent, so this
		// order matters only for Host and Port.
		Proxy proxy = this.CreateInstance();
		proxy.Host = this.Host;
		proxy.Port = this.Port;
		proxy.BypassProxyOnLocal = this.BypassProxyOnLocal;
		// The copy gets its own NetworkCredential instance with the same parts, so later UserName,
		// Password or Domain changes on either proxy leave the other's credential object alone.
		proxy.Credentials = (this.credential == null) ? null : new NetworkCredential(
			this.credential.UserName, this.credential.Password, this.credential.Domain);
		proxy.SocksProtocol = this.SocksProtocol;
		proxy.Realm = this.Realm;
		proxy.Encoding = this.Encoding;
		proxy.ResolutionLocation = this.ResolutionLocation;
		proxy.ResolvedAddress = this.ResolvedAddress;
		proxy.NetworkInterface = this.NetworkInterface;
		proxy.ProxyType = this.ProxyType;
		proxy.Timeout = this.Timeout;
		// BypassList rejects null. This relies on the web proxy's list never being null here.
		proxy.BypassList = this.BypassList;
		proxy.ReceiveBufferSize = this.ReceiveBufferSize;
		proxy.SendBufferSize = this.SendBufferSize;
		return proxy;
	}

	/// <summary>
	/// Creates an instance of the <see cref="Proxy"/> class (or derived)
	/// that is used by <see cref="Duplicate"/>.
	/// </summary>
	/// <returns>The new instance of the <see cref="Proxy"/> class (or derived).</returns>
	protected virtual Proxy CreateInstance()
	{
		// Derived classes override this so that Duplicate returns their own type. The copy starts
		// from the default constructor's values before the properties are copied.
		return new Proxy();
	}

	/// <summary>
	/// Gets or sets the host name or IP address of the proxy server.
	/// </summary>
	public string Host
	{
		get
		{
			return this.host;
		}
		set
		{
			if (value != null)
			{
				// A '%' marks an IPv6 zone index. Such a value is accepted as a plain IPv6 address
				// or as an absolute URI with the "https" scheme. A URI's host and port both replace
				// the current ones, so this setter can change Port as well.
				int ipv6ZoneIndex = value.IndexOf("%", StringComparison.Ordinal);
				if (ipv6ZoneIndex < 0)
				{
					this.host = value;
					return;
				}

				if (IPAddress.TryParse(value, out var zoneAddress)
					&& zoneAddress.AddressFamily == AddressFamily.InterNetworkV6)
				{
					this.host = value;
					return;
				}

				if (!Uri.TryCreate(value, UriKind.Absolute, out var uriParam))
				{
					throw new ArgumentException("The proxy host is not a valid URI.", nameof(value));
				}
				if (uriParam.Scheme != "https")
				{
					throw new ArgumentException("The proxy host is not a valid URI.", nameof(value));
				}
				this.host = uriParam.DnsSafeHost;
				this.port = uriParam.Port;
			}
			else
			{
				this.host = value;
			}
		}
	}

	/// <summary>
	/// Gets or sets the TCP port on the proxy server.
	/// </summary>
	/// <value>
	/// The TCP port of the proxy server. The default value is <b>1080</b>.
	/// </value>
	/// <remarks>
	/// <para>
	/// The IANA-assigned default port for SOCKS gateway is <b>1080</b>, and
	/// the default port for HTTP proxy servers is <b>8080</b>.
	/// </para>
	/// </remarks>
	public int Port
	{
		get
		{
			return this.port;
		}
		set
		{
			// Only ports 1 through 65535 are accepted, which means 0 is rejected.
			if ((value < 1) || (value > 65535))
			{
				throw new ArgumentOutOfRangeException(nameof(value));
			}
			this.port = value;
		}
	}

	/// <summary>
	/// Gets or sets the type of the remote proxy server.
	/// </summary>
	/// <value>
	/// The type of gateway used for passing requests to destination host.
	/// </value>
	public xwcxx ProxyType
	{
		get
		{
			return type;
		}
		set
		{
			// Casting an undefined number to the enum is rejected here, so ToString and
			// GetProxyUri only ever see defined members.
			if (!Enum.IsDefined(typeof(xwcxx), value))
			{
				throw new ArgumentOutOfRangeException(nameof(value));
			}
			type = value;
		}
	}

	/// <summary>
	/// Gets or sets the SOCKS protocol version.
	/// </summary>
	/// <value>
	/// Protocol version to be used for SOCKS5 proxy. By default it's set to
	/// autodetection mode.
	/// </value>
	public zivcn SocksProtocol
	{
		get
		{
			return socksProtocol;
		}
		set
		{
			if (!Enum.IsDefined(typeof(zivcn), value))
			{
				throw new ArgumentOutOfRangeException(nameof(value));
			}
			socksProtocol = value;
		}
	}

	/// <summary>
	/// Gets or sets the proxy's realm.
	/// </summary>
	public string Realm
	{
		get
		{
			return realm;
		}
		set
		{
			realm = value;
		}
	}

	/// <summary>
	/// Gets or sets the credential for proxy authentication.
	/// </summary>
	/// <value>
	/// <see cref="System.Net.NetworkCredential"/> instance that will be used
	/// for authentication with this proxy server.
	/// </value>
	/// <remarks>
	/// <para>
	/// Assigning <b>null</b> disables attempts to authenticate on the proxy.
	/// Credentials of any other type than <see cref="System.Net.NetworkCredential"/>
	/// are not supported.
	/// </para>
	/// </remarks>
	public ICredentials Credentials
	{
		get
		{
			return credential;
		}
		set
		{
			// The user name, domain and password fields mirror the credential object. They are
			// cleared together so the getters never report values from a removed credential.
			if (value == null)
			{
				credential = null;
				userName = null;
				domain = null;
				password = null;
				return;
			}

			// Any other ICredentials implementation is refused outright rather than ignored.
			if (!(value is NetworkCredential))
			{
				throw new NotSupportedException("Only NetworkCredential credentials are supported.");
			}

			credential = (NetworkCredential)value;
			userName = credential.UserName;
			domain = credential.Domain;
			password = credential.Password;
		}
	}

	/// <summary>
	/// Gets or sets the user name to be used for authentication on the proxy.
	/// </summary>
	public string UserName
	{
		get
		{
			return userName;
		}
		set
		{
			// A credential is created on demand, so setting any single part enables
			// authentication. After that, Credentials is no longer null.
			if (credential == null)
			{
				credential = new NetworkCredential();
			}
			credential.UserName = value;
			userName = value;
		}
	}

	/// <summary>
	/// Gets or sets the password to be used for authentication on the proxy.
	/// </summary>
	public string Password
	{
		get
		{
			return password;
		}
		set
		{
			if (credential == null)
			{
				credential = new NetworkCredential();
			}
			credential.Password = value;
			password = value;
		}
	}

	/// <summary>
	/// Gets or sets the domain to be used for authentication on proxy.
	/// </summary>
	public string Domain
	{
		get
		{
			return domain;
		}
		set
		{
			if (credential == null)
			{
				credential = new NetworkCredential();
			}
			credential.Domain = value;
			domain = value;
		}
	}

	/// <summary>
	/// Gets or sets where the destination address is resolved.
	/// </summary>
	public afxpm ResolutionLocation
	{
		get
		{
			return this.resolutionLocation;
		}
		set
		{
			// Null is replaced with the same default that Initialize uses, so this property never
			// holds null.
			if (value == null)
			{
				value = afxpm.teule;
			}
			this.resolutionLocation = value;
		}
	}

	/// <summary>
	/// Gets or sets the resolved IP address of the destination.
	/// </summary>
	internal IPAddress ResolvedAddress
	{
		get
		{
			return this.resolvedAddress;
		}
		set
		{
			this.resolvedAddress = value;
		}
	}

	/// <summary>
	/// Gets or sets the network interface.
	/// </summary>
	public lppqo NetworkInterface
	{
		get
		{
			return this.networkInterface;
		}
		set
		{
			this.networkInterface = value;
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
			// Null, zero and negative values all mean "not set". Positive values below 1024 are
			// raised to 1024, for example 500 becomes 1024 while 4096 is kept.
			if ((!value.HasValue) || (value <= 0))
			{
				this.receiveBufferSize = null;
			}
			else
			{
				this.receiveBufferSize = Math.Max(1024, value.Value);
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
			// Same rule as the receive buffer: a non-positive value clears the setting, and any
			// size is at least 1024.
			if ((!value.HasValue) || (value <= 0))
			{
				this.sendBufferSize = null;
			}
			else
			{
				this.sendBufferSize = Math.Max(1024, value.Value);
			}
		}
	}

	/// <summary>
	/// Builds the URI of the proxy server, or returns null when no proxy is used.
	/// </summary>
	protected virtual Uri GetProxyUri()
	{
		string scheme;
		switch (this.type)
		{
			case xwcxx.flnwq:
				scheme = "socks5";
				break;
			case xwcxx.emrxg:
				scheme = "socks4";
				break;
			case xwcxx.xtduj:
				scheme = "socks4a";
				break;
			case xwcxx.rqrjj:
				scheme = "https";
				break;
			// Any type without a scheme, including no-proxy, yields null, which IsBypassed treats
			// as "always bypass".
			default:
				return null;
		}
		return BuildUri(this.host, this.port, scheme);
	}

	/// <summary>
	/// Builds a URI from the specified host, port and scheme.
	/// </summary>
	protected Uri BuildUri(string hostName, int portNumber, string scheme)
	{
		IPEndPoint endPoint = rbaxv.lvwon(hostName, portNumber);
		Uri uri;
		// Non-IPv4 endpoints, such as IPv6 literals, need square brackets so that the colons in
		// the address are not read as the port separator. When the helper returns null, the name
		// is treated like a host name and left unbracketed.
		if (endPoint == null || endPoint.AddressFamily == AddressFamily.InterNetwork)
		{
			uri = new Uri(scheme + "://" + hostName + ":" + portNumber.ToString());
		}
		else
		{
			uri = new Uri(scheme + "://[" + hostName + "]:" + portNumber.ToString());
		}
		return uri;
	}

	private void UpdateProxyAddress()
	{
		webProxy.Address = GetProxyUri();
	}

	/// <summary>
	/// Returns the URI of the proxy to be used for the specified destination.
	/// </summary>
	public Uri GetProxy(Uri destination)
	{
		if (destination == null)
		{
			throw new ArgumentNullException(nameof(destination));
		}

		// A bypassed destination is returned as its own proxy URI, following the IWebProxy
		// convention for direct connections.
		if (IsBypassed(destination))
		{
			return destination;
		}
		return webProxy.Address;
	}

	/// <summary>
	/// Determines whether the proxy is not used for the specified host.
	/// </summary>
	public bool IsBypassed(Uri host)
	{
		if (host == null)
		{
			throw new ArgumentNullException(nameof(host));
		}

		// The web proxy address is rebuilt from the current type, host and port on every check, so
		// changes made through the properties take effect here without an explicit refresh.
		UpdateProxyAddress();

		// A null address means the type has no URI scheme (the no-proxy case), so every
		// destination is treated as bypassed.
		if (webProxy.Address == null)
		{
			return true;
		}

		// When both the proxy and the destination are loopback, only BypassProxyOnLocal decides.
		// The built-in bypass rules are not consulted in this case.
		if (webProxy.Address.IsLoopback && host.IsLoopback)
		{
			return webProxy.BypassProxyOnLocal;
		}

		return webProxy.IsBypassed(host);
	}

	/// <summary>
	/// Determines whether the proxy is not used for the specified host and port.
	/// </summary>
	public virtual bool IsBypassed(string hostName, int portNumber)
	{
		// The "tcp" scheme exists only to form a URI for the bypass check. The host and port still
		// take part in local and list matching.
		Uri uri = BuildUri(hostName, portNumber, "tcp");
		return IsBypassed(uri);
	}

	/// <summary>
	/// Gets or sets whether the proxy is bypassed for local addresses.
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
	/// Gets the list of addresses that don't use the proxy.
	/// </summary>
	public ArrayList BypassArrayList
	{
		get
		{
			return webProxy.BypassArrayList;
		}
	}

	/// <summary>
	/// Gets or sets the addresses that don't use the proxy.
	/// </summary>
	public string[] BypassList
	{
		get
		{
			return webProxy.BypassList;
		}
		set
		{
			if (value == null)
			{
				throw new ArgumentNullException(nameof(value));
			}
			webProxy.BypassList = value;
		}
	}

	/// <summary>
	/// Gets or sets the text encoding.
	/// </summary>
	public System.Text.Encoding Encoding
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
	/// Gets or sets the timeout in milliseconds; -1 means infinite.
	/// </summary>
	public int Timeout
	{
		get
		{
			return timeout;
		}
		set
		{
			// Values below -1 are rejected before normalizing, so only -1, 0 and positive numbers
			// get through.
			if (value < -1)
			{
				throw khwxb.sirmd(nameof(value), value, "The timeout must be -1 or a non-negative number.");
			}

			// Zero is stored as -1, so both 0 and -1 mean infinite. Positive values under one
			// second are raised to 1000, for example 250 becomes 1000 while 1500 is kept.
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
}
