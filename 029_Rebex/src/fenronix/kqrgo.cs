/*
 * Specializes gnbnf for the type T0, passing the agent type and limit (default 200) straight to
 * the base.
 */
using Rebex;
using Rebex.Net;

namespace fenronix {
    class kqrgo<T0> : gnbnf where T0 : bptit {
        public kqrgo(SshAuthenticationAgentType authType, int limit = 200) : base(authType, limit) { }
        /// <summary>
        /// Hands the blob to geken with T0 and the inherited abwhk and eiehr values, returning its
        /// result.
        /// </summary>
        internal override jylwv giveu(xmfen<byte> blob) {
            return geken<T0>(blob, abwhk, eiehr);
        }
    }
}
