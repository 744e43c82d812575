/*
 * Exposes a server's sessions as an enumerable. Every GetEnumerator call asks the wrapped Server
 * for a new xktjt() sequence, so nothing is cached here.
 */
using System.Collections;
using System.Collections.Generic;
using Rebex.Net.Servers.Core;

namespace oflwg
{
    internal class lhurk : IEnumerable<Rebex.Net.Servers.ServerSession>, IEnumerable
    {
        private readonly Server server;

        public lhurk(Server server)
        {
            this.server = server;
        }

        public IEnumerator<Rebex.Net.Servers.ServerSession> GetEnumerator()
        {
            return this.server.xktjt().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
