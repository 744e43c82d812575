/*
 * Subclass of jyatm whose cvjid override forwards incoming bytes to pqrag, typed by T0.
 */
namespace vjveh
{
    internal class zrnfy<T0> : jyatm where T0 : ipwle
    {

        public zrnfy(Rebex.Net.SshAuthenticationAgentType agentType, int option = 200) : base(agentType, option)
        {
        }

        internal override qerml cvjid(lturl<byte> data)
        {
            // Passes the inherited vajai and pkdfz along unchanged.
            return pqrag<T0>(data, vajai, pkdfz);
        }
    }
}
