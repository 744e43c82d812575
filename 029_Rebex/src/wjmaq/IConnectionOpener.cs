/*
 * Declares how to open a connection to a remote address and port, with or without options.
 */
using System;

namespace wjmaq
{
    internal interface IConnectionOpener : rbrkt, IDisposable
    {
        ipezp OpenWithOptions(ycydh remoteAddress, tueri remotePort, qmlcg options);
        ipezp Open(ycydh remoteAddress, tueri remotePort);
    }
}
