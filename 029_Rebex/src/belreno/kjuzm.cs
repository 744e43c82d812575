/*
 * bebgc turns address and port strings into a yhclh and reports the remote host through an out
 * string. uetct returns a bool and a local port through an out parameter for a Socket. gmord
 * asynchronously pairs an SSH_OPEN_RESULT with a yhclh for a remote host and port.
 */
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Rebex.Net;
using Rebex.Net.Protocols.Ssh.Packets;

namespace belreno
{
    interface kjuzm
    {
        object udnpd();

        yhclh bebgc(string address, string port, out string remoteHost);

        bool qihyz(string host, int port);

        bool uetct(Socket localSocket, out int localPort);

        void wpoqo(EndPoint local, int port);

        xcknx pcsci(Socket localSocket, int port);

        Task<tzypw<SSH_OPEN_RESULT, yhclh>> gmord(string remoteHost, int remotePort);
    }
}
