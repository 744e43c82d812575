/*
 * Declares types only, with no executable logic: a public protocol enum whose members carry
 * display text in Description attributes, two internal and public three-value enums, small
 * internal interfaces, a hidden socket-style interface built on the begin/end asynchronous
 * pattern, and one constant.
 */
using System;
using System.ComponentModel;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.Security.Cryptography;
using System.Buffers;
using System.Diagnostics.CodeAnalysis;
using Rebex;
using Rebex.IO;
using Rebex.Net;
using Rebex.Security;
using Rebex.Security.Cryptography;
using MemoryPool = System.Buffers.ArrayPool<byte>;
namespace wypqm
{
    /// <summary>Identifies the FTP server protocol.</summary>
    public enum yguag
    {
        /// <summary>FTP</summary>
        [Description("FTP")]
        jyrlf = 1,
        /// <summary>FTP/SSL implicit</summary>
        [Description("FTP/SSL implicit")]
        pdhig,
        /// <summary>FTP/SSL explicit</summary>
        [Description("FTP/SSL explicit")]
        oboam,
        /// <summary>SFTP</summary>
        [Description("SFTP")]
        rzwnx,
    }
}
namespace wypqm
{
    internal enum ygkuo
    {
        ybttq = 0,
        dwnep = 1,
        doowf = 2,
    }
}
namespace wypqm
{
    public enum zqhkq
    {
        rdzlz = 0,
        ayoot = 1,
        jduul = 2,
    }
}
namespace wypqm
{
    internal interface yvkan
    {
        Task ygluh(plotp egous);
    }
}
namespace wypqm
{
    /// <summary>
    /// Implementers release resources asynchronously, so callers should await DisposeAsync rather
    /// than expect a synchronous Dispose.
    /// </summary>
    internal interface ytdtv : IAsyncDisposable
    {
        svbpm oabrz(gbjde pjquh, int xuzqd, jcdip gcvmk, dgqca hoabj);
    }
    internal interface yfczz : hizss
    {
        ulong nrqje();
    }
    internal interface yfdcb : IDisposable
    {
        uzdds unfzc(vmkoz msmbc);
    }
}
namespace wypqm
{
    /// <summary>
    /// Implements <see cref="T:Socket"/> class inteface for asynchronous transfers.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Browsable(false)]
    public interface zpuju : lonzp
    {
        dnpgk cvxqw { get; }
        int lbcpk { get; }
        knczc wgsjx { get; }
        bzulk bgluj();
        /// <summary>
        /// Each IAsyncResult-returning member takes a callback and a state object; the IAsyncResult
        /// it returns is later passed to one of the members below that accept an IAsyncResult to
        /// finish the operation.
        /// </summary>
        IAsyncResult aizdp(EndPoint remoteEP, AsyncCallback callback, object state);
        /// <summary>
        /// Buffer bounds follow the Socket convention: size bytes starting at offset within buffer.
        /// </summary>
        IAsyncResult vmnvg(byte[] buffer, int offset, int size, SocketFlags socketFlags, AsyncCallback callback, object state);
        IAsyncResult wvfpq(lonzp acceptSocket, AsyncCallback callback, object state);
        IAsyncResult twtar(byte[] buffer, int offset, int size, SocketFlags socketFlags, AsyncCallback callback, object state);
        IAsyncResult zgaat(AsyncCallback callback, object state);
        IAsyncResult fqjtq(string host, int port, AsyncCallback requestCallback, object state);
        void cogwz(IAsyncResult asyncResult);
        EndPoint tmwik(lonzp acceptSocket);
        lonzp racyc();
        int ifuip(IAsyncResult asyncResult);
        EndPoint okdjr(IAsyncResult asyncResult);
        int gxzsu(IAsyncResult asyncResult);
        lonzp tcnmi(IAsyncResult asyncResult);
    }
}
namespace wypqm
{
    internal static class zmucs
    {
        /// <summary>
        /// Being const with an integer cast, hmscu must be an enum or numeric type, and the value
        /// is fixed at compile time.
        /// </summary>
        public const hmscu kswxl = (hmscu)8;
    }
}
