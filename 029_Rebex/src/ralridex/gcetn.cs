using System;
using System.ComponentModel;
using System.Net;
using System.Net.Sockets;

namespace ralridex
{
	/// <summary>
	/// Represents a proxy server.
	/// </summary>
	public class gcetn : gczrk, System.Net.IWebProxy
	{
		/// <summary>
		/// Proxy credentials.
		/// </summary>
		[System.NonSerialized]
		private System.Net.NetworkCredential credentials;

		/// <summary>
		/// Proxy credentials - user name.
		/// </summary>
		[System.NonSerialized]
		private string userName;

		/// <summary>
		/// Proxy credentials - user domain.
		/// </summary>
		[System.NonSerialized]
		private string domain;

		/// <summary>
		/// Proxy credentials - user password.
		/// </summary>
		[System.NonSerialized]
		private string password;

		/// <summary>
		/// Proxy type.
		/// </summary>
		[System.NonSerialized]
		private lotrs proxyType;

		/// <summary>
		/// Type of authentication.
		/// </summary>
		[System.NonSerialized]
		private qckgz authenticationMethod;

		/// <summary>
		/// Proxy server address.
		/// </summary>
		[System.NonSerialized]
		private string host;

		/// <summary>
		/// Proxy server port.
		/// </summary>
		[System.NonSerialized]
		private int port;

		/// <summary>
		/// Defines how to resolve hostnames.
		/// </summary>
		[System.NonSerialized]
		private ycazy resolution;

		/// <summary>
		/// Cached proxy IP address.
		/// </summary>
		[System.NonSerialized]
		private IPAddress cachedAddress;

		/// <summary>
		/// Internal .NET WebProxy instance.
		/// </summary>
		[System.NonSerialized]
		private System.Net.WebProxy webProxy;

		/// <summary>
		/// Timeout in miliseconds on single operation.
		/// </summary>
		[System.NonSerialized]
		private int timeout;

		/// <summary>
		/// Encoding used to encode user ID, username and password.
		/// </summary>
		[System.NonSerialized]
		private System.Text.Encoding encoding;

		/// <summary>
		/// Connection verification mode.
		/// </summary>
		[System.NonSerialized]
		private tmaeh verificationMode;

		/// <summary>
		/// Reception buffer size.
		/// </summary>
		[System.NonSerialized]
		private int? receiveBufferSize;

		/// <summary>
		/// Transmission buffer size.
		/// </summary>
		[System.NonSerialized]
		private int? sendBufferSize;

		/// <summary>
		/// User ID.
		/// </summary>
		private string userId;

		#region consturctors

		/// <summary>
		/// Creates a new proxy instance with default settings.
		/// </summary>
		public gcetn() : this(lotrs.qdltq, (string) null, 1080) { }

		/// <summary>
		/// Creates a new proxy instance using the specified
		/// proxy details.
		/// </summary>
		/// <param name="type">Proxy type.</param>
		/// <param name="host">Proxy host address.</param>
		/// <param name="port">Proxy port.</param>
		public gcetn(lotrs type, string host, int port) : this(type, qckgz.megio, host, port, (System.Net.NetworkCredential) null) { }

		/// <summary>
		/// Creates a new proxy instance with the specified username
		/// and an empty password.
		/// </summary>
		/// <param name="type">Proxy type.</param>
		/// <param name="host">Proxy host address.</param>
		/// <param name="port">Proxy port.</param>
		/// <param name="username">Proxy username.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[Obsolete("This constructor has been deprecated. Please use Proxy() constructor and set the properties instead.", false)]
		public gcetn(lotrs type, string host, int port, string username)
			: this(type, qckgz.megio, host, port, new System.Net.NetworkCredential(username, string.Empty)) { }

		/// <summary>
		/// Creates a new proxy instance with the specified credentials
		/// using the specified authentication method.
		/// </summary>
		/// <param name="type">Proxy type.</param>
		/// <param name="auth">Authentication method.</param>
		/// <param name="host">Proxy host address.</param>
		/// <param name="port">Proxy port.</param>
		/// <param name="credentials">Proxy user credentials.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[Obsolete("This constructor has been deprecated. Please use Proxy() constructor and set the properties instead.", false)]
		public gcetn(lotrs type, qckgz auth, string host, int port, System.Net.NetworkCredential credentials)
			: this(type, auth, host, port, false, credentials)
		{
		}

