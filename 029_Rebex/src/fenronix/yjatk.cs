/*
 * Contract with a name/value call returning a byrjj and a result string, checks on bind address,
 * port and Socket, a daowi made from a socket and port, and a host/port call yielding
 * SSH_OPEN_RESULT with a byrjj.
 */
using System.Net;
using System.Net.Sockets;
using Rebex.Net.Protocols.Ssh.Packets;

namespace fenronix
{
    internal interface yjatk
    {
        object uysdk();

        byrjj ytacl(string name, string value, out string result);

        bool ncwkv(string bind, int port);

        bool svsiw(Socket socket, out int port);

        void dvwtx(EndPoint remoteEndPoint, int port);

        daowi nqqsc(Socket socket, int port);

        taqgv<drapj<SSH_OPEN_RESULT, byrjj>> apsmo(string host, int port);
    }
}
