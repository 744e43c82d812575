/*
 * Exposes the server's sessions as an enumerable; each enumeration calls the server's rkeov afresh
 * instead of keeping its result here.
 */
using System.Collections;
using System.Collections.Generic;

namespace kjxap
{
    internal class lyrur : IEnumerable<Rebex.Net.Servers.ServerSession>, IEnumerable
    {
        private readonly Rebex.Net.Servers.Core.Server server;

        public lyrur(Rebex.Net.Servers.Core.Server server)
        {
            this.server = server;
        }

        public IEnumerator<Rebex.Net.Servers.ServerSession> GetEnumerator()
        {
            return this.server.rkeov().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
    }
}
