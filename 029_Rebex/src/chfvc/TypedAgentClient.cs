/*
 * Specializes the qabfv agent client so that jqutq handles incoming data as one fixed
 * ooidb-derived response type.
 */
namespace chfvc {
    internal class TypedAgentClient<TResponse> : qabfv where TResponse : ooidb {
        public TypedAgentClient(Rebex.Net.SshAuthenticationAgentType agentType, int timeout = 200) : base(agentType, timeout) { }

        /// <summary>
        /// Passes the data, plus the inherited pwsfd and waulq, to mtaco with TResponse as its type
        /// argument.
        /// </summary>
        internal override qabfv.nrgin jqutq(nnrcn<byte> data) { return qabfv.mtaco < TResponse > (data, pwsfd, waulq); }
    }
}
