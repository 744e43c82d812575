/*
 * Delegate mapping a remote EndPoint and an exyyp to an xisqa.
 */
using System.Net;

namespace fenronix
{
    internal delegate xisqa qgglt(EndPoint remoteEndPoint, exyyp ct);
}
