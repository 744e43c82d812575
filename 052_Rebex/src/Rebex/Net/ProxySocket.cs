/*
 * Opens TCP connections either directly or through a SOCKS4, SOCKS4a, SOCKS5 or HTTP CONNECT
 * proxy, and offers a listen/accept pair for inbound data connections. ProxySocket wraps a
 * System.Net.Sockets.Socket, tracks its own connected flag, and adds checked Send/Receive plus a
 * polling receive with a millisecond timeout; Create picks the subclass from ProxySocketType. Each
 * proxy subclass resolves its proxy at construction, and on connect first calls the base Connect
 * to reach the proxy, then speaks the proxy's handshake over that same socket through the
 * inherited Send and Receive. For listening, the SOCKS subclasses send a BIND request on a fresh
 * socket, taking the target from the control socket, and Accept then reads the proxy's second
 * reply; the HTTP subclass rejects both.
 */
namespace Rebex.Net
{
    using System;
    using System.Net;
    using System.Net.Sockets;
    using System.Threading;

    internal partial class ProxySocket
    {
        /// <summary>
        /// Set only after a successful Connect or Accept, and cleared by Close, including the Close
        /// that Available makes when the peer has gone; Send, Receive and Available check it before
        /// touching the socket.
        /// </summary>
        private bool _connected = false;
        /// <summary>
        /// Created in the constructor; Accept replaces it with the accepted connection, so after
        /// Accept it no longer refers to the listening socket.
        /// </summary>
        private Socket _socket;

        /// <summary>
        /// Virtual so the SOCKS4 subclass can report the target host instead of the proxy the
        /// socket is physically connected to; null only when no socket exists.
        /// </summary>
        public virtual EndPoint RemoteEndPoint
        {
            get
            {
                if ( _socket == null )
                    return null;

                return _socket.RemoteEndPoint;
            }
        }

        public virtual EndPoint LocalEndPoint
        {
            get
            {
                if ( _socket == null )
                    return null;

                return _socket.LocalEndPoint;
            }
        }

        /// <summary>
        /// Exposes the current underlying socket, which is the accepted one after Accept.
        /// </summary>
        public Socket Socket
        {
            get { return _socket; }
        }

        public int Send( byte[] buffer )
        {
            return Send( buffer, 0, buffer.Length, SocketFlags.None );
        }

        public int Send( byte[] buffer, SocketFlags socketFlags )
        {
            return Send( buffer, 0, buffer.Length, socketFlags );
        }

        public int Send( byte[] buffer, int size, SocketFlags socketFlags )
        {
            return Send( buffer, 0, size, socketFlags );
        }

        /// <summary>
        /// Validates arguments, then requires the connected state; a zero count returns before
        /// touching the socket. A send that writes fewer bytes than asked raises
        /// ProxySocketException, so a normal return always equals count.
        /// </summary>
        public int Send( byte[] buffer, int offset, int count, SocketFlags socketFlags )
        {
            if ( buffer == null )
                throw new ArgumentNullException( "buffer", FtpResource.GetString( "ArgumentNull.Buffer" ) );

            if ( offset < 0 )
                throw new ArgumentOutOfRangeException( "offset", offset, FtpResource.GetString( "ArgumentOutOfRange.NeedNonNegNumber" ) );

            if ( count < 0 )
                throw new ArgumentOutOfRangeException( "count", count, FtpResource.GetString( "ArgumentOutOfRange.NeedNonNegNumber" ));

            // Written as length minus offset so the sum cannot overflow: with a 10-byte buffer,
            // offset 8 and count 3 fail because 10 - 8 = 2 is less than 3.
            if ( buffer.Length - offset < count )
                throw new ArgumentException( FtpResource.GetString( "Argument.InvalidOffLen" ));

            if ( !_connected )
                throw new ProxySocketException( FtpResource.GetString( "Socket.NotConnected" ));

            if ( count == 0 )
                return 0;

            int result = _socket.Send( buffer, offset, count, socketFlags );
            if ( result != count )
                throw new ProxySocketException( FtpResource.GetString( "Socket.PartialSend" ) );

            return result;
        }

        public int Receive( byte[] buffer )
        {
            return Receive( buffer, 0, buffer.Length, SocketFlags.None );
        }

        public int Receive( byte[] buffer, SocketFlags socketFlags )
        {
            return Receive( buffer, 0, buffer.Length, socketFlags );
        }

        public int Receive( byte[] buffer, int size, SocketFlags socketFlags )
        {
            return Receive( buffer, 0, size, socketFlags );
        }

