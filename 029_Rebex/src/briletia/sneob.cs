namespace briletia;

using System;
using System.Net;
using System.Collections;
using System.ComponentModel;

/// <summary>
/// Represents the proxy server configuration.
/// </summary>
public class sneob : cdvjd, IWebProxy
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
	private jzylu proxyType;
    
    [NonSerialized]
	private jlklq authenticationMethod;
    
    [NonSerialized]
	private string proxyHost;
    
    [NonSerialized]
	private int proxyPort;
    
    [NonSerialized]
	private rturo addressFamily;
    
    [NonSerialized]
	private IPAddress localAddress;
    
    [NonSerialized]
	private System.Net.WebProxy webProxy;
    
    [NonSerialized]
	private int timeout;
    
    [NonSerialized]
	private System.Text.Encoding encoding;
    
    [NonSerialized]
	private auzxz logWriter;

    [NonSerialized]
	private int? sendBufferSize;

    [NonSerialized]
	private int? receiveBufferSize;

	private string extraParameters;

    kepqt cdvjd.tlmlj()
    {
	    return new sibyp(this); 
    }
    
     /// <summary>
	/// Returns a <see cref="T:System.String"/> that represents the current <see cref="T:sneob"/>.
	/// </summary>
	/// <returns>
	/// A <see cref="T:System.String"/> that represents the current <see cref="T:sneob"/>.
	/// </returns>
    public override string ToString()
    {
	    // The pofca type means no proxy, so no host or port is shown for it.
	    if (this.proxyType == jzylu.pofca)
		    return fb.fq(7082);

	    string x = ftbwr(this.proxyType);
	    return abihk.qrmqj(fb.fq(7057), (object)x, (object)this.proxyHost, (object)this.proxyPort);
    }

    /// <summary>
    /// Maps a proxy type to its display name; undefined values fall back to a generic name instead
    /// of throwing.
    /// </summary>
    internal static string ftbwr(jzylu proxyType)
    {
	    switch (proxyType)
	    {
	     default:
		    return fb.fq(7270);
	     case jzylu.pofca:
		    return fb.fq(7082);
	     case jzylu.crmjb:
		    return fb.fq(7045);
	     case jzylu.wxytd:
		    return fb.fq(7048);
	     case jzylu.kllvj:
		    return fb.fq(7281);
	     case jzylu.vorac:
		    return fb.fq(7289);
	    }
    }

    /// <summary>
	/// Creates and returns cloned object of this <see cref="sneob"/> object,
	/// i.e. all referenced objects are cloned.
	/// </summary>
	/// <returns>
	/// A <see cref="sneob"/> that contains deep copied values of this object.
	/// </returns>
    public virtual sneob gzqdn()
    {
	    // The instance comes from the overridable rnsqf so a subclass clone keeps its own type
	    // before the shared settings are copied onto it.
	    sneob clone = this.rnsqf();
	    clone.ruqtl = this.ruqtl;
	    clone.dpawo = this.dpawo;
	    clone.ocplm = this.ocplm;
	    // Credentials is copied before the user name, password and domain properties, so the
	    // separate fields stay in step with the credential object.
	    clone.Credentials = this.credential == null ? null :
	        new NetworkCredential(this.credential.UserName,
	            this.credential.Password, this.credential.Domain);
	    clone.vokzx = this.vokzx;
	    clone.xwlqj = this.xwlqj;
	    clone.eewbo = this.eewbo;
	    clone.xpnva = this.xpnva;
	    clone.ukqup = this.ukqup;
	    // Bypass settings live in the WebProxy created by the constructor, so ocplm and kimsa are
	    // copied through properties rather than by sharing that object.
	    clone.liztw = this.liztw;
	    clone.hqhbr = this.hqhbr;
	    clone.vhilt = this.vhilt;
	    clone.kimsa = this.kimsa;
	    clone.pwubo = this.pwubo;
	    clone.zqoog = this.zqoog;
	    return clone;
    }

    /// <summary>
    /// Subclasses override this to return an instance of their own type for gzqdn.
    /// </summary>
    protected virtual sneob rnsqf()
    {
	    return new sneob();
    }

    /// <summary>
	/// Get or sets the domain name or IP address of the proxy.
	/// Note that when scheme (e.g http://) is included in the host name, 
	/// it is truncated before the value is stored (i.e. value 
	/// <c>http://proxyserver.company.com:80</c> is automatically converted to <c>proxyserver.company.com</c>).
	/// </summary>
	/// <value>The name of the host.</value>
	/// <seealso cref="vhilt"/>
	/// <seealso cref="hqhbr"/>
	/// <seealso cref="xwlqj"/>
	/// <seealso cref="Credentials"/>
    public string ruqtl
    {
	    get => this.proxyHost;
	    set
	    {
		    // Null is stored as is; etejm rejects a null host later unless the proxy type is
		    // pofca.
		    if (value == null)
		    {
			    this.proxyHost = value;
		    }
		    else
		    {
			    // A value containing the scheme separator is parsed as an absolute URI; its host
			    // and its port (explicit or the scheme default) both replace the stored ones.
			    var index = value.IndexOf(fb.fq(7278), StringComparison.Ordinal);
			    if (index >= 0)
			    {
				    if (!Uri.TryCreate(value, UriKind.Absolute, out var uri))
					    throw new ArgumentException((string)fb.fq(1459), (string)fb.fq(4182));
				    // Only one scheme is accepted here; a URI with any other scheme is rejected
				    // rather than partly applied.
				    if (uri.Scheme != fb.fq(6819))
					    throw new ArgumentException((string)fb.fq(1459), (string)fb.fq(4182));
				    this.proxyHost = uri.Host;
				    this.proxyPort = uri.Port;
				    return;
			    }

			    this.proxyHost = value;
		    }
	    }
    }

    /// <summary>
	/// Gets or sets the port number of the proxy.
	/// </summary>
	/// <value>The host port.</value>
	/// <remarks>
	/// <note>
	/// The default value is 1080, which is the port traditionally used for Sock Proxies servers over the Internet.
	/// </note>
	/// </remarks>
	/// <seealso cref="ruqtl"/>
    public int dpawo
    {
	    get => this.proxyPort;
	    set
	    {
		    // Port 0 and anything above 65535 are rejected, so a stored port always fits a TCP
		    // endpoint.
		    if (value >= 1 && value <= (int)ushort.MaxValue)
		    {
			    this.proxyPort = value;
			    return;
		    }

		    throw new ArgumentOutOfRangeException((string)fb.fq(4182));
	    }
    }

    /// <summary>
	/// Gets or sets the <see cref="jzylu"/> value specifying
	/// the type of the Proxy server.
	/// </summary>
	/// <value>The type of the Proxy server.</value>
	/// <seealso cref="xwlqj"/>
    public jzylu hqhbr
    {
	    get => this.proxyType;
	    set
	    {
		    // Enum.IsDefined keeps casts of arbitrary integers out, so switches on this field only
		    // meet declared values.
		    if (!Enum.IsDefined(typeof (jzylu), (object)value))
			    throw new ArgumentOutOfRangeException((string)fb.fq(4182));
		    this.proxyType = value;
	    }
    }

    /// <summary>Gets or sets authentication method used to authenticate with proxy server.</summary>
    /// <value>The authentication method used to authenticate with proxy server.</value>
    public jlklq vokzx
    {
	    get => this.authenticationMethod;
	    set
	    {
		    if (!Enum.IsDefined(typeof (jlklq), (object)value))
			    throw new ArgumentOutOfRangeException((string)fb.fq(4182));
		    this.authenticationMethod = value;
	    }
    }

    /// <summary>
	/// Get or sets the value sequence specifying extra connection parameters.
	/// </summary>
    public string xwlqj
    {
	    get => this.extraParameters;
	    set => this.extraParameters = value;
    }

    /// <summary>
	/// Gets or sets username and password to authenticate on proxy server.
	/// </summary>
	/// <value>The proxy credentials.</value>
	/// <exception cref="T:System.NotSupportedException">When unsupported credential class is set.</exception>
	/// <seealso cref="irjkl"/>
	/// <seealso cref="wraaa"/>
	/// <seealso cref="scadp"/>
	public System.Net.ICredentials Credentials
    {
	    get => (System.Net.ICredentials)this.credential;
	    set
	    {
		    // Only NetworkCredential is accepted because user name, password and domain are cached
		    // in separate fields from it.
		    if (value != null)
		    {
			    if (!(value is NetworkCredential))
				    throw new NotSupportedException((string)fb.fq(7274));
			    this.credential = (NetworkCredential)value;
			    this.userName = this.credential.UserName;
			    this.domain = this.credential.Domain;
			    this.password = this.credential.Password;
		    }
		    else
		    {
			    this.credential = (NetworkCredential)null;
			    this.userName = (string)null;
			    this.domain = (string)null;
			    this.password = (string)null;
		    }
	    }
    }

    /// <summary>
	/// Gets or sets username to log in to proxy server.
	/// </summary>
	/// <value>The username to authenticate to proxy server.</value>
	/// <seealso cref="wraaa"/>
	/// <seealso cref="scadp"/>
	/// <seealso cref="P:sneob.Credentials"/>
    public string irjkl
    {
	    get => this.userName;
	    set
	    {
		    // Setting any single part creates an empty credential first, so Credentials becomes
		    // non-null as soon as one part is assigned.
		    if (this.credential == null)
			    this.credential = new NetworkCredential();
		    this.credential.UserName = value;
		    this.userName = value;
	    }
    }

    /// <summary>
	/// Gets or sets password for specified <see cref="irjkl"/>.
	/// </summary>
	/// <value>The password.</value>
	/// <seealso cref="irjkl"/>
	/// <seealso cref="scadp"/>
	public string wraaa
    {
	    get => this.password;
	    set
	    {
		    if (this.credential == null)
			    this.credential = new NetworkCredential();
		    this.credential.Password = value;
		    this.password = value;
	    }
    }

    /// <summary>
	/// Gets or sets the domain name to use when authenticating proxy user.
	/// </summary>
	/// <value>The domain to use when authenticating proxy user.</value>
	/// <seealso cref="irjkl"/>
	/// <seealso cref="wraaa"/>
	public string scadp
    {
	    get => this.domain;
	    set
	    {
		    if (this.credential == null)
			    this.credential = new NetworkCredential();
		    this.credential.Domain = value;
		    this.domain = value;
	    }
    }

    /// <summary>
	/// Gets or sets the address family.
	/// </summary>
	/// <value>The address family.</value>
	/// <remarks>
	/// <para>This value is used  when proxy server does not specify its hostname but IP address.
	/// It is then up to the client to determine whether such address is IPv4 or IPv6.
	/// </para>
	/// </remarks>
    public rturo xpnva
    {
	    get => this.addressFamily;
	    set
	    {
		    // Null is replaced by the default family, so readers never see null here.
		    if (value == null)
			    value = rturo.dnwnx;
		    this.addressFamily = value;
	    }
    }

    /// <summary>
	/// Gets or sets the local address to use when connecting to a proxy server.
	/// </summary>
    internal IPAddress ukqup
    {
	    get => this.localAddress;
	    set => this.localAddress = value;
    }

    /// <summary>
	/// Gets or sets the writer used for logging.
	/// </summary>
    public auzxz liztw
    {
	    get => this.logWriter;
	    set => this.logWriter = value;
    }

    /// <summary>
	/// Gets or sets the value specifying the size of outgoing socket buffer, in bytes.
	/// </summary>
	/// <value>The size of outgoing socket buffer, in bytes.</value>
	/// <remarks>
	/// <note>
	/// Values below 1024 bytes are raised to 1024. Zero or negative values clear the setting.
	/// </note>
	/// </remarks>
    public int? pwubo
    {
	    get => this.sendBufferSize;
	    // Null, zero and negatives clear the setting; positive values are raised to 1024 minimum,
	    // e.g. 500 becomes 1024 and 4096 stays 4096.
	    set => this.sendBufferSize = (value ?? 0) > 0 ? new int?(Math.Max(1024, value ?? 0)) : new int?();
    }

    /// <summary>
	/// Gets or sets the value specifying the size of incoming socket buffer, in bytes.
	/// </summary>
	/// <value>The size of incoming socket buffer, in bytes.</value>
	/// <remarks>
	/// <note>
	/// Values below 1024 bytes are raised to 1024. Zero or negative values clear the setting.
	/// </note>
	/// </remarks>
    public int? zqoog
    {
	    get => this.receiveBufferSize;
	    // Same rule as pwubo: e.g. 100 becomes 1024, -5 becomes null.
	    set => this.receiveBufferSize = (value ?? 0) > 0 ? new int?(Math.Max(1024, value ?? 0)) : new int?();
    }

	/// <summary>
	/// Applies the proxy settings and gets the address of the proxy
	/// that is defined in client properties.
	/// </summary>
	/// <returns>URI to be used for connecting to a proxy having current settings.</returns>
    protected virtual Uri ujdor()
    {
	    // The pofca type and any unlisted type give null, which IsBypassed treats as "bypass
	    // everything".
	    switch (this.proxyType)
	    {
		    case jzylu.wxytd:
			    return this.lfmea(this.proxyHost, this.proxyPort, fb.fq(7241));
		    case jzylu.kllvj:
			    return this.lfmea(this.proxyHost, this.proxyPort, fb.fq(7222));
		    case jzylu.vorac:
			    return this.lfmea(this.proxyHost, this.proxyPort, fb.fq(7230));
		    case jzylu.crmjb:
			    return this.lfmea(this.proxyHost, this.proxyPort, fb.fq(6819));
		    default:
			    return (Uri)null;
	    }
    }

    /// <summary>
    /// The address literal is tested to choose the URI form: IPv4 addresses and host names use the
    /// plain host:port form, while other address families use the bracketed form that IPv6 literals
    /// need in a URI.
    /// </summary>
    protected Uri lfmea(string host, int port, string scheme)
    {
	    IPEndPoint ipAddress = wnkqz.pzkvn(host, port);
	    Uri uri;
	    if (ipAddress == null || ipAddress.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
	    {
		    uri = new Uri($"{scheme}{fb.fq(7278)}{host}{fb.fq(3126)}{port.ToString()}");
	    }
	    else
	    {
		    uri = new Uri($"{scheme}{fb.fq(7207)}{host}{fb.fq(7202)}{port.ToString()}");
	    }

	    return uri;
    }

    private void UpdateProxyAddress()
    {
	    // Recomputed on every bypass check so changes to type, host or port take effect without
	    // rebuilding the WebProxy.
	    this.webProxy.Address = this.ujdor();
    }

    /// <summary>
	/// Returns the proxy URL used for specified destination.
	/// </summary>
    public Uri GetProxy(Uri destination)
    {
	    if (destination == (Uri)null)
		    throw new ArgumentNullException((string)fb.fq(7215));
	    // A bypassed destination is returned unchanged, which is how IWebProxy signals a direct
	    // connection.
	    if (this.IsBypassed(destination))
		    return destination;
	    return this.webProxy.Address;
    }

    /// <summary>
	/// Returns a <see cref="T:System.Boolean"/> indicating if proxy should be
	/// bypassed for specified destination.
	/// </summary>
    public bool IsBypassed(Uri host)
    {
	    if (host == (Uri)null)
		    throw new ArgumentNullException((string)fb.fq(1524));
	    // Must run before reading webProxy.Address, otherwise a stale address from earlier
	    // settings would decide the result.
	    this.UpdateProxyAddress();
	    if (this.webProxy.Address == (Uri)null)
		    return true;
	    // When both proxy and destination are loopback, only BypassProxyOnLocal decides; the
	    // bypass list is not consulted.
	    if (this.webProxy.Address != (Uri)null && this.webProxy.Address.IsLoopback && host.IsLoopback)
		    return this.webProxy.BypassProxyOnLocal;
	    return this.webProxy.IsBypassed(host);
    }

    /// <summary>
    /// Builds a URI from host and port so the WebProxy bypass rules can be applied to a raw
    /// endpoint.
    /// </summary>
    public virtual bool tajcn(string host, int port)
    {
	    var uri = this.lfmea(host, port, fb.fq(7187));
	    return this.IsBypassed(uri);
    }

    /// <summary>
    /// Gets a Boolean value indicating whether to bypass the proxy server for local addresses.
    /// </summary>
    public bool ocplm
    {
	    get => this.webProxy.BypassProxyOnLocal;
	    set => this.webProxy.BypassProxyOnLocal = value;
    }

    /// <summary>
    /// Gets an <see cref="T:System.Collections.ArrayList"/>
    /// instance that contains the addresses of the servers that
    /// are not using this proxy.
    /// </summary>
    public ArrayList qcyyw => this.webProxy.BypassArrayList;

    /// <summary>
    /// Gets a list of addresses that do not use this proxy.
    /// </summary>
    /// <exception cref="T:System.ArgumentNullException">
    ///     <para>
    ///   <paramref name="value"/> is <see langword="null"/>.</para>
    /// </exception>
    public string[] kimsa
    {
	    get => this.webProxy.BypassList;
	    set
	    {
		    // Null is rejected; an empty array is the way to clear the list.
		    if (value == null)
			    throw new ArgumentNullException((string)fb.fq(4182));
		    this.webProxy.BypassList = value;
	    }
    }

    /// <summary>
	/// Gets or sets the value indicating an encoding to use when obtaining connection to the proxy.
	/// </summary>
	/// <value>The encoding which should be used to parse responses from the proxy server.</value>
    public System.Text.Encoding eewbo
    {
	    get => this.encoding;
	    set => this.encoding = value;
    }

    /// <summary>
	/// Gets or sets the amount of milliseconds to wait for proxy connection to establish.
	/// </summary>
	/// <value>The amount of milliseconds to wait for proxy connection to establish.</value>
	/// <remarks>
	/// <para>
	/// Value of -1 causes to wait infinitely, value of 0 is treated as -1 and values below 1000 are raised to 1000.
	/// </para>
	/// </remarks>
	/// <exception cref="T:System.ArgumentOutOfRangeException">When <paramref name="value"/> is not in valid range.</exception>
	public int vhilt
    {
	    get => this.timeout;
	    set
	    {
		    // Below -1 throws; 0 becomes -1 (wait forever); 1 to 999 become 1000, e.g. 250 is
		    // stored as 1000.
		    if (value < -1)
			    throw fitsm.fdsho((string)fb.fq(4182), (object)value, (string)fb.fq(7198));
		    if (value < 1)
			    value = -1;
		    else if (value < 1000)
			    value = 1000;
		    this.timeout = value;
	    }
    }

    /// <summary>Initializes a new instance of the <see cref="T:sneob"/> class.</summary>
    public sneob()
	    : this(jzylu.pofca, (string)null, 1080)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="T:sneob"/> class.
    /// </summary>
    /// <param name="proxyType">Type of the proxy.</param>
    /// <param name="host">The host name or IP address of a proxy server.</param>
    /// <param name="port">The port number at the proxy.</param>
    public sneob(jzylu proxyType, string host, int port)
	    : this(proxyType, jlklq.lrusb, host, port, (NetworkCredential)null)
    {
    }


    /// <summary>
    /// Initializes a new instance of the <see cref="T:sneob"/> class.
    /// </summary>
    /// <param name="proxyType">Type of the proxy.</param>
    /// <param name="host">The host name or IP address of a proxy server.</param>
    /// <param name="port">The port number at the proxy.</param>
    /// <param name="username">Username used to log in to the proxy.</param>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Browsable(false)]
    [Obsolete("This constructor has been deprecated. Please use Proxy() constructor and set the properties instead.", false)]
    public sneob(jzylu proxyType, string host, int port, string username)
	    : this(proxyType, jlklq.lrusb, host, port, new NetworkCredential(username, ""))
    {
    }

    /// <summary>
	/// Initializes a new instance of the <see cref="T:sneob"/> class.
	/// </summary>
	/// <param name="proxyType">Type of the proxy.</param>
	/// <param name="host">The host name or IP address of a proxy server.</param>
	/// <param name="port">The port number at the proxy.</param>
    /// <param name="authenticationMethod">The authentication method.</param>
	/// <param name="credentials">The proxy credentials.</param>
    [Obsolete("This constructor has been deprecated. Please use Proxy() constructor and set the properties instead.", false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Browsable(false)]
    public sneob(jzylu proxyType, jlklq authenticationMethod, string host, int port, NetworkCredential credentials)
	    : this(proxyType, authenticationMethod, host, port, false, credentials)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="T:sneob"/> class.
    /// </summary>
    /// <param name="proxyType">Type of the proxy.</param>
    /// <param name="host">The host name or IP address of a proxy server.</param>
    /// <param name="port">The port number at the proxy.</param>
    /// <param name="credentials">The proxy credentials.</param>
    [Obsolete("This constructor has been deprecated. Please use Proxy() constructor and set the properties instead.", false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Browsable(false)]
    public sneob(jzylu proxyType, jlklq authenticationMethod, string host, int port, bool bypassOnLocal, NetworkCredential credentials)
    {
	    // Must run first: ocplm and kimsa write into the WebProxy that this method creates.
	    InitializeDefaults();
	    this.hqhbr = proxyType;
	    this.vokzx = authenticationMethod;
	    // Host is set before port, so an explicit port argument overrides a port parsed from a
	    // URI-style host.
	    this.ruqtl = host;
	    this.dpawo = port;
	    this.ocplm = bypassOnLocal;
	    this.Credentials = (System.Net.ICredentials)credentials;
    }

    /// <summary>
	/// Initializes a new instance of the <see cref="T:sneob"/> class.
	/// </summary>
	/// <param name="proxyType">Type of the proxy.</param>
	/// <param name="host">The host name or IP address of a proxy server.</param>
	/// <param name="authenticationMethod">Authentication method to use when authenticating proxy.</param>
	/// <param name="port">The port number at the proxy.</param>
	/// <param name="credentials">The proxy credentials.</param>
	/// <param name="bypassOnLocal">When <see langword="true"/>, the proxy is bypassed on local addresses.</param>
	/// <param name="bypassList">List of addresses that are not to use the proxy.</param>
	[Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete("This constructor has been deprecated. Please use Proxy() constructor and set the properties instead.", false)]
    public sneob(jzylu proxyType, jlklq authenticationMethod, string host, int port, bool bypassOnLocal, string[] bypassList, NetworkCredential credentials)
	    : this(proxyType, authenticationMethod, host, port, bypassOnLocal, credentials)
    {
	    kimsa = bypassList;
    }
    
    private void InitializeDefaults()
    {
	    this.addressFamily = rturo.dnwnx;
	    this.localAddress = (IPAddress)null;
	    this.webProxy = new System.Net.WebProxy();
	    this.encoding = ucfsu.cdetu;
	    // The larger receive buffer is set only on Windows NT 6.2 and later 6.x versions; every
	    // other system leaves the setting null.
	    var oSversion = Environment.OSVersion;
	    if (oSversion.Platform != PlatformID.Win32NT || oSversion.Version.Major != 6 || oSversion.Version.Minor < 2)
		    return;
	    // Assigned to the field directly, bypassing the zqoog clamp; 131072 is already above the
	    // 1024 minimum.
	    this.receiveBufferSize = new int?(131072);
    }
}
