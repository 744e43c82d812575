using Rebex;
using Rebex.IO;

namespace fhbfp
{
	/// <summary>
	/// State which waits for the Client Key Exchange messages.
	/// </summary>
	internal class lkvdw : wlsfq
	{
		public lkvdw(qcbiy handshakeConnectionStateFactory, ivomw messageSerializer, wlsfq previousState)
			: base(handshakeConnectionStateFactory, messageSerializer, previousState, qdjwr.nnlak)
		{
		}

		protected override jkzgq<faldo> rlzqi(lfpmn message)
		{
			// Only delegates to the base handling, with no extra checks.
			return base.rlzqi(message);
		}
	}
}