        /// <summary>
        /// Same checks as Send, but returns whatever Socket.Receive delivers, which may be fewer
        /// than count bytes.
        /// </summary>
        public int Receive( byte[] buffer, int offset, int count, SocketFlags socketFlags )
        {
            if ( buffer == null )
                throw new ArgumentNullException( "buffer", FtpResource.GetString( "ArgumentNull.Buffer" ) );

            if ( offset < 0 )
                throw new ArgumentOutOfRangeException( "offset", offset, FtpResource.GetString( "ArgumentOutOfRange.NeedNonNegNumber" ) );

            if ( count < 0 )
                throw new ArgumentOutOfRangeException( "count", count, FtpResource.GetString( "ArgumentOutOfRange.NeedNonNegNumber" ) );

            if ( buffer.Length - offset < count )
                throw new ArgumentException( FtpResource.GetString( "Argument.InvalidOffLen" ) );

            if ( !_connected )
                throw new ProxySocketException( FtpResource.GetString( "Socket.NotConnected" ) );

            if ( count == 0 )
                return 0;

            return _socket.Receive( buffer, offset, count, socketFlags );
        }

        /// <summary>
        /// Blocks until exactly size bytes have been read into buffer from index 0. It polls
        /// Available instead of blocking in Socket.Receive, so the deadline can be checked between
        /// polls. A timeout of zero or less means wait without limit.
        /// </summary>
        internal int Receive( byte[] buffer, int size, int timeout )
        {
            if ( !_connected )
                throw new ProxySocketException( FtpResource.GetString( "Socket.NotConnected" ));

            // DateTime ticks are 100 ns, so milliseconds are multiplied by 10,000: a 5000 ms
            // timeout puts the deadline 50,000,000 ticks ahead.
            long timeEnd;
            if ( timeout <= 0 )
                timeEnd = Int64.MaxValue;
            else
                timeEnd = DateTime.Now.Ticks + ( timeout * 10000L );

            int progress = 0;
            int read = 0;

            for ( ; ; )
            {
                if ( Available > 0 )
                {
                    // Asks only for the bytes still missing, placed after those already read: with
                    // size 8 and 3 bytes already read, it requests 5 bytes at offset 3.
                    read += Receive( buffer, progress + read, size - read, SocketFlags.None );
                    if ( read >= size )
                        break;

                    // A partial read on a socket no longer marked connected is reported as closed
                    // too soon.
                    if ( !Connected )
                        throw new ProxySocketException( FtpResource.GetString( "Socket.ClosedTooSoon" ));
                }

                if ( timeout > 0 )
                    if ( DateTime.Now.Ticks > timeEnd )
                        throw new ProxySocketException( FtpResource.GetString( "Socked.Timeout" ));

                // The 1 ms sleep keeps the loop from spinning; Available itself may also wait up
                // to 1 ms in Poll.
                Thread.Sleep( 1 );
            }

            return read;
        }

        /// <summary>
        /// Clears the flag before closing so that Available, Send and Receive report NotConnected
        /// afterwards instead of using a closed socket.
        /// </summary>
        public void Close()
        {
            _connected = false;
            _socket.Close();
        }

        /// <summary>
        /// Every subclass gets this IPv4 TCP socket through the implicit base constructor call; the
        /// proxy subclasses later connect it to the proxy rather than to the target.
        /// </summary>
        public ProxySocket()
        {
            _socket = new Socket( AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp );
        }

        /// <summary>
        /// Direct-mode listener: binds to the IP address the control connection uses locally, with
        /// port 0 so the system picks a free port.
        /// </summary>
        public virtual EndPoint Listen( ProxySocket controlSocket, int timeout )
        {
            if ( controlSocket == null )
                throw new ArgumentNullException( "controlSocket", FtpResource.GetString( "ArgumentNull.Socket" ) );

            IPEndPoint localEndPoint = new IPEndPoint( ((IPEndPoint)controlSocket.LocalEndPoint).Address, 0 );

            _socket.Bind( localEndPoint );
            _socket.Listen( 0 );

            // Read back after Listen because the port chosen for port 0 is only known once the
            // socket is bound.
            return (IPEndPoint)_socket.LocalEndPoint;
        }

        /// <summary>
        /// Blocks in Socket.Accept until a peer connects, then swaps the accepted socket in so
        /// later Send and Receive use that connection.
        /// </summary>
        public virtual void Accept( int timeout )
        {
            Socket s = _socket;
            _socket = s.Accept();
            _connected = true;
        }

        /// <summary>
        /// Uses only the first address DNS returns for the host; resolution failures surface as
        /// ProxySocketResolveException, with the SocketException as inner exception.
        /// </summary>
        public static IPEndPoint Resolve( string hostname, int port )
        {
            IPHostEntry hostEntry;
            try
            {
                hostEntry = Dns.Resolve( hostname );
            }
            catch ( SocketException ex )
            {
                throw new ProxySocketResolveException( FtpResource.GetString( "Socket.ResolveFailed" ), ex );
            }

            return new IPEndPoint( hostEntry.AddressList[ 0 ], port );
        }

        /// <summary>
        /// Resolves the host locally and connects to the first address. The SOCKS5 and HTTP
        /// subclasses, and SOCKS4a, override this to pass the name to the proxy instead.
        /// </summary>
        public virtual void Connect( string serverName, int serverPort, int timeout )
        {
            if ( serverName == null )
                throw new ArgumentNullException( "serverName", FtpResource.GetString( "ArgumentNull.Any" ) );

            IPEndPoint endPoint = Resolve( serverName, serverPort );
            Connect( endPoint, timeout );
        }

