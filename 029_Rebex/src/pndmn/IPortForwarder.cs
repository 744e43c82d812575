/*
 * Port forwarding: checks whether a host and port are allowed, maps sockets to ports, creates
 * listeners, and opens tunnels or channels.
 */
namespace pndmn {
    using Rebex;
    using Rebex.Net.Protocols.Ssh.Packets;
    using Rebex.Net;
    internal interface IPortForwarder {
        object GetSyncRoot();
        /// <summary>
        /// The port is a string here but an int in the other members. Failure text comes back
        /// through error.
        /// </summary>
        pndmn.ITunnel OpenTunnel( string host,string port,out string error);
        bool IsAllowed(string host,int port);
        bool TryGetPort( System.Net.Sockets.Socket socket,out int port);
        void Register( System.Net.EndPoint endPoint,int port);
        pndmn.qrbyg CreateListener( System.Net.Sockets.Socket socket,int port);
        pndmn.cyqgu<pndmn.oxqyr<Rebex.Net.Protocols.Ssh.Packets.SSH_OPEN_RESULT,pndmn.ITunnel>>OpenChannel(string host,int port);
    }
}