		/// <summary>
		/// Creates a new proxy instance with the specified credentials
		/// using the specified authentication method.
		/// </summary>
		/// <param name="type">Proxy type.</param>
		/// <param name="auth">Authentication method.</param>
		/// <param name="host">Proxy host address.</param>
		/// <param name="port">Proxy port.</param>
		/// <param name="bypassOnLocal">Specifies whether to bypass the proxy server for local addresses.</param>
		/// <param name="credentials">Proxy user credentials.</param>
		[Obsolete("This constructor has been deprecated. Please use Proxy() constructor and set the properties instead.", false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public gcetn(lotrs type, qckgz auth, string host, int port, bool bypassOnLocal, System.Net.NetworkCredential credentials) {
			// This must run before the property setters, because BypassProxyOnLocal and BypassList
			// write straight into webProxy and would fail on a null instance.
			InitializeWebProxy();

			Type = type;
			AuthenticationMethod = auth;
			Host = host;
			Port = port;
			BypassProxyOnLocal = bypassOnLocal;

			// Credentials are assigned last because this setter also fills the separate user name,
			// domain and password fields.
			Credentials = credentials;
		}

		/// <summary>
		/// Creates a new proxy instance with the specified credentials
		/// using the specified authentication method and bypass list.
		/// </summary>
		/// <param name="type">Proxy type.</param>
		/// <param name="auth">Authentication method.</param>
		/// <param name="host">Proxy host address.</param>
		/// <param name="port">Proxy port.</param>
		/// <param name="bypassOnLocal">Specifies whether to bypass the proxy server for local addresses.</param>
		/// <param name="bypass">List of addresses that do not go through the proxy server.</param>
		/// <param name="credentials">Proxy user credentials.</param>
		[Obsolete("This constructor has been deprecated. Please use Proxy() constructor and set the properties instead.", false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public gcetn(lotrs type, qckgz auth, string host, int port, bool bypassOnLocal, string[] bypass, System.Net.NetworkCredential credentials)
			: this(type, auth, host, port, bypassOnLocal, credentials)
		{
			BypassList = bypass;
		}

		/// <summary>
		/// Initializes the internal WebProxy instance and other fields.
		/// </summary>
		private void InitializeWebProxy() {
			resolution = ycazy.hrsot;
			cachedAddress = null;
			webProxy = new System.Net.WebProxy();

			encoding = lyjgg.yjftf;
			System.OperatingSystem os = System.Environment.OSVersion;
			// Major version 6 with minor 2 or higher selects Windows 8 and later. On other systems
			// and older versions, the send buffer stays null, which means undefined.
			if (os.Platform == System.PlatformID.Win32NT && os.Version.Major == 6 && os.Version.Minor >= 2)
			{
				// 128 KB = 131072 bytes. This is set on the field directly, so it skips the 1 KB
				// minimum enforced by the SendBufferSize setter.
				sendBufferSize = 128 * 1024;
			}
		}

		#endregion

		dordf gczrk.nqttm() {
			// This is an explicit implementation of the base interface member, and it returns a
			// new object wrapping this instance on every call.
			return new tgeaf(this);
		}

		#region .Net proxy implementation

		/// <summary>
		/// Gets proxy server address.
		/// </summary>
		public override string ToString()
		{
			// The default type returns a fixed text without a scheme, host or port. All other
			// types use the format with those three values.
			if (proxyType == lotrs.qdltq)
			{
				return global::go.hd(472);
			}

			string scheme = GetSchemeName(proxyType);
			return vnsra.hntrz(global::go.hd(35), scheme, host, port);
		}

		/// <summary>
		/// Gets the scheme name of the specified proxy type.
		/// </summary>
		/// <param name="type">Proxy type.</param>
		/// <returns>Scheme name.</returns>
		internal static string GetSchemeName(lotrs type)
		{
			switch (type)
			{
				case lotrs.qdltq:
					return global::go.hd(472);

				case lotrs.xcwtu:
					return global::go.hd(47);

				case lotrs.yqgue:
					return global::go.hd(58);

				case lotrs.kbziz:
					return global::go.hd(3);

				case lotrs.xifib:
					return global::go.hd(11);

				// Values without a case of their own share one fallback name rather than throwing.
				default:
					return global::go.hd(12);
			}
		}

		/// <summary>
		/// Gets proxy server.
		/// </summary>
		/// <param name="destination">destination</param>
		/// <returns>Proxy server URI.</returns>
		public System.Uri GetProxy(System.Uri destination) {
			if (destination == null)
			{
				throw new System.ArgumentNullException(global::go.hd(85));
			}

			// Under the IWebProxy contract, returning the destination itself signals that no proxy
			// is used for it.
			return IsBypassed(destination) ? destination : webProxy.Address;
		}

		/// <summary>
		/// Determines whether proxy shall be used for the specified host.
		/// </summary>
		/// <param name="host">Host to check.</param>
		/// <returns>True if proxy shall be bypassed, false otherwise.</returns>
		public bool IsBypassed(System.Uri host) {
			if (host == null)
			{
				throw new System.ArgumentNullException(global::go.hd(6366));
			}

			// The proxy address is rebuilt from the current type, host and port on every check, so
			// changes made through the properties take effect without any explicit refresh.
			SetProxyAddress();

			// A null address means the current type maps to no scheme in BuildUri(), so every
			// destination goes direct.
			if (webProxy.Address == null)
			{
				return true;
			}

			// When both the proxy and the destination are loopback, only BypassProxyOnLocal
			// decides the result, and the bypass list is never consulted.
			if (webProxy.Address != null && webProxy.Address.IsLoopback && host.IsLoopback)
			{
				return webProxy.BypassProxyOnLocal;
			}

			// Otherwise the decision is left to the wrapped WebProxy, which applies
			// BypassProxyOnLocal and the bypass list.
			return webProxy.IsBypassed(host);
		}

		/// <summary>
		/// Determines whether proxy shall be bypassed for the specified host and port.
		/// </summary>
		/// <param name="host">Host to check.</param>
		/// <param name="port">Port to check.</param>
		/// <returns>True if proxy shall be bypassed, false otherwise.</returns>
		public virtual bool IsBypassed(string host, int port) {
			// The host and port are wrapped in a URI so they go through the same bypass rules as a
			// Uri destination. The scheme here only shapes the URI and does not come from the
			// proxy type.
			System.Uri uri = BuildUri(host, port, global::go.hd(161));

			return IsBypassed(uri);
		}

		#endregion

		#region .Net-inspired properties

		/// <summary>
		/// Gets or sets a System.Boolean value that indicates whether to bypass the
		/// proxy server for local addresses.
		/// </summary>
		public bool BypassProxyOnLocal {
			get => webProxy.BypassProxyOnLocal;
			set => webProxy.BypassProxyOnLocal = value;
		}

		/// <summary>
		/// Gets a System.Collections.ArrayList object that contains regular expression
		/// objects that match the addresses that should not be sent through the proxy.
		/// </summary>
		public System.Collections.ArrayList BypassArrayList => webProxy.BypassArrayList;

		/// <summary>
		/// Gets or sets the addresses that should not be sent through the proxy.
		/// </summary>
		public string[] BypassList {
			get => webProxy.BypassList;
			// Null is rejected. To clear the list, pass an empty array.
			set => webProxy.BypassList = (value == null) ? throw new System.ArgumentNullException(global::go.hd(3104)) : value;
		}

		#endregion

		#region properties

		/// <summary>
		/// Gets or sets a Proxy host address.
		/// </summary>
		/// <value>Proxy host address.</value>
		public string Host {
			get => host;
			set {
				if (value != null)
				{
					// A value that contains the separator is parsed as a full URI. Both the host
					// and the port are then taken from it, and the current port is overwritten.
					int div = value.IndexOf(global::go.hd(20), System.StringComparison.Ordinal);
					if (div >= 0)
					{
						System.Uri uri;
						if (!System.Uri.TryCreate(value, System.UriKind.Absolute, out uri))
						{
							throw new System.ArgumentException(global::go.hd(7009), global::go.hd(3104));
						}

						// Only one scheme is accepted in URI form. Any other scheme, or a string
						// that is not an absolute URI, is rejected with the same message.
						if (uri.Scheme != global::go.hd(1745))
						{
							throw new System.ArgumentException(global::go.hd(7009), global::go.hd(3104));
						}

						host = uri.Host;
						port = uri.Port;

						return;
					}
				}

				// Plain values, including null, are stored as given, with no validation and no
				// change to the port.
				host = value;
			}
		}

		/// <summary>
		/// Gets or sets a Proxy server port.
		/// </summary>
		/// <value>Proxy port.</value>
		public int Port {
			get => port;
			set {
				// The valid range is 1 to 65535, so 0 is rejected.
				if (value < 1 || value > 65535)
				{
					throw new System.ArgumentOutOfRangeException(global::go.hd(3104));
				}

				port = value;
			}
		}

		/// <summary>
		/// Gets or sets a Proxy type.
		/// </summary>
		/// <value>Proxy type.</value>
		public lotrs Type {
			get => proxyType;
			set {
				// Values outside the declared members of the enum, such as casted integers, are
				// rejected.
				if (!System.Enum.IsDefined(typeof(lotrs), value))
				{
					throw new System.ArgumentOutOfRangeException(global::go.hd(3104));
				}

				proxyType = value;
			}
		}

		/// <summary>
		/// Gets or sets a type of authentication.
		/// </summary>
		/// <value>The authentication method.</value>
		public qckgz AuthenticationMethod {
			get => authenticationMethod;
			set {
				if (!System.Enum.IsDefined(typeof(qckgz), value))
				{
					throw new System.ArgumentOutOfRangeException(global::go.hd(3104));
				}

				authenticationMethod = value;
			}
		}

		/// <summary>
		/// Gets or sets the user ID.
		/// </summary>
		public string UserId {
			get => userId;
			set => userId = value;
		}

		/// <summary>
		/// Proxy Credentials.
		/// </summary>
		/// <value>System.Net.ICredentials.</value>
		public System.Net.ICredentials Credentials {
			get => credentials;
			set {
				if (value == null)
				{
					credentials = null;
					userName = null;
					domain = null;
					password = null;
				}
				else if (value is System.Net.NetworkCredential)
				{
					// The same credential instance is kept rather than copied, so the UserName,
					// Password and Domain setters later write into the caller's object.
					credentials = (System.Net.NetworkCredential) value;
					userName = credentials.UserName;
					domain = credentials.Domain;
					password = credentials.Password;
				}
				else
				{
					// Only NetworkCredential is accepted, because the user name, domain and
					// password must be read out of it.
					throw new System.NotSupportedException(global::go.hd(24));
				}
			}
		}

		/// <summary>
		/// Gets or sets a username.
		/// </summary>
		/// <value>User username.</value>
		public string UserName {
			get => userName;
			set {
				// Setting any single credential part creates an empty NetworkCredential when none
				// exists, so Credentials becomes non-null after this call.
				if (credentials == null)
				{
					credentials = new System.Net.NetworkCredential();
				}

				credentials.UserName = value;
				userName = value;
			}
		}

		/// <summary>
		/// Gets or sets a password.
		/// </summary>
		/// <value>User password.</value>
		public string Password {
			get => password;
			set {
				if (credentials == null)
				{
					credentials = new System.Net.NetworkCredential();
				}

				credentials.Password = value;
				password = value;
			}
		}

		/// <summary>
		/// Gets or sets a domain.
		/// </summary>
		/// <value>User domain.</value>
		public string Domain {
			get => domain;
			set {
				if (credentials == null)
				{
					credentials = new System.Net.NetworkCredential();
				}

				credentials.Domain = value;
				domain = value;
			}
		}

		/// <summary>
		/// Gets or sets a Hostname resolution type.
		/// </summary>
		/// <value>Hostname resolution type.</value>
		public ycazy HostnameResolution {
			get => resolution;
			// A null value falls back to the same default that InitializeWebProxy() sets.
			set => resolution = (value == null) ? ycazy.hrsot : value;
		}

		/// <summary>
		/// Gets or sets cached proxy IP address.
		/// </summary>
		/// <value>Cached proxy IP address.</value>
		internal IPAddress CachedAddress {
			get => cachedAddress;
			set => cachedAddress = value;
		}

		/// <summary>
		/// Gets or sets proxy verification oparation.
		/// </summary>
		/// <value>Connection verification case.</value>
		public tmaeh VerificationMode {
			get => verificationMode;
			set => verificationMode = value;
		}

		/// <summary>
		/// Gets or sets the receive buffer size of the TCP socket used by proxy.
		/// Returns null if the size is undefined.
		/// Set non-positive integer to set undefined size.
		/// Minimum available buffer size is 1 KB. Undersized values are round up to this minimum.
		/// </summary>
		public int? ReceiveBufferSize {
			get => receiveBufferSize;
			// Null, 0 and negative values all mean undefined. Positive values are raised to at
			// least 1024, for example 100 becomes 1024, while 4096 is kept as 4096.
			set => receiveBufferSize = (value == null || value <= 0) ? null : new int?(System.Math.Max(1024, value.Value));
		}

		/// <summary>
		/// Gets or sets the transmission buffer size of the TCP socket. 
		/// Returns null if the size is undefined.
		/// Set non-positive integer to set undefined size
		/// Minimum available buffer size is 1 KB. Undersized values are round up to this minimum.
		/// Default buffer size is 128 KB on Windows 8 and later.
		/// Default buffer size is undefined on older Windows versions and on other systems.
		/// </summary>
		public int? SendBufferSize {
			get => sendBufferSize;
			set => sendBufferSize = (value == null || value <= 0) ? null : new int?(System.Math.Max(1024, value.Value));
		}

		/// <summary>
		/// Gets or sets encoding used to encode user ID, username and password.
		/// </summary>
		public System.Text.Encoding Encoding {
			get => encoding;
			set => encoding = value;
		}

		#endregion

		#region internal helper-properties

		/// <summary>
		/// Builds an URI from all component parts of a proxy server URI.
		/// </summary>
		/// <returns>Built proxy server URI, or null when no proxy is used.</returns>
		protected virtual System.Uri BuildUri() {
			string scheme;
			// Types without a case here, including the default one, produce no address, and so the
			// proxy is bypassed for every destination.
			switch (proxyType)
			{
				case lotrs.yqgue:
					scheme = global::go.hd(123);
					break;
				case lotrs.kbziz:
					scheme = global::go.hd(124);
					break;
				case lotrs.xifib:
					scheme = global::go.hd(68);
					break;
				case lotrs.xcwtu:
					scheme = global::go.hd(1745);
					break;
				default:
					return null;
			}
			return BuildUri(host, port, scheme);
		}

		/// <summary>
		/// Builds an URI from all component parts of a proxy server URI.
		/// </summary>
		/// <param name="host">The host string.</param>
		/// <param name="port">The port.</param>
		/// <param name="scheme">The scheme string.</param>
		/// <returns>Built proxy server URI.</returns>
		protected System.Uri BuildUri(string host, int port, string scheme) {
			// The endpoint is only used to check the address family. A null result means the host
			// did not parse as an address, and it is then treated like IPv4.
			System.Net.IPEndPoint endpoint = utvcb.tnsqh(host, port);
			// Every family other than InterNetwork takes the second format, which lets an IPv6
			// literal be written with different delimiters around the host than a name or IPv4
			// address.
			return ((endpoint == null) || (endpoint.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork))
				? new System.Uri(scheme + global::go.hd(20) + host + global::go.hd(4592) + port.ToString())
				: new System.Uri(scheme + global::go.hd(77) + host + global::go.hd(80) + port.ToString());
		}

		/// <summary>
		/// Sets internal WebProxy Address from Host and Port.
		/// </summary>
		private void SetProxyAddress() {
			this.webProxy.Address = BuildUri();
		}

		#endregion

		#region other methods

		/// <summary>
		/// Creates a copy of the object's public properties.
		/// </summary>
		/// <returns>The copy.</returns>
		public virtual gcetn ClonePublicProperties() {
			// CreateEmpty() runs the default constructor, so any field that is not copied below
			// keeps that constructor's defaults.
			gcetn clone = CreateEmpty();

			// Host is copied before Port, so that when Host holds a parsed URI form, the explicit
			// Port assignment that follows has the final say.
			clone.Host = Host;
			clone.Port = Port;
			clone.BypassProxyOnLocal = BypassProxyOnLocal;
			// The clone gets its own credential instance with the same parts, so editing UserName
			// or Password on one object leaves the other alone.
			clone.Credentials = (credentials == null) ? null : new NetworkCredential(
				credentials.UserName, credentials.Password, credentials.Domain);
			clone.AuthenticationMethod = AuthenticationMethod;
			clone.UserId = UserId;
			clone.Encoding = Encoding;
			clone.HostnameResolution = HostnameResolution;
			clone.CachedAddress = CachedAddress;
			clone.VerificationMode = VerificationMode;
			// Type goes through its setter, so the value is checked again with Enum.IsDefined.
			clone.Type = Type;
			clone.Timeout = Timeout;
			// BypassList throws on null, so this relies on the wrapped WebProxy never returning
			// null for this property.
			clone.BypassList = BypassList;
			// The buffer sizes go through their setters, so a default 128 KB send size on the
			// clone is replaced by the source's value, including null.
			clone.ReceiveBufferSize = ReceiveBufferSize;
			clone.SendBufferSize = SendBufferSize;

			return clone;
		}

		/// <summary>
		/// Creates an empty instance.
		/// Used by ClonePublicProperties()
		/// to avoid its rewritting in the descendants and keep the binary compatibility.
		/// </summary>
		protected virtual gcetn CreateEmpty() {
			return new gcetn();
		}

		/// <summary>
		/// Gets or sets the proxy server timeout in miliseconds.
		/// Values below 1 mean no timeout (-1); positive values below 1000 are raised to 1000.
		/// </summary>
		public int Timeout {
			get => timeout;
			set
			{
				// -1 is the lowest value accepted. Anything smaller throws, so "below 1" in
				// practice covers only -1 and 0.
				if (value < -1)
				{
					throw wcuxa.untgb(global::go.hd(3104), value, global::go.hd(164));
				}

				// For example, 0 becomes -1, 250 becomes 1000 and 5000 stays 5000.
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

		#endregion
	}
}
