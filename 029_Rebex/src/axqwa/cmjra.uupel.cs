/*
 * Concrete agent client whose dqgfy runs each request through dtazn.eyltd, using T0 as the pipe
 * transport and passing the stored agent type and timeout.
 */
using Rebex.IO;
using Rebex.Net;

namespace axqwa
{
	internal class pqgxm<T0> : dtazn where T0 : dyvpr
	{
		public pqgxm(Rebex.Net.SshAuthenticationAgentType type, int timeout = axqwa.dtazn.oarjq)
			: base(type, timeout)
		{
		}

		internal override dtazn.zymix dqgfy(cvgth<byte> request)
		{
			return axqwa.dtazn.eyltd<T0>(request, this.veebn, this.fwcmt);
		}
	}
}
