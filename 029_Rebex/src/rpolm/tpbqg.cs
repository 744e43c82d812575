/*
 * Exposes socket and forwarding calls; nfrcp, hoyon and the async cbiml report results through out
 * or pair types.
 */
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Rebex.Net;
using Rebex.Net.Protocols.Ssh.Packets;

namespace rpolm
{
    internal interface tpbqg
    {
        object taqlu();
        /// <summary>
        /// Returns iknge and also sets the out string p2.
        /// </summary>
        iknge nfrcp(string p0, string p1, out string p2);
        bool dyknf(string p0, int p1);
        /// <summary>
        /// Sets the out int p1 alongside the bool result.
        /// </summary>
        bool hoyon(Socket p0, out int p1);
        void icwrr(EndPoint p0, int p1);
        cfihm xpjki(Socket p0, int p1);
        /// <summary>
        /// The pair type carries an SSH_OPEN_RESULT packet value together with an iknge.
        /// </summary>
        Task<sniiz<SSH_OPEN_RESULT, iknge>> cbiml(string p0, int p1);
    }
}
