namespace briletia;

using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

/// <summary>
/// Base (abstract) proxy handler.
/// </summary>
/// <remarks>
/// For other protocols, child classes can be added which are dynamically
/// constructed by <see cref="M:briletia.bcmwg.epwar(briletia.sneob,System.Int32)"/> and <see cref="M:briletia.bcmwg.yfbzu(briletia.sneob,System.Int32,System.Net.EndPoint)"/>
/// methods.
/// </remarks>
internal abstract class bcmwg
{
    /// <summary>Synchronization object</summary>
    protected readonly object rcolu;

    /// <summary>Proxy authentication method.</summary>
    /// <seealso cref="M:briletia.bcmwg.epwar(briletia.sneob,System.Int32)"/>
    protected jlklq arqhj;

    /// <summary>Authentication message.</summary>
    /// <seealso cref="M:briletia.bcmwg.epwar(briletia.sneob,System.Int32)"/>
    protected string hoeva;

    /// <summary>Proxy type.</summary>
    /// <seealso cref="M:briletia.bcmwg.epwar(briletia.sneob,System.Int32)"/>
    protected jzylu fidmx;

    /// <summary>Username.</summary>
    /// <seealso cref="M:briletia.bcmwg.epwar(briletia.sneob,System.Int32)"/>
    protected string tfgtl;

    /// <summary>Password.</summary>
    /// <seealso cref="M:briletia.bcmwg.epwar(briletia.sneob,System.Int32)"/>
    protected string fqljn;

    /// <summary>Domain.</summary>
    /// <seealso cref="M:briletia.bcmwg.epwar(briletia.sneob,System.Int32)"/>
    protected string djoqv;

    /// <summary>Proxy host name.</summary>
    /// <seealso cref="M:briletia.bcmwg.epwar(briletia.sneob,System.Int32)"/>
    protected string jnhlq;

    /// <summary>TCP port, where proxy is listening on.</summary>
    /// <seealso cref="M:briletia.bcmwg.epwar(briletia.sneob,System.Int32)"/>
    protected int mszds;

    /// <summary>Address family to use when proxy address is not IP address but a domain name.</summary>
    /// <see cref="M:briletia.bcmwg.epwar(briletia.sneob,System.Int32)"/>
    protected rturo kycib;

    /// <summary>
    /// Network inteface to use instead of the system-assigned one.
    /// </summary>
    /// <seealso cref="M:briletia.bcmwg.epwar(briletia.sneob,System.Int32)"/>
    protected System.Net.IPAddress utavn;

    /// <summary>Encoding for string internal data operations.</summary>
    /// <seealso cref="M:briletia.bcmwg.epwar(briletia.sneob,System.Int32)"/>
    protected System.Text.Encoding uzbps;

    /// <summary>Outgoing socket buffer size.</summary>
    /// <seealso cref="M:briletia.bcmwg.epwar(briletia.sneob,System.Int32)"/>
    protected int? yhkdb;

    /// <summary>Incoming socket buffer size.</summary>
    /// <seealso cref="M:briletia.bcmwg.epwar(briletia.sneob,System.Int32)"/>
    protected int? lpdvi;

    /// <summary>
    /// Owned by this handler until jqxhk or bcqge takes it; guarded by rcolu.
    /// </summary>
    private ejgmh currentSocket;
    /// <summary>
    /// Once set, imaze refuses to open a new socket, so a close racing a connect cannot leave a
    /// live socket behind.
    /// </summary>
    private bool isClosed;
    protected int hnxuh;
    private auzxz logWriter;

    private static int instanceCount;
    private readonly int instanceId;

    /// <summary>
    /// Opens TCP connection leading through the proxy server
    /// to the specified destination.
    /// </summary>
    public abstract EndPoint klegy(EndPoint destination);

    /// <summary>
    /// Initializes the proxy protocol on given TCP connection.
    /// </summary>
    /// <param name="connection">Client connection.</param>
    /// <returns>Server endpoint.</returns>
    public abstract EndPoint fzuxp(sibyp connection);

    /// <summary>
    /// Gets the proxy server endpoint.
    /// </summary>
    /// <returns>Proxy server endpoint.</returns>
    public abstract EndPoint vwnpn();

