/*
 * Waits in state wdyns.qgwvm and handles its idoec message solely through the inherited handling.
 */
namespace idwzl
{
	internal class ServerWaitFinishedState : iisgb
	{
		public ServerWaitFinishedState(lowme connection, dbzct context, iisgb previous) :
			base(connection, context, previous, wdyns.qgwvm)
		{
		}

		protected override pkmnu<cahte> idoec(ldwhr message)
		{
			return base.idoec(message);
		}
	}
}
