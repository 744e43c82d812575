/*
 * Public socket-like contract over tgbex, hidden from designers and IntelliSense by the Browsable
 * and EditorBrowsable attributes. Its asynchronous operations take an AsyncCallback and a state
 * object and return IAsyncResult, and a later method takes that IAsyncResult back.
 */
using System;
using System.Net;
using System.Net.Sockets;
using Rebex.Net;
using Rebex.Net.Tls13;

namespace belreno
{
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public interface ouhnx: tgbex
    {
        mwraz jxmiq { get; }

        /// <summary>
        /// ktjls, ejigx, yiphb, atkej, aypda, vdcfn, rwjau, fdzff, jmpqu and vggby match jpscj's
        /// signatures, so a single public member of a class can implement both interfaces.
        /// </summary>
        wcosf ktjls { get; }

        int ejigx { get; }

        wmjma yiphb();

        IAsyncResult atkej(EndPoint remoteEP, AsyncCallback callback, object state);

        IAsyncResult aypda(string host, int port, AsyncCallback callback, object state);

        void vdcfn(IAsyncResult asyncResult);

        EndPoint wwydp(tgbex socket);

        tgbex hcapk();

        IAsyncResult rwjau(byte[] buffer, int offset, int size, SocketFlags flags, AsyncCallback callback, object state);

        int fdzff(IAsyncResult asyncResult);

        IAsyncResult jmpqu(byte[] buffer, int offset, int size, SocketFlags flags, AsyncCallback callback, object state);

        int vggby(IAsyncResult asyncResult);

        /// <summary>
        /// luubm takes a tgbex plus a callback and state; gajyb returns an EndPoint and hrwwl a
        /// tgbex from an IAsyncResult.
        /// </summary>
        IAsyncResult luubm(tgbex newValue, AsyncCallback callback, object state);

        EndPoint gajyb(IAsyncResult asyncResult);

        IAsyncResult voscw(AsyncCallback callback, object state);

        tgbex hrwwl(IAsyncResult asyncResult);
    }

}
