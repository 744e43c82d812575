/*
 * Public socket-style interface, hidden from editor IntelliSense and property browsers, that
 * extends wtmgk with a brmgg, a bgnbq and an int. Its asynchronous operations follow the Begin/End
 * pattern: each method returning IAsyncResult takes an AsyncCallback and a state object, and each
 * method taking an IAsyncResult finishes one, returning an int, an EndPoint or a wtmgk, or nothing
 * in the case of hoiuo. luyln maps a wtmgk to an EndPoint.
 */
using System;
using System.ComponentModel;
using System.Net;
using System.Net.Sockets;

namespace juqbu
{
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Browsable(false)]
    public interface kjovk :
        wtmgk
    {
        brmgg uwwgb { get; }

        bgnbq icuoy { get; }

        int dioxh { get; }

        ssjar hkfcw();

        IAsyncResult qcwof(EndPoint remoteEP, AsyncCallback callback, object state);
        IAsyncResult kxoqy(string host, int port, AsyncCallback requestCallback, object state);
        void hoiuo(IAsyncResult asyncResult);

        EndPoint luyln(wtmgk toplevel);

        wtmgk ktwbd();
        IAsyncResult rtagq(byte[] buffer, int offset, int count, SocketFlags socketFlags, AsyncCallback callback, object state);
        int oginq(IAsyncResult asyncResult);
        IAsyncResult ztyim(byte[] buffer, int offset, int count, SocketFlags socketFlags, AsyncCallback callback, object state);
        int fpfgu(IAsyncResult asyncResult);
        IAsyncResult plcsg(wtmgk outSocket, AsyncCallback callback, object state);
        EndPoint afuen(IAsyncResult asyncResult);
        IAsyncResult vyyyl(AsyncCallback callback, object state);
        wtmgk eriqg(IAsyncResult asyncResult);
    }
}
