/*
 * Holds the settings for reaching a remote host through an intermediary: proxy type, host, port,
 * credentials, timeout, buffer sizes and encoding. It also answers the IWebProxy questions of
 * which address to use for a destination and whether that destination skips the proxy. A wrapped
 * System.Net.WebProxy keeps the bypass list and the local-bypass flag, and its Address is
 * recomputed from proxy type, host and port on every IsBypassed call. User name, password and
 * domain live both in separate string fields and in one NetworkCredential, and each setter updates
 * both. Every constructor reaches Initialize before any property setter runs, which matters
 * because several properties dereference the wrapped WebProxy.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace hpetd
{
    public class Proxy: tnubx, IWebProxy
    {
        /// <summary>
        /// Explicit implementation of the tnubx member; each call builds a new knmmu around this
        /// instance rather than returning a cached one.
        /// </summary>
        jpbzl tnubx.wftxf()
        {
            return new knmmu(this);
        }

        [NonSerialized]
        private NetworkCredential credential;

        [NonSerialized]
        private string userName;

        [NonSerialized]
        private string domain;

        [NonSerialized]
        private string password;

        [NonSerialized]
        private xkegu proxyType;

        [NonSerialized]
        private asgwe authenticationMethod;

        [NonSerialized]
        private string host;

        [NonSerialized]
        private int port;

        [NonSerialized]
        private bvkxk settings;

        [NonSerialized]
        private IPAddress localAddress;

        /// <summary>
        /// Assigned only in Initialize; besides the bypass list and local flag it stores the
        /// address that UpdateAddress rewrites.
        /// </summary>
        [NonSerialized]
        private WebProxy webProxy;

        /// <summary>
        /// Once set through Timeout it is either -1 or at least 1000; no constructor sets it, so it
        /// starts at zero.
        /// </summary>
        [NonSerialized]
        private int timeout;

        [NonSerialized]
        private Encoding encoding;

        [NonSerialized]
        private lwioo socketFactory;

        /// <summary>
        /// Null means no explicit size; a stored value is always at least 1024 when set through the
        /// property.
        /// </summary>
        [NonSerialized]
        private int? sendBufferSize;

        [NonSerialized]
        private int? receiveBufferSize;

        public override string ToString()
        { 
            // The none type prints just "NONE"; any other type passes its label, host and port to
            // pqwai.rcdxy with a "{0} ({1}:{2})" pattern.
            switch (proxyType)
            {
                case xkegu.hgojq:
                    return "NONE";
                default:
                    return pqwai.rcdxy("{0} ({1}:{2})", GetTypeName(proxyType), host, port);
            }
            }

        /// <summary>
        /// Unlike the other fields, this one has no NonSerialized attribute.
        /// </summary>
        private string description;

        internal static string GetTypeName(xkegu p0)
        {
            // Maps the five listed proxy types to display labels; any other value yields
            // "Unknown".
            switch (p0)
            {
                case xkegu.hgojq:
                    return "NONE";
case xkegu.ailjq:
                    return "Custom HTTP/S";
case xkegu.gkgev:
                    return "FTP Open";
case xkegu.knofr:
                    return "SOCKS4";
case xkegu.ufstg:
                    return "SOCKS5";
default:
                    return "Unknown";
            }
            }

        /// <summary>
        /// The copy is built through CreateInstance, so a subclass can return its own type.
        /// Encoding, Settings and the socket factory are assigned by reference, not copied.
        /// Credentials get a new object with the same parts.
        /// </summary>
        public virtual Proxy Clone()
        {
            Proxy copy = CreateInstance();
            copy.Host = this.Host;
            copy.Port = this.Port;
            copy.BypassProxyOnLocal = this.BypassProxyOnLocal;
            // A fresh NetworkCredential is needed because the UserName, Password and Domain
            // setters change the credential object in place, so a shared one would let edits on
            // the copy alter this instance.
            copy.Credentials = (this.credential == null) ? null : new NetworkCredential(
                this.credential.UserName, this.credential.Password, this.credential.Domain);
            copy.AuthenticationMethod = this.AuthenticationMethod;
            copy.Description = this.Description;
            copy.Encoding = this.Encoding;
            copy.Settings = this.Settings;
            copy.LocalAddress = this.LocalAddress;
            copy.SocketFactory = this.SocketFactory;
            copy.ProxyType = this.ProxyType;
            // Passing through the setter again changes one case: a never-set timeout of 0 becomes
            // -1 on the copy, while -1 and values of 1000 or more are kept.
            copy.Timeout = this.Timeout;
            copy.BypassList = this.BypassList;
            copy.SendBufferSize = this.SendBufferSize;
            copy.ReceiveBufferSize = this.ReceiveBufferSize;
            return copy;
        }

        /// <summary>
        /// Subclasses override this so Clone returns their type; Clone then fills in every
        /// property.
        /// </summary>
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
                if (value != null)
                {
                    int schemeIndex = value.IndexOf("://", StringComparison.Ordinal);
                    if (schemeIndex >= 0)
                    {
                        Uri uriResult;
                        if (!Uri.TryCreate(value, UriKind.Absolute, out uriResult))
                        {
                            throw new ArgumentException("Invalid proxy URI format. Specify an absolute URI with a supported scheme (http or https)", "value");
                        }
                        // Only the schemes "http" and "https" pass this check.
                        if (!(uriResult.Scheme == Uri.UriSchemeHttp
                            || uriResult.Scheme == Uri.UriSchemeHttps))
                        {
                            throw new ArgumentException("Invalid proxy URI format. Specify an absolute URI with a supported scheme (http or https)", "value");
                        }
                        this.host = uriResult.Host;
                        this.port = uriResult.Port;
                        return;
                    }
                }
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
                // Zero, negative values and values above 65535 are rejected; the parameterless
                // constructor starts at 1080.
                if (value < 1 || value > 65535)
                {
                    throw new ArgumentOutOfRangeException("value");
                }
                this.port = value;
            }
        }

        public xkegu ProxyType
        {
            get
            {
                return this.proxyType;
            }
            set
            {
                // Enum.IsDefined rejects numbers cast to xkegu that match no named member.
                if (!Enum.IsDefined(typeof(xkegu), value))
                {
                    throw new ArgumentOutOfRangeException("value");
                }
                this.proxyType = value;
            }
        }

        public asgwe AuthenticationMethod
        {
            get
            {
                return this.authenticationMethod;
            }
            set
            {
                if (!Enum.IsDefined(typeof(asgwe), value))
                {
                    throw new ArgumentOutOfRangeException("value");
                }
                this.authenticationMethod = value;
            }
        }

        public string Description
        {
            get
            {
                return this.description;
            }
            set
            {
                this.description = value;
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
                // An empty NetworkCredential is created on first use. Because the existing object
                // is changed in place, a credential previously returned by Credentials, or passed
                // into it, sees the new user name.
                if (this.credential == null)
                {
                    this.credential = new NetworkCredential();
                }
                this.credential.UserName = value;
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
                // Same pattern as UserName: the credential object is created if needed and changed
                // in place.
                if (this.credential == null)
                {
                    this.credential = new NetworkCredential();
                }
                this.credential.Password = value;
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
                // Same pattern as UserName, keeping the domain string and credential in step.
                if (this.credential == null)
                {
                    this.credential = new NetworkCredential();
                }
                this.credential.Domain = value;
                this.domain = value;
            }
        }

        public bvkxk Settings
        {
            get
            {
                return this.settings;
            }
            set
            {
                bvkxk obj = value;
                // Null is replaced by bvkxk.nfvkw, the same default Initialize assigns, so null is
                // never stored here.
                if (obj == null)
                {
                    value = bvkxk.nfvkw;
                }
                this.settings = value;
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

        public lwioo SocketFactory
        {
            get
            {
                return this.socketFactory;
            }
            set
            {
                this.socketFactory = value;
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
                // Null, zero and negative values clear the size. Positive values below 1024 are
                // raised, so 500 becomes 1024 while 4096 stays 4096.
                if (value == null || value <= 0)
                {
                    this.sendBufferSize = null;
                    return;
                }
                this.sendBufferSize = new int?(Math.Max(1024, value.Value));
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
                // Same rules as SendBufferSize: 200 becomes 1024, and 0 clears the value to null.
                if (value == null || value <= 0)
                {
                    this.receiveBufferSize = null;
                    return;
                }
                this.receiveBufferSize = new int?(Math.Max(1024, value.Value));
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
                // Null is rejected; the array goes to the wrapped WebProxy, which treats each
                // entry as a regular expression matched against destination addresses.
                if (value == null)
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
                // Below -1 throws. Then -1 and 0 become -1, and 1 through 999 are raised to 1000.
                // For example, 250 becomes 1000 and 5000 is kept.
                if (value < -1)
                {
                    throw usoyt.hncrz("value", value, "Timeout must be greater than or equal to '-1'.");
                }
                if (value < 1)
                {
                    value = -1;
                }
                else if (value < 1000)
                {
                    value = 1000;
                }
                this.timeout = value;
            }
        }

        protected virtual Uri GetProxyUri()
        {
            // Turns the proxy type into a URI scheme: http, ftp, socks or socks5. The none type
            // and any other value give null, which IsBypassed treats as "bypass everything".
            switch (this.proxyType)
            {
                case xkegu.hgojq:
                    return null;
            case xkegu.ailjq:
                return this.CreateUri(this.host, this.port, "http");
            case xkegu.gkgev:
                return this.CreateUri(this.host, this.port, "ftp");
            case xkegu.knofr:
                return this.CreateUri(this.host, this.port, "socks");
            case xkegu.ufstg:
                return this.CreateUri(this.host, this.port, "socks5");
            default:
                return null;
            } 
        }

        protected Uri CreateUri(string p0, int p1, string p2)
        {
            IPEndPoint iPEndPoint = difnd.ykqoa(p0, p1);
            if (iPEndPoint == null || iPEndPoint.AddressFamily == AddressFamily.InterNetwork)
            {
                return new Uri(p2 + "://" + p0 + ":" + p1.ToString());
            }
            return new Uri(p2 + "://[" + p0 + "]:" + p1.ToString());
        }

        private void UpdateAddress()
        {
            // Rebuilding the address before each bypass check makes changes to ProxyType, Host or
            // Port since the last call take effect.
            webProxy.Address = this.GetProxyUri();
        }

        public Uri GetProxy(Uri destination)
        {
            // A null destination throws. Otherwise IsBypassed runs first, which also refreshes
            // webProxy.Address; the method then returns that proxy address, or the destination
            // itself when it is bypassed.
            switch (destination != null)
            {
                case false:
                    throw new ArgumentNullException("destination");
                default:
                    if (!this.IsBypassed(destination))
                    {
                        return this.webProxy.Address;
                    }

                    return destination;
            }
        }

        public bool IsBypassed(Uri host)
        {
            if (host == null)
            {
                throw new ArgumentNullException("host");
            }
            this.UpdateAddress();
            // With no proxy address, because the type is none, every destination is treated as
            // bypassed.
            if (this.webProxy.Address == null)
            {
                return true;
            }
            // When the proxy and the destination are both loopback, only the BypassProxyOnLocal
            // flag decides. The bypass list is not consulted in that case.
            if (this.webProxy.Address.IsLoopback && host.IsLoopback)
            {
                return this.webProxy.BypassProxyOnLocal;
            }
            // Otherwise WebProxy applies its own local-address and bypass-list rules.
            return this.webProxy.IsBypassed(host);
        }

        public virtual bool IsHostBypassed(string p0, int p1)
        {
            // Host and port are wrapped in an http URI so the same bypass rules apply whatever
            // protocol the caller will use.
            Uri destination = this.CreateUri(p0, p1, "http");
            return this.IsBypassed(destination);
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

        public ArrayList BypassArrayList
        {
            get
            {
                return this.webProxy.BypassArrayList;
            }
        }

        public ICredentials Credentials
        {
            get
            {
                return this.credential;
            }
            set
            {
                // Null clears the credential and all three mirrored strings together.
                if (value == null)
                {
                    this.credential = null;
                    this.userName = null;
                    this.password = null;
                    this.domain = null;
                    return;
                }
                // Other ICredentials implementations, such as a credential cache, are rejected.
                if (!(value is NetworkCredential))
                {
                    throw new NotSupportedException("Only instances of NetworkCredential are supported.");
                }

                // The caller's object is kept by reference, so later UserName, Password or Domain
                // setters modify it. The strings are copied now, so edits made directly on that
                // object afterward are not reflected in those getters.
                this.credential = (NetworkCredential)value;
                this.userName = this.credential.UserName;
                this.domain = this.credential.Domain;
                this.password = this.credential.Password;
            }
        }

        /// <summary>
        /// Defaults: the none type, no host, port 1080, the maage authentication method and no
        /// credentials.
        /// </summary>
        public Proxy()
            : this(xkegu.hgojq, null, 1080)
        {
        }

        public Proxy(xkegu p0, string p1, int p2)
            : this(p0, asgwe.maage, p1, p2, null)
        {
        }

        [Obsolete("This constructor has been deprecated. Please use Proxy() constructor and set the properties instead.", false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public Proxy(xkegu p0, string p1, int p2, string p3)
            : this(p0, asgwe.maage, p1, p2, new NetworkCredential(p3, ""))
        {
        }

        [Obsolete("This constructor has been deprecated. Please use Proxy() constructor and set the properties instead.", false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public Proxy(xkegu p0, asgwe p1, string p2, int p3, NetworkCredential p4)
            : this(p0, p1, p2, p3, false, p4)
        {
        }

        [Obsolete("This constructor has been deprecated. Please use Proxy() constructor and set the properties instead.", false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public Proxy(xkegu p0, asgwe p1, string p2, int p3, bool p4, NetworkCredential p5)
        {
            // Initialize has to come first because BypassProxyOnLocal below writes to the WebProxy
            // it creates. The later assignments go through the validating setters, so a bad port
            // or undefined enum value throws here.
            Initialize();
            this.ProxyType = p0;
            this.AuthenticationMethod = p1;
            this.Host = p2;
            this.Port = p3;
            this.BypassProxyOnLocal = p4;
            this.Credentials = p5;
        }

        [Obsolete("This constructor has been deprecated. Please use Proxy() constructor and set the properties instead.", false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public Proxy(xkegu p0, asgwe p1, string p2, int p3, bool p4, string[] p5, NetworkCredential p6)
            : this(p0, p1, p2, p3, p4, p6)
        {
            // Set after the chained constructor has run Initialize, since BypassList needs the
            // wrapped WebProxy.
            this.BypassList = p5;
        }

        private void Initialize()
        {
            // Timeout and the send buffer size are not set here, so they start at 0 and null.
            this.settings = bvkxk.nfvkw;
            this.localAddress = null;
            this.webProxy = new WebProxy();
            this.encoding = vfhsp.uxkjh;
            OperatingSystem operatingSystem = Environment.OSVersion;
            // On Windows NT 6.2 or later, the receive buffer defaults to 131072, stored directly
            // in the field without the setter; on other systems it stays null.
            if (operatingSystem.Platform == PlatformID.Win32NT && operatingSystem.Version.Major == 6 && operatingSystem.Version.Minor >= 2)
            {
                this.receiveBufferSize = new int?(131072);
            }
        }
    }
}