    protected bcmwg()
    {
        this.rcolu = new object();
        // Interlocked gives each handler a distinct id for log lines even when handlers are
        // created on several threads.
        this.instanceId = Interlocked.Increment(ref bcmwg.instanceCount);
        this.mszds = -1;
        this.kycib = rturo.dnwnx;
        this.uzbps = ucfsu.cdetu;
        this.yhkdb = 8192;
        this.lpdvi = 8192;
    }

    /// <summary>
    /// Gets the listening socket.
    /// </summary>
    /// <value>The listening socket.</value>
    protected ejgmh jmawt => this.currentSocket;

    protected void ckatb(jgygo level, string area, string message, byte[] data, int offset, int count)
    {
        var writer = this.logWriter;
        // The loop runs at most once; it acts as an if that skips formatting when the writer's
        // level filters this message out.
        while (writer != null && writer.dvhvd <= level)
        {
            writer.bzuzr(level, typeof(sibyp), this.instanceId, area, message, data, offset, count);
            break;
        }
    }

    protected void wochd(jgygo level, string area, string format, params object[] args)
    {
        var writer = this.logWriter;
        while (writer != null && writer.dvhvd <= level)
        {
            // Formatting is skipped when there are no arguments, so a message containing braces is
            // written literally.
            writer.dzagm(level, typeof(sibyp), this.instanceId, area, args == null || args.Length == 0 ? format : abihk.ncyee(format, args));
            break;
        }
    }

    /// <summary>
    /// Closes the TCP connection and frees any related resources.
    /// </summary>
    public virtual void jqxhk()
    {
        // The socket is detached under the lock but closed outside it, so a slow Close cannot
        // block other threads waiting on rcolu.
        ejgmh socket;
        lock (this.rcolu)
        {
            socket = this.currentSocket;
            this.currentSocket = null;
            this.isClosed = true;
        }

        socket?.Close();
    }

    /// <summary>
    /// Gets the connected socket and prevents it from being closed.
    /// </summary>
    /// <remarks>
    /// Once this method is called, the socket will not get closed
    /// until Dispose(true) method is called even if this instance is disposed.
    /// </remarks>
    /// <returns>The connected socket.</returns>
    public ejgmh bcqge()
    {
        // Ownership passes to the caller: the field is cleared so a later jqxhk will not close the
        // returned socket.
        ejgmh socket;
        lock (this.rcolu)
        {
            socket = this.currentSocket;
            this.currentSocket = null;
            this.isClosed = true;
        }

        // Throws when no socket was ever connected or it was already taken or closed.
        if (socket == null)
            throw new InvalidOperationException((string)fb.fq(7393));
        return socket;
    }

    protected void ejanp(ejgmh socket)
    {
        lock (this.rcolu)
            this.currentSocket = socket;
    }

    /// <summary>
    /// Opens a standard TCP/IP connection to a proxy server.
    /// </summary>
    protected void imaze(IPEndPoint endPoint)
    {
        var connection = new ejgmh();
        // Buffer sizes are applied only when neither hzcll flag is set.
        if (!hzcll.izsle && !hzcll.rxakz)
        {
            if (this.lpdvi.HasValue)
                connection.rcmpp = this.lpdvi.Value;
            if (this.yhkdb.HasValue)
                connection.ycoox = this.yhkdb.Value;
        }

        connection.Timeout = this.hnxuh;
        connection.rblua = true;
        // The socket is published before Connect so a concurrent jqxhk can close it and abort a
        // pending connect.
        lock (this.rcolu)
        {
            if (this.isClosed)
                throw new omady(fb.fq(7350), xthee.rohoh);
            this.currentSocket = connection;
        }

        // A non-default address family binds through the family object, using the local address or
        // the any-address of the endpoint's family; otherwise a local address alone is bound with
        // port 0 so the system picks the port.
        if (this.kycib != rturo.dnwnx)
        {
            connection.gqubo(endPoint.AddressFamily);
            this.kycib.lefsr(connection.ysqfe, this.utavn
                ?? (endPoint.AddressFamily == AddressFamily.InterNetworkV6
                    ? System.Net.IPAddress.IPv6Any
                    : System.Net.IPAddress.Any));
        }
        else if (this.utavn != null)
        {
            connection.gqubo(endPoint.AddressFamily);
            connection.ysqfe.Bind(new System.Net.IPEndPoint(this.utavn, 0));
        }

        var flag = endPoint.AddressFamily == AddressFamily.InterNetworkV6;
        this.wochd(jgygo.Debug, fb.fq(7512), this.fidmx == jzylu.pofca? fb.fq(7536) : fb.fq(7342), (object)sneob.ftbwr(this.fidmx), (object)endPoint.Address, (object)endPoint.Port, flag ? fb.fq(6599) : "", flag ? fb.fq(6593) : "");
        connection.Connect(endPoint);

        this.wochd(jgygo.Debug, fb.fq(7512), fb.fq(7494));
    }