        /// <summary>
        /// Starts an asynchronous connect and waits at most timeout milliseconds on its handle,
        /// which gives a blocking connect a time limit. On timeout the socket is closed and an
        /// FtpException with Timeout status is raised. SocketExceptions become
        /// ProxySocketConnectException. The finally block closes the socket on every failure path,
        /// and a closed Socket cannot be reconnected.
        /// </summary>
        public virtual void Connect( EndPoint endPoint, int timeout )
        {
            if ( endPoint == null )
                throw new ArgumentNullException( "endPoint", FtpResource.GetString( "ArgumentNull.Any" ));

            try
            {
                IAsyncResult ar = _socket.BeginConnect( endPoint, null, null );
                if ( !ar.AsyncWaitHandle.WaitOne( timeout, false ) )
                {
                    _socket.Close();
                    throw new FtpException( FtpResource.GetString( "Ftp.Timeout" ), FtpExceptionStatus.Timeout );
                }

                // EndConnect rethrows any error from the connection attempt, so _connected is set
                // only after it returns.
                _socket.EndConnect( ar );
                _connected = true;
            }
            catch ( SocketException ex )
            {
                throw new ProxySocketConnectException( ex.Message, ex );
            }
            finally
            {
                if ( !_connected )
                    _socket.Close();
            }
        }

        /// <summary>
        /// Factory for the socket class. Proxy subclasses resolve the proxy host in their
        /// constructors, so this can already throw ProxySocketResolveException. Any other value,
        /// including None, yields a direct socket.
        /// </summary>
        public static ProxySocket Create( ProxySocketType proxyType, string hostname, int port, string userName, string password, int timeout )
        {
            switch ( proxyType )
            {
                case ProxySocketType.Socks4:
                    return new ProxySocks4Socket( hostname, port, userName, false );
                case ProxySocketType.Socks4a:
                    return new ProxySocks4Socket( hostname, port, userName, true );
                case ProxySocketType.Socks5:
                    return new ProxySocks5Socket( hostname, port, userName, password );
                case ProxySocketType.HttpConnect:
                    return new ProxyHttpConnect( hostname, port, userName, password );
                default:
                    return new ProxySocket();
            }
        }

        public bool Connected
        {
            get { return _connected; }
        }

        /// <summary>
        /// Number of bytes ready to read without blocking; as a side effect, it closes the socket
        /// when the peer has closed.
        /// </summary>
        public int Available
        {
            get
            {
                if ( !_connected )
                    throw new ProxySocketException( FtpResource.GetString( "Socket.NotConnected" ) );

                int available = _socket.Available;
                if ( available > 0 )
                    return available;

                // Poll takes microseconds, so this waits up to 1 ms. A socket that reports
                // readable but still has no data has been closed by the peer. It is then closed
                // here and 0 returned; Connected turns false, and a further call throws
                // NotConnected.
                if ( !_socket.Poll( 1000 * 1, SelectMode.SelectRead ) )
                    return 0;

                available = _socket.Available;
                if ( available > 0 )
                    return available;

                // connection closed by remote host
                Close();
                return 0;
            }
        }
    }

    /// <summary>
    /// Tunnels through an HTTP proxy with the CONNECT method. It supports outbound connections
    /// only; Listen and Accept throw NotSupportedException.
    /// </summary>
    internal class ProxyHttpConnect : ProxySocket
    {
        private IPEndPoint _proxy;
        private string _userName;
        private string _password;

        private IPEndPoint GetEndPoint( byte[] buffer, int offset )
        {
            int port = ( buffer[ offset + 4 ] << 8 ) + buffer[ offset + 5 ];
            long address = ( (long)buffer[ offset + 3 ] << 24 ) + ( buffer[ offset + 2 ] << 16 ) + ( buffer[ offset + 1 ] << 8 ) + buffer[ offset ];

            if ( address == 0 )
                address = ((IPEndPoint)RemoteEndPoint).Address.Address;

            return new IPEndPoint( address, port );
        }

        /// <summary>
        /// Resolves the proxy now; null credentials become empty strings, so the length checks in
        /// Connect need no null tests.
        /// </summary>
        public ProxyHttpConnect( string hostname, int port, string userName, string password )
        {
            _proxy = ProxySocket.Resolve( hostname, port );
            _userName = ( userName ?? "" );
            _password = ( password ?? "" );
        }

        /// <summary>
        /// The endpoint is sent to the proxy as its textual IP address, so the proxy does no name
        /// lookup for it.
        /// </summary>
        public override void Connect( EndPoint endPoint, int timeout )
        {
            IPEndPoint tcpEndPoint = (IPEndPoint)endPoint;
            Connect( tcpEndPoint.Address.ToString(), tcpEndPoint.Port, timeout );
        }

