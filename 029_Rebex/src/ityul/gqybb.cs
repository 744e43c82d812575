/*
 * Socket and remote-host helpers. They check a name and value, map a Socket to a channel id, and
 * open a host and port, returning an SSH_OPEN_RESULT paired with a tlygd.
 */
namespace ityul
{
    using Rebex.Net;
    using Rebex.Net.Protocols.Ssh.Packets;
    using System.Net;
    using System.Net.Sockets;

    internal interface gqybb
    {
        object uzypo();

        tlygd eqmxb(string remoteHost, string remoteService, out string result);

        bool wpzem(string name, int value);

        /// <summary>
        /// A try-style method: channelId must be assigned even when it returns false.
        /// </summary>
        bool cfyuj(Socket socket, out int channelId);

        void dtwin(EndPoint remoteEndPoint, int value);

        cndtr hvinu(Socket socket, int value);

        zqpvy<fewkh<SSH_OPEN_RESULT, tlygd>> vaiye(string remoteHost, int remotePort);
    }
}
