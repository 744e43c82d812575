/*
 * Presents a server's sessions as an enumerable sequence; each enumeration asks the Server's jlwcf
 * for a fresh sequence, so this wrapper holds no session state itself.
 */
using System.Collections.Generic;
using Rebex.Net.Servers;
using Rebex.Net.Servers.Core;

namespace wvwnv
{
    internal class SessionCollection : IEnumerable<ServerSession>
    {
        private readonly Server server;
        public SessionCollection(Server server)
        {
            this.server = server;
        }
        public IEnumerator<ServerSession> GetEnumerator()
        {
            return server.jlwcf().GetEnumerator();
        }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