        /// <summary>
        /// Connects to the proxy, sends the CONNECT request and reads the whole response header. It
        /// returns normally only when the status code starts with 2, and the socket then carries
        /// the tunnelled connection.
        /// </summary>
        public override void Connect( string serverName, int serverPort, int timeout )
        {
            string connectReq = "CONNECT " + serverName + ":" + serverPort + " HTTP/1.1\r\n" +
                "Host: " + serverName + ":" + serverPort + "\r\n";

            // Basic authentication is added only when both user name and password are non-empty;
            // the header value is base64 of user, colon, password in ASCII.
            if ( ( _userName.Length > 0 ) && ( _password.Length > 0 ) )
            {
                string auth64 = Convert.ToBase64String( System.Text.Encoding.ASCII.GetBytes( _userName + ":" + _password ) );
                connectReq = connectReq + "Proxy-Authorization: basic " + auth64 + "\r\n";
            }

            connectReq = connectReq + "\r\n";

            base.Connect( _proxy, timeout );
            Send( System.Text.Encoding.ASCII.GetBytes( connectReq ) );

            // Reads the first 12 bytes at once: the version and the three-digit status code, such
            // as HTTP/1.1 200.
            byte[] buffer = new byte[ 16 ];
            Receive( buffer, 12, timeout );

            string reply = System.Text.Encoding.ASCII.GetString( buffer, 0, 12 );
            // Only the prefix is checked here; the status digit is examined after the whole header
            // has arrived.
            if ( reply.Substring( 0, 5 ) != "HTTP/" )
                throw new ProxySocketException( FtpResource.GetString( "Socket.Http.InvalidResponse" ));

            // A second deadline starts after the first 12 bytes, so the header read and the
            // status-line read each get the full timeout.
            long timeEnd;
            if ( timeout <= 0 )
                timeEnd = Int64.MaxValue;
            else
                timeEnd = DateTime.Now.Ticks + ( timeout * 10000L );

            // Reads the rest of the header one byte at a time until the blank line that ends it.
            // No byte after the header is consumed, so everything that follows belongs to the
            // tunnelled connection.
            for ( ; ; )
            {
                if ( Available > 0 )
                {
                    int read = Receive( buffer, 1, SocketFlags.None);
                    reply += System.Text.Encoding.ASCII.GetString( buffer, 0, read );

                    if ( !Connected )
                        throw new ProxySocketException( FtpResource.GetString( "Socket.ClosedTooSoon" ) );

                    if ( reply.IndexOf( "\r\n\r\n" ) >= 0 )
                        break;
                }

                if ( timeout > 0 )
                    if ( DateTime.Now.Ticks > timeEnd )
                        throw new ProxySocketException( FtpResource.GetString( "Socked.Timeout" ) );

                // Sleeps only when nothing is pending, so a header already buffered is read
                // without delay.
                if ( Available == 0 )
                    Thread.Sleep( 1 );
            }

            int endOfLine = reply.IndexOf( "\r\n" );
            // Index 9 is the first status digit. For a status line HTTP/1.1 407 Proxy
            // Authentication Required, reply[9] is '4'. The message becomes Proxy Authentication
            // Required (407), taken from index 13 up to the first CRLF, plus the three digits at 9
            // to 11.
            if ( reply[ 9 ] != '2' )
                throw new ProxySocketException( reply.Substring( 13, endOfLine - 13 ) + " (" + reply.Substring( 9, 3 ) + ")" );
        }

        public override EndPoint Listen( ProxySocket controlSocket, int timeout )
        {
            throw new NotSupportedException( FtpResource.GetString( "Socket.Http.NotSupportedByHttpProxy" ));
        }

        public override void Accept( int timeout )
        {
            throw new NotSupportedException( FtpResource.GetString( "Socket.Http.NotSupportedByHttpProxy" ) );
        }
    }

    internal class ProxySocketResolveException : ProxySocketException
    {
        public ProxySocketResolveException( string message ) : base( message, ProxySocketExceptionStatus.NameResolutionFailure )
        {
        }

        public ProxySocketResolveException( string message, Exception innerException ) : base( message, ProxySocketExceptionStatus.NameResolutionFailure, innerException )
        {
        }
    }

    internal class ProxySocketConnectException : ProxySocketException
    {
        public ProxySocketConnectException( string message ) : base( message, ProxySocketExceptionStatus.ConnectFailure )
        {
        }

        public ProxySocketConnectException( string message, Exception innerException ) : base( message, ProxySocketExceptionStatus.ConnectFailure, innerException )
        {
        }
    }

    /// <summary>
    /// SOCKS4 and SOCKS4a client. It uses CONNECT (command 1) for outbound links and BIND (command
    /// 2) for an inbound connection that the proxy accepts on the client's behalf. SOCKS4a differs
    /// only in sending the host name for the proxy to resolve.
    /// </summary>
    internal class ProxySocks4Socket : ProxySocket
    {
        /// <summary>
        /// The target endpoint, reported as RemoteEndPoint in place of the proxy's address. Connect
        /// sets it; on a BIND socket, Accept sets it to the peer that connected.
        /// </summary>
        private IPEndPoint _remoteEndPoint;
        private IPEndPoint _proxy;
        private string _userName;
        private bool _socks4a = false;

