/*
 * Pairs a server session with a task supplied alongside it. The constructor rejects null for
 * either argument, but a default value of this struct still has both fields null.
 */
using System;
using System.Threading.Tasks;
using Rebex.Net.Servers;
using Rebex.Net.Servers.Core;

namespace xaaom
{
    internal struct SessionStartInfo
    {
        public ServerSession Session;

        public System.Threading.Tasks.Task StartTask;

        public SessionStartInfo(ServerSession session, System.Threading.Tasks.Task sessionStartTask)
        {
            if (session == null)
            {
                throw new System.ArgumentNullException("session");
            }
            
            if (sessionStartTask == null)
            {
                throw new System.ArgumentNullException("sessionStartTask");
            }
            
            Session = session;
            StartTask = sessionStartTask;
        }
    }
}
