/*
 * Fixes the base handler to one request type and passes the agent type and a limit, 200 by
 * default, to the base constructor.
 */
using snsrg;

namespace snsrg
{
    internal class AgentRequestHandler<TRequest> : felgp
        where TRequest : kiyrp
    {
        #region Constructors / Destructors / Internals

        // constructor
        public AgentRequestHandler(Rebex.Net.SshAuthenticationAgentType agentType, int limit = 200)
            : base(agentType, limit)
        {
        }
        #endregion

        #region Methods / Functions / Properties / Events

        internal override felgp.ncjsy nanro(ookce<byte> request)
        {
            // TRequest picks the request type that the shared generic routine applies to the
            // request.
            return felgp.wsxwm<TRequest>(request, base.hhebq, base.iwrgi);
        }
        #endregion
    }
}