        public override EndPoint RemoteEndPoint
        {
            get
            {
                if ( _remoteEndPoint != null )
                    return _remoteEndPoint;

                return base.RemoteEndPoint;
            }
        }

        /// <summary>
        /// Decodes a reply's DSTPORT and DSTIP. The port is big-endian from offset; the IP bytes
        /// A.B.C.D from offset+2 are packed as D&lt;&lt;24 + C&lt;&lt;16 + B&lt;&lt;8 + A, the
        /// IPAddress.Address order with the first octet lowest. Bytes 0x00, 0x15 give port 21. An
        /// all-zero IP, which means the proxy's own address, is replaced by RemoteEndPoint's
        /// address.
        /// </summary>
        private IPEndPoint GetEndPoint( byte[] buffer, int offset )
        {
            int port = ( buffer[ offset ] << 8 ) + buffer[ offset + 1 ];
            long address = ( (long)buffer[ offset + 5 ] << 24 ) + ( buffer[ offset + 4 ] << 16 ) + ( buffer[ offset + 3 ] << 8 ) + buffer[ offset + 2 ];

            if ( address == 0 )
                address = ((IPEndPoint)RemoteEndPoint).Address.Address;

            return new IPEndPoint( address, port );
        }

        /*   +----+----+----+----+----+----+----+----+   
             | VN | CD | DSTPORT |      DSTIP        |   
             +----+----+----+----+----+----+----+----+   
        # of bytes:    1    1      2              4      
        */

        private IPEndPoint ReadReply( int timeout )
        {
            // The reply is always 8 bytes. Byte 1 is 90 when the request was granted; any other
            // code is put into the message.
            byte[] buffer = new byte[ 8 ];
            Receive( buffer, 8, timeout );

            if ( buffer[ 1 ] != 90 )
                throw new ProxySocketException( FtpResource.GetString( "Socket.Socks4.RequestFailed", buffer[ 1 ] ) );

            return GetEndPoint( buffer, 2 );
        }

        /// <summary>
        /// Resolves the proxy host at construction; a null user name becomes empty, so the request
        /// layout in Connect needs no null test.
        /// </summary>
        public ProxySocks4Socket( string hostname, int port, string userName, bool socks4a )
        {
            _proxy = ProxySocket.Resolve( hostname, port );
            _userName = ( userName ?? "" );
            _socks4a = socks4a;
        }

        /// <summary>
        /// Plain SOCKS4 request with the target IP; the target is stored only after the proxy has
        /// granted it.
        /// </summary>
        public override void Connect( EndPoint endPoint, int timeout )
        {
            IPEndPoint tcpEndPoint = (IPEndPoint)endPoint;
            Connect( (byte)1, tcpEndPoint.Address.Address, tcpEndPoint.Port, null, timeout );
            _remoteEndPoint = tcpEndPoint;
        }

        public override void Connect( string serverName, int serverPort, int timeout )
        {
            if ( _socks4a )
                _remoteEndPoint = Connect( (byte)1, 0x01000000, serverPort, serverName, timeout );
            else
                Connect( ProxySocket.Resolve( serverName, serverPort ), timeout );
        }

        /// <summary>
        /// Connects to the proxy and sends one request: VN 4, the command, the port big-endian, the
        /// IP with its first octet in byte 4, then the user name and a zero byte, and for SOCKS4a
        /// also the host name and a zero byte. The zero bytes come from the fresh array. ASCII
        /// gives one byte per character. With user ab and host srv the size is 9 + 2 + 4 = 15: name
        /// at 8-9, zero at 10, host at 11-13, zero at 14.
        /// </summary>
        private IPEndPoint Connect( byte socksCommand, long address, int port, string serverName, int timeout )
        {
            int requestSize = 9 + _userName.Length;
            if ( serverName != null )
                requestSize += serverName.Length + 1;

            byte[] buffer = new byte[ requestSize ];

            buffer[ 0 ] = ( 4 );
            buffer[ 1 ] = ( socksCommand );
            buffer[ 2 ] = ( (byte)( port >> 8 ) );
            buffer[ 3 ] = ( (byte)( port & 0x00ff ) );
            buffer[ 4 ] = ( (byte)( address & 0x000000ff ) );
            buffer[ 5 ] = ( (byte)( ( address & 0x0000ff00 ) >> 8 ) );
            buffer[ 6 ] = ( (byte)( ( address & 0x00ff0000 ) >> 16 ) );
            buffer[ 7 ] = ( (byte)( ( address & 0xff000000 ) >> 24 ) );

            System.Text.Encoding.ASCII.GetBytes( _userName, 0, _userName.Length, buffer, 8 );
            if ( serverName != null )
                System.Text.Encoding.ASCII.GetBytes( serverName, 0, serverName.Length, buffer, _userName.Length + 9 );

            base.Connect( _proxy, timeout );
            Send( buffer );

            return ReadReply( timeout );
        }

