/*
 * Request-success message (code 81) that writes the code followed by the argument array. The only
 * constructor sets nothing, so arguments and qthdw stay null.
 */
namespace lwble
{
	// === SSH_MSG_REQUEST_SUCCESS ===

	internal class tnoxo : jcsgo
	{
		public object[] qthdw
		{
			get
			{
				return arguments;
			}
		}

		private object[] arguments;

		// message serialization method
		public override void csnyw(tpbsu writer)
		{
			byte code = 81;
			jcsgo.dmgmj(writer, code);
			jcsgo.heqfz(writer, arguments);
		}

		public tnoxo()
		{
		}
	}
}