    protected void wolak(byte[] data)
    {
        this.ckatb(jgygo.Verbose, fb.fq(7512), fb.fq(7486), data, 0, data.Length);
        var offset = 0;
        var remaining = data.Length;
        // Send may accept fewer bytes than offered, so the loop advances until the whole buffer is
        // written.
        while (remaining > 0)
        {
            var sent = this.jmawt.Send(data, offset, remaining, SocketFlags.None);
            offset += sent;
            remaining -= sent;
        }
    }

    protected IPEndPoint wdsgv(DnsEndPoint endPoint, xthee status)
    {
        bcmwg.qdzeo(endPoint, out var host, out var port);
        return this.nxyba(host, port, status);
    }

    protected IPEndPoint nxyba(string host, int port, xthee status)
    {
        var endpoint = wnkqz.pzkvn(host, port);
        // The loop runs at most once; it logs that the host is not an address literal and needs a
        // DNS lookup.
        while (endpoint == null)
        {
            this.wochd(jgygo.Debug, fb.fq(7512), fb.fq(7468), (object)host);
            break;
        }

        if (endpoint != null)
            return endpoint;
        try
        {
            IPHostEntry dns;
            // A timeout of zero or less resolves synchronously with no limit; a positive timeout
            // waits on the async lookup for that many milliseconds.
            if (this.hnxuh <= 0)
            {
                dns = wnkqz.ijmho(host);
            }
            else
            {
                var asyncResult = wnkqz.mgfof(host, null);
                if (!asyncResult.AsyncWaitHandle.WaitOne(this.hnxuh, false))
                    throw new omady(fb.fq(7455), status);
                dns = wnkqz.ucqgp(asyncResult);
            }

            return wnkqz.wjrpj(dns, port);
        }
        catch (SocketException ex)
        {
            // DNS socket errors are wrapped with the caller's status so callers handle a single
            // exception type.
            throw new omady(fb.fq(7675), status, ex);
        }
    }

    /// <summary>
    /// Writes 4 bytes for IPv4 or 16 for IPv6; the caller must size the buffer accordingly.
    /// </summary>
    protected static void mtjzs(IPAddress address, byte[] buffer, int offset)
    {
        address.GetAddressBytes().CopyTo(buffer, offset);
    }

    protected static void qdzeo(
        EndPoint remoteEndPoint,
        out string host,
        out int port)
    {
        // The loop runs at most once; an IPEndPoint yields its address text and port directly.
        while (remoteEndPoint is IPEndPoint endPoint)
        {
            host = endPoint.Address.ToString();
            port = endPoint.Port;
            return;
        }

        if (!(remoteEndPoint is DnsEndPoint DnsEndPoint))
            throw new omady(fb.fq(7647), xthee.jjowb);
        host = DnsEndPoint.Host;
        port = DnsEndPoint.Port;
    }

    protected static void oqypl(
        EndPoint remoteEndPoint,
        out IPAddress address,
        out string host,
        out int port)
    {
        if (remoteEndPoint is IPEndPoint endPoint)
        {
            address = endPoint.Address;
            host = address.ToString();
            port = endPoint.Port;
            return;
        }

        var dnsEndPoint = remoteEndPoint as DnsEndPoint;
        if (dnsEndPoint == null)
            throw new omady(fb.fq(7647), xthee.jjowb);
        host = dnsEndPoint.Host;
        port = dnsEndPoint.Port;
        // Only address literals are converted; a host name leaves address null and is not resolved
        // here.
        var endpoint = wnkqz.pzkvn(host, port);
        address = endpoint == null ? null : endpoint.Address;
    }