        /// <summary>
        /// Sends BIND on this new socket for the target of the given control connection, which must
        /// be a SOCKS4 socket that has connected. The first reply holds the address and port where
        /// the proxy listens for the peer. Zero fields are filled from the proxy's own endpoint.
        /// </summary>
        public override EndPoint Listen( ProxySocket controlSocket, int timeout )
        {
            ProxySocks4Socket socks4Socket = controlSocket as ProxySocks4Socket;
            if ( socks4Socket == null )
                throw new ProxySocketException( FtpResource.GetString( "Socket.Socks4.InvalidControlSocket" ) );

            IPEndPoint localEndPoint = Connect( 2, socks4Socket._remoteEndPoint.Address.Address, socks4Socket._remoteEndPoint.Port, null, timeout );
            if ( localEndPoint.Address.Address == 0 )
                localEndPoint.Address.Address = _proxy.Address.Address;

            if ( localEndPoint.Port == 0 )
                localEndPoint.Port = _proxy.Port;

            return localEndPoint;
        }

        /// <summary>
        /// The proxy sends a second reply once the peer connects to the bound port; its endpoint is
        /// that peer, and it becomes RemoteEndPoint.
        /// </summary>
        public override void Accept( int timeout )
        {
            _remoteEndPoint = ReadReply( timeout );
        }
    }

    /// <summary>
    /// SOCKS5 client. It offers no authentication or user name/password authentication, and sends
    /// targets either as an IPv4 address or as a domain name. Replies are accepted only with IPv4
    /// bound addresses.
    /// </summary>
    internal class ProxySocks5Socket : ProxySocket
    {
        private IPEndPoint _proxy;
        private string _userName;
        private string _password;

        /// <summary>
        /// Decodes the 6 bytes after a reply header. Bytes offset to offset+3 are the IPv4 octets,
        /// first octet lowest as in IPAddress.Address; the port follows big-endian, so 0x00, 0x15
        /// at offset+4 give 21. An all-zero address is replaced by RemoteEndPoint's address, which
        /// on this class is the proxy connection's remote address.
        /// </summary>
        private IPEndPoint GetEndPoint( byte[] buffer, int offset )
        {
            int port = ( buffer[ offset + 4 ] << 8 ) + buffer[ offset + 5 ];
            long address = ( (long)buffer[ offset + 3 ] << 24 ) + ( buffer[ offset + 2 ] << 16 ) + ( buffer[ offset + 1 ] << 8 ) + buffer[ offset ];

            if ( address == 0 )
                address = ((IPEndPoint)RemoteEndPoint).Address.Address;

            return new IPEndPoint( address, port );
        }

        /// <summary>
        /// Target of the last request, stored by Connect so that Listen on another socket can
        /// repeat it in its BIND request.
        /// </summary>
        protected long _address = 0x01000000;
        protected int _port = 0;
        protected string _serverName = null;

        public ProxySocks5Socket( string hostname, int port, string userName, string password )
        {
            _proxy = ProxySocket.Resolve( hostname, port );
            _userName = ( userName ?? "" );
            _password = ( password ?? "" );
        }

        /*      +----+-----+-------+------+----------+----------+
                |VER | CMD |  RSV  | ATYP | DST.ADDR | DST.PORT |
                +----+-----+-------+------+----------+----------+
                | 1  |  1  | X'00' |  1   | Variable |    2     |
                +----+-----+-------+------+----------+----------+
        
        o  CONNECT X'01'
        o  BIND X'02' - Use SOCKS BIND.
        o  UDP ASSOCIATE X'03' - Use SOCKS UDP.
        o  ATYP: Address type of following address
          o  IP V4 address: X'01'
          o  DOMAINNAME: X'03'
          o  IP V6 address: X'04'
        o  DST.ADDR: Desired destination address
        o  DST.PORT: Desired destination port in network octet
           order
        */

        public override void Connect( EndPoint endPoint, int timeout )
        {
            IPEndPoint tcpEndPoint = (IPEndPoint)endPoint;
            Connect( (byte)1, tcpEndPoint.Address.Address, tcpEndPoint.Port, null, timeout );
        }

        /// <summary>
        /// The host name goes to the proxy for resolution; when a name is given, the address
        /// argument is not put on the wire.
        /// </summary>
        public override void Connect( string serverName, int serverPort, int timeout )
        {
            Connect( (byte)1, 0x01000000, serverPort, serverName, timeout );
        }

        /*   The client connects to the server, and sends a version
             identifier/selection message:

                  +----+----------+----------+
                  |VER | NMETHODS | METHODS  |
                  +----+----------+----------+
                  | 1  |    1     | 1 to 255 |
                  +----+----------+----------+
        */

