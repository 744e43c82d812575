/*
 * Binds the base agent client to the entry type TEntry, handing hilzv's data to the base's generic
 * xzptl.
 */
namespace dkywv {
	internal class GenericAgentClient<TEntry> : ytzkg where TEntry : eetoj {
		/// <summary>
		/// The timeout defaults to 200 and goes to the base constructor unchanged.
		/// </summary>
		public GenericAgentClient(Rebex.Net.SshAuthenticationAgentType agentType, int timeout = 200) : base(agentType, timeout) {
		}
		internal override ytzkg.ceirs hilzv(wxoar<byte> data) {
			return ytzkg.xzptl<TEntry>(data, qasry, cmxwa);
		}
	}
}