    /// <summary>
    /// Creates the proxy handler instance based on the specified proxy configuration.
    /// </summary>
    /// <param name="proxy">Proxy configuration.</param>
    /// <param name="timeout">Connection timeout.</param>
    /// <returns>Proxy handler instance.</returns>
    public static bcmwg epwar(sneob proxy, int timeout)
    {
        return bcmwg.etejm(proxy, timeout, false);
    }

    /// <summary>
    /// Creates the proxy handler instance based on the specified proxy configuration.
    /// </summary>
    /// <param name="proxy">Proxy configuration.</param>
    /// <param name="timeout">Connection timeout.</param>
    /// <param name="target">Target endpoint.</param>
    /// <returns>Proxy handler instance.</returns>
    public static bcmwg yfbzu(sneob proxy, int timeout, EndPoint target)
    {
        // The target is checked against the bypass rules first, so a bypassed target gets a direct
        // handler.
        bcmwg.qdzeo(target, out var host, out var port);
        var bypassed = proxy.tajcn(host, port);
        return bcmwg.etejm(proxy, timeout, bypassed);
    }

    /// <summary>
    /// Creates the proxy handler instance based on the specified proxy configuration.
    /// </summary>
    /// <param name="proxy">Proxy configuration.</param>
    /// <param name="timeout">Connection timeout.</param>
    /// <param name="bypass">When <see langword="true"/>, the proxy is bypassed.</param>
    /// <returns>Proxy handler instance.</returns>
    private static bcmwg etejm(sneob proxy, int timeout, bool bypass)
    {
        var proxyType = proxy.hqhbr;
        var host = proxy.ruqtl;
        // Bypass forces the direct type, which also skips the host validation and proxy credential
        // copy below.
        if (bypass)
            proxyType = jzylu.pofca;
        if (proxyType != jzylu.pofca)
        {
            // Null and whitespace-only hosts fail with separate messages but the same status.
            if (host == null)
                throw new omady(fb.fq(7605), xthee.uyodh);
            if (host.Trim().Length == 0)
                throw new omady(fb.fq(1298), xthee.uyodh);
        }

        bcmwg bcmwg;
        switch (proxyType)
        {
            case jzylu.pofca:
                bcmwg = new arxec();
                break;
            case jzylu.wxytd:
                bcmwg = new mqdzl(false);
                break;
            case jzylu.kllvj:
                bcmwg = new mqdzl(true);
                break;
            case jzylu.vorac:
                bcmwg = new osxwm();
                break;
            case jzylu.crmjb:
                bcmwg = new efjup();
                break;
            default:
                throw new InvalidOperationException((string)fb.fq(7596));
        }

        bcmwg.kycib = proxy.xpnva;
        bcmwg.utavn = proxy.ukqup;
        bcmwg.hnxuh = timeout;
        bcmwg.uzbps = proxy.eewbo;
        bcmwg.logWriter = proxy.liztw;
        bcmwg.fidmx = proxyType;
        bcmwg.lpdvi = proxy.zqoog;
        bcmwg.yhkdb = proxy.pwubo;
        // The direct handler receives no proxy host, port or credentials; its mszds stays -1 from
        // the constructor.
        if (proxyType != jzylu.pofca)
        {
            bcmwg.arqhj = proxy.vokzx;
            bcmwg.hoeva = proxy.xwlqj;
            bcmwg.jnhlq = host;
            bcmwg.mszds = proxy.dpawo;
            var userName = proxy.irjkl;
            var password = proxy.wraaa;
            var domain = proxy.scadp;
            // Null credential parts become empty strings so protocol code never has to check for
            // null.
            if (userName != null)
                bcmwg.tfgtl = userName;
            else
                bcmwg.tfgtl = "";
            if (password != null)
                bcmwg.fqljn = password;
            else
                bcmwg.fqljn = "";
            if (domain != null)
            {
                bcmwg.djoqv = domain;
            }
            else
            {
                bcmwg.djoqv = "";
            }
        }

        return bcmwg;
    }
}