        private void Authenticate( int timeout )
        {
            // Greeting: version 5, two methods offered, 0 (no authentication) and 2 (user
            // name/password).
            byte[] authMethods = new byte[] { 5, 2, 0, 2 };

            // The connection to the proxy is opened here, not in Connect, so every request begins
            // with this greeting.
            base.Connect( _proxy, timeout );
            Send( authMethods );

            /*   The server selects from one of the methods given in METHODS, and
                 sends a METHOD selection message:
        
                       +----+--------+
                       |VER | METHOD |
                       +----+--------+
                       | 1  |   1    |
                       +----+--------+
             */

            byte[] reply = new byte[ 2 ];
            Receive( reply, 2, timeout );

            if ( reply[ 0 ] != 5 )
                throw new ProxySocketException( FtpResource.GetString( "Socket.Socks5.InvalidResponse" ));

            // Method 0 needs no further step; 2 runs the user name/password exchange; 255 means
            // the proxy accepted none of the offered methods.
            switch ( reply[ 1 ] )
            {
                case 0:
                    return;

                case 2:
                    // Layout is version, ULEN, name, PLEN, password, so the size is 3 + both
                    // lengths. With user ab and password xyz, the 8 bytes are 1, 2, 'a', 'b', 3,
                    // 'x', 'y', 'z'. Each length is stored in a single byte.
                    byte[] authReq = new byte[ 3 + _userName.Length + _password.Length ];

                    System.Text.Encoding.ASCII.GetBytes( _userName, 0, _userName.Length, authReq, 2 );
                    System.Text.Encoding.ASCII.GetBytes( _password, 0, _password.Length, authReq, 3 + _userName.Length );

                    // The user name and password subnegotiation has version byte 1.
                    authReq[ 0 ] = 1;
                    authReq[ 1 ] = (byte)_userName.Length;

                    authReq[ 2 + _userName.Length ] = (byte)_password.Length;

                    /*           +----+------+----------+------+----------+
                                 |VER | ULEN |  UNAME   | PLEN |  PASSWD  |
                                 +----+------+----------+------+----------+
                                 | 1  |  1   | 1 to 255 |  1   | 1 to 255 |
                                 +----+------+----------+------+----------+
                    */

                    Send( authReq );

                    reply = new byte[ 2 ];
                    Receive( reply, 2, timeout );

                    // The reply to the user name/password exchange carries version 1, and status 0
                    // means success.
                    if ( reply[ 0 ] != 1 )
                        throw new ProxySocketException( FtpResource.GetString( "Socket.Socks5.InvalidResponse" ));

                    if ( reply[ 1 ] != 0 )
                        throw new ProxySocketException( FtpResource.GetString( "Socket.Socks5.AuthenticationFailed" ));

                    /*           +----+--------+
                                 |VER | STATUS |
                                 +----+--------+
                                 | 1  |   1    |
                                 +----+--------+
                    */

                    break;

                case 255:
                    throw new ProxySocketException( FtpResource.GetString( "Socket.Socks5.NoAcceptableMethods" ));

                default:
                    throw new ProxySocketException( FtpResource.GetString( "Socket.Socks5.InvalidResponse" )); 
            }
        }


        /*         +----+-----+-------+------+----------+----------+
                   |VER | REP |  RSV  | ATYP | BND.ADDR | BND.PORT |
                   +----+-----+-------+------+----------+----------+
                   | 1  |  1  | X'00' |  1   | Variable |    2     |
                   +----+-----+-------+------+----------+----------+

         o  VER    protocol version: X'05'
         o  REP    Reply field:
            o  X'00' succeeded
            o  X'01' general SOCKS server failure
            o  X'02' connection not allowed by ruleset
            o  X'03' Network unreachable
            o  X'04' Host unreachable
            o  X'05' Connection refused
            o  X'06' TTL expired
            o  X'07' Command not supported
            o  X'08' Address type not supported
            o  X'09' to X'FF' unassigned
         o  RSV    RESERVED
         o  ATYP   address type of following address
            o  IP V4 address: X'01'
            o  DOMAINNAME: X'03'
            o  IP V6 address: X'04'
         o  BND.ADDR       server bound address
         o  BND.PORT       server bound port in network octet order
        */

