/*
 * Socket-shaped contract over wdqbq. It exposes the underlying Socket, two EndPoint values,
 * settable int options and TLS state such as TlsConnectionEnd and TlsParameters. Transfers come in
 * two groups of five int-returning overloads: a byte array alone, with SocketFlags, with a size
 * and flags, with an offset and size, or an ArraySegment<byte>. Asynchronous work uses
 * IAsyncResult methods that take an AsyncCallback and a state object.
 */
using System;
using System.Net;
using System.Net.Sockets;
using Rebex.Net;
using Rebex.Net.Tls13;

namespace belreno
{
    interface jpscj : wdqbq
    {
        Socket pgssq { get; }

        int uzntr { get; set; }

        int mtzir { get; set; }

        int bnzcc { get; set; }

        EndPoint lgtbo { get; }

        EndPoint sppcs { get; }

        wcosf ktjls { get; }

        bool qrkwt { get; }

        int ejigx { get; }

        string cmjku { get; }

        dtirs szgcu { get; }

        xyrfq agbcr { get; }

        byte[] txqcs();

        string qxmkd { get; }

        ofnxv<jipqd> eogdl();

        havyd pbvos { get; }

        havyd ewtrg { get; }

        bool suohz { get; }

        TlsConnectionEnd wsorb { get; }

        cguez unatq { get; }

        TlsParameters fktwn { get; set; }

        bapbg rmtgp { get; set; }

        wmjma yiphb();

        /// <summary>
        /// pgrzz takes an int timeout and a ptqge mode, whose only member is hbcpe.
        /// </summary>
        bool pgrzz(int timeout, ptqge mode);

        int dgtxd(byte[] buffer);

        int znhql(byte[] buffer, SocketFlags flags);

        int mrvpr(byte[] buffer, int size, SocketFlags flags);

        int ulvpd(byte[] buffer, int offset, int size);

        int qboyj(ArraySegment<byte> buffer);

        int qfxsj(byte[] buffer);

        int davzf(byte[] buffer, SocketFlags flags);

        int ryorq(byte[] buffer, int size, SocketFlags flags);

        int ulnfz(byte[] buffer, int offset, int size);

        int gatbr(ArraySegment<byte> buffer);
        
        void niwub();
        void dkfje();
        void zohpn();

        void eqyws(EndPoint ep);

        void wkypw(string host, int port);

        /// <summary>
        /// atkej and aypda take an endpoint, or a host and port, plus a callback and state, and
        /// return IAsyncResult; vdcfn takes an IAsyncResult.
        /// </summary>
        IAsyncResult atkej(EndPoint remoteEP, AsyncCallback callback, object state);

        IAsyncResult aypda(string host, int port, AsyncCallback callback, object state);

        void vdcfn(IAsyncResult asyncResult);

        int ynxtk(byte[] buffer, int offset, int size, SocketFlags flags);

        /// <summary>
        /// rwjau takes ynxtk's arguments plus a callback and state; fdzff takes the IAsyncResult
        /// and returns an int, as ynxtk does.
        /// </summary>
        IAsyncResult rwjau(byte[] buffer, int offset, int size, SocketFlags flags, AsyncCallback callback, object state);

        int fdzff(IAsyncResult asyncResult);

        int mkxvq(byte[] buffer, int offset, int size, SocketFlags flags);

        /// <summary>
        /// jmpqu takes mkxvq's arguments plus a callback and state; vggby takes the IAsyncResult
        /// and returns an int.
        /// </summary>
        IAsyncResult jmpqu(byte[] buffer, int offset, int size, SocketFlags flags, AsyncCallback callback, object state);

        int vggby(IAsyncResult asyncResult);

        IAsyncResult hvkgu(AsyncCallback callback, object state);

        void nionc(IAsyncResult asyncResult);

        void szrqp(SocketShutdown how);

        void ssslj();

        string uiika { get; set; }
    }
}
