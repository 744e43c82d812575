/*
 * Specifies a TLS-capable socket with blocking send and receive overloads, Begin/End asynchronous
 * pairs, and connect, shutdown and close operations. It also exposes read-only TlsSession,
 * TlsCipher, TlsCompressionMethod and TlsConnectionEnd properties and two CertificateChain
 * properties. TlsParameters, the debug level and the log writer are settable, and uhfwd is an
 * event carrying TlsDebugEventArgs. The interface inherits IDisposable and jmdzk, and a four-value
 * enum qtlcc, numbered 0 to 3, follows it.
 */
namespace xrrxl {
    using System;
    using System.Net;
    using System.Net.Sockets;
    using System.Threading;
    using Rebex;
    using Rebex.Net;
    using Rebex.Security.Certificates;

    internal interface noczm : IDisposable, jmdzk {
        event EventHandler<Rebex.Net.TlsDebugEventArgs> uhfwd;
        Socket xpvmq {
            get;
        }
        int Timeout { get; set; }
        int aoeou { get; set; }
        int rvcdx { get; set; }
        EndPoint RemoteEndPoint { get; }
        EndPoint LocalEndPoint { get; }
        Rebex.Net.SocketInformation Information { get; }
        bool Connected { get; }
        int Available { get; }
        string qywoj {
            get;
        }
        TlsSession kduww { get; }
        TlsCipher bomwd { get; }
        string oyvuz {
            get;
        }
        CertificateChain wrfwo { get; }
        CertificateChain riitb { get; }
        bool uxqdh { get; }
        TlsConnectionEnd mbkjq { get; }
        TlsCompressionMethod uuypo { get; }
        TlsParameters lchkf { get; set; }
        TlsDebugLevel saiea { get; set; }
        ILogWriter ztzas { get; set; }
        ISocketFactory Factory { get; }

        SocketState GetConnectionState();
        bool Poll(int microSeconds, SocketSelectMode mode);
        /// <summary>
        /// cubvb through csphc and oayni through ztdnk are two parallel overload groups with
        /// identical parameter lists, whose fourth members are Send and Receive.
        /// </summary>
        int cubvb(byte[] buffer);
        int exipr(byte[] buffer, SocketFlags socketFlags);
        int nnldf(byte[] buffer, int offset, SocketFlags socketFlags);
        int Send(byte[] buffer, int offset, int size);
        int csphc(ArraySegment<byte> buffers);
        int oayni(byte[] buffer);
        int upmdh(byte[] buffer, SocketFlags socketFlags);
        int sbkro(byte[] buffer, int offset, SocketFlags socketFlags);
        int Receive(byte[] buffer, int offset, int size);
        int ztdnk(ArraySegment<byte> buffers);
        void oussr();
        void epezy();
        void hdsxd();
        void Connect(EndPoint remoteEP);
        void Connect(string serverName, int serverPort);
        /// <summary>
        /// BeginConnect, BeginSend and BeginReceive follow the asynchronous programming model. Each
        /// returned IAsyncResult is the argument to the matching EndConnect, EndSend or EndReceive.
        /// </summary>
        IAsyncResult BeginConnect(EndPoint remoteEP, AsyncCallback callback, object state);
        IAsyncResult BeginConnect(string serverName, int serverPort, AsyncCallback callback, object state);
        void EndConnect(IAsyncResult asyncResult);
        int Send(byte[] buffer, int offset, int size, SocketFlags socketFlags);
        IAsyncResult BeginSend(byte[] buffer, int offset, int size, SocketFlags socketFlags, AsyncCallback callback, object state);
        int EndSend(IAsyncResult asyncResult);
        int Receive(byte[] buffer, int offset, int size, SocketFlags socketFlags);
        IAsyncResult BeginReceive(byte[] buffer, int offset, int size, SocketFlags socketFlags, AsyncCallback callback, object state);
        int EndReceive(IAsyncResult asyncResult);
        /// <summary>
        /// cwnnh and plfhy form a further Begin/End-shaped pair: a callback and state go in, an
        /// IAsyncResult comes out, and a void completion method takes it.
        /// </summary>
        IAsyncResult cwnnh(AsyncCallback callback, object state);
        void plfhy(IAsyncResult asyncResult);
        object mdtpf(object asyncResult);
        void Shutdown(SocketShutdown how);
        void Close();
        string iocxo { get; set; }
    }

    internal enum qtlcc {

        uqdtr = 0,

        zzutn = 1,

        nvxlo = 2,

        swsun = 3,
    }
}