        private IPEndPoint ReadReply( int timeout )
        {
            // Reads the fixed 4-byte header first (version, reply code, reserved, address type),
            // because the address length depends on the type. Only IPv4 is accepted, after which
            // exactly 6 bytes remain.
            byte[] reply = new byte[ 4 ];
            Receive( reply, 4, timeout );

            if ( reply[ 0 ] != 5 )
                throw new ProxySocketException( FtpResource.GetString( "Socket.Socks5.InvalidResponse" ));

            // Reply code 0 is success; codes 1 to 8 each map to their own message key, and the
            // English text is passed as format argument {0}.
            switch ( reply[ 1 ] )
            {
                case 0:
                    break;
                case 1:
                    throw new ProxySocketException( FtpResource.GetString( "Socket.Socks5.GeneralFailure", (object)"General server failure." ) );
                case 2:
                    throw new ProxySocketException( FtpResource.GetString( "Socket.Socks5.ConnectionNotAllowed", (object)"Connection not allowed by ruleset.") );
                case 3:
                    throw new ProxySocketException( FtpResource.GetString( "Socket.Socks5.NetworkUnreachable", (object)"Network unreachable.") );
                case 4:
                    throw new ProxySocketException( FtpResource.GetString( "Socket.Socks5.HostUnreachable", (object)"Host unreachable.") );
                case 5:
                    throw new ProxySocketException( FtpResource.GetString( "Socket.Socks5.ConnectionRefused", (object)"Connection refused.") );
                case 6:
                    throw new ProxySocketException( FtpResource.GetString( "Socket.Socks5.TtlExpired", (object)"TTL expired.") );
                case 7:
                    throw new ProxySocketException( FtpResource.GetString( "Socket.Socks5.CommandNotSupported", (object)"Command not supported.") );
                case 8:
                    throw new ProxySocketException( FtpResource.GetString( "Socket.Socks5.AddressTypeNotSupported", (object)"Address type not supported.") );
                default:
                    throw new ProxySocketException( FtpResource.GetString( "Socket.Socks5.UnknownError", (object)"Unknown error.") );
            }

            switch ( reply[ 3 ] )
            {
                case 1:
                    break;
                case 3:
                    throw new ProxySocketException( FtpResource.GetString( "Socket.Socks5.DomainResponseInsteadIp", (object)"Server returned domain name, but IPv4 address was expected." ) );
                case 4:
                    throw new ProxySocketException( FtpResource.GetString( "Socket.Socks5.NewIpResponse", (object)"Server returned IPv6 address, which is not supported yet." ) );
                default:
                    throw new ProxySocketException( FtpResource.GetString( "Socket.Socks5.UnknowaddressType", (object)"Unknown address type.") );
            }

            reply = new byte[ 6 ];
            Receive( reply, 6, timeout );

            return GetEndPoint( reply, 0 );
        }

        /// <summary>
        /// Authenticates, which opens the proxy connection, and stores the target for later BIND
        /// requests. Without a name it sends the 10-byte IPv4 form: ATYP 1 and four address bytes,
        /// first octet first. With a name it sends ATYP 3, a length byte and the name. The port is
        /// always in the last two bytes, big-endian: port 21 gives 0x00, 0x15. For the name srv the
        /// buffer is 7 + 3 = 10 bytes, name at 5-7, port at 8-9.
        /// </summary>
        private IPEndPoint Connect( byte socksCommand, long address, int port, string serverName, int timeout )
        {
            Authenticate( timeout );

            _address = address;
            _port = port;
            _serverName = serverName;

            byte[] buffer;

            if ( _serverName == null )
            {
                buffer = new byte[ 10 ];

                buffer[ 3 ] = ( 1 );
                buffer[ 4 ] = ( (byte)( address & 0x000000ff ) );
                buffer[ 5 ] = ( (byte)( ( address & 0x0000ff00 ) >> 8 ) );
                buffer[ 6 ] = ( (byte)( ( address & 0x00ff0000 ) >> 16 ) );
                buffer[ 7 ] = ( (byte)( ( address & 0xff000000 ) >> 24 ) );
            }
            else
            {
                buffer = new byte[ 7 + _serverName.Length ];

                buffer[ 3 ] = ( 3 );
                buffer[ 4 ] = ( (byte)_serverName.Length );

                System.Text.Encoding.ASCII.GetBytes( _serverName, 0, _serverName.Length, buffer, 5 );
            }

            buffer[ 0 ] = ( (byte)5 );
            buffer[ 1 ] = ( socksCommand );
            buffer[ 2 ] = ( (byte)0 );

            buffer[ buffer.Length - 2 ] = ( (byte)( port >> 8 ) );
            buffer[ buffer.Length - 1 ] = ( (byte)( port & 0x00ff ) );

            Send( buffer );

            return ReadReply( timeout );
        }

        /// <summary>
        /// Sends BIND on this socket for the target that the control socket last requested; the
        /// control socket must be SOCKS5. The reply gives the address and port where the proxy
        /// waits for the peer.
        /// </summary>
        public override EndPoint Listen( ProxySocket controlSocket, int timeout )
        {
            ProxySocks5Socket socks5Socket = controlSocket as ProxySocks5Socket;
            if ( socks5Socket == null )
                throw new ProxySocketException( FtpResource.GetString( "Socket.Socks5.InvalidControlSocket" ));

            return Connect( 2, socks5Socket._address, socks5Socket._port, socks5Socket._serverName, timeout );
        }

        /// <summary>
        /// Waits for the proxy's second BIND reply, which arrives once the peer has connected; its
        /// endpoint is read to complete the exchange and then dropped.
        /// </summary>
        public override void Accept( int timeout )
        {
            ReadReply( timeout );
        }
    }

    /// <summary>
    /// Selects the socket class built by ProxySocket.Create; None gives a direct connection.
    /// </summary>
    public enum ProxySocketType
    {
        None,
        Socks4,
        Socks4a,
        Socks5,
        HttpConnect
    }
}
