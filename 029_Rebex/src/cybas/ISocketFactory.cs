/*
 * Creates client or server sockets, optionally with a lugvx argument, and wraps an existing socket
 * using a bljao argument.
 */
namespace cybas;

using System;

internal interface ISocketFactory : IDisposable
{
    jscxx CreateClient(int p0, pcase p1);
    jscxx CreateServer(int p0, pcase p1);
    jscxx CreateClient(int p0, lugvx p1, pcase p2);
    jscxx CreateServer(int p0, lugvx p1, pcase p2);
    jscxx Wrap(jscxx p0, bljao p1);
    jscxx Wrap(jscxx p0, bljao p1, lugvx p2);
}
