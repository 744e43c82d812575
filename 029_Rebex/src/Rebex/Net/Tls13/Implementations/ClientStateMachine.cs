/*
 * Passes its context, logger and follow-on state to the base class and fixes the processing stage
 * at ClientStart.
 */
namespace Rebex.Net.Tls13.Implementations
{
	internal class ClientStateMachine : StateMachineBase
	{
		public ClientStateMachine(TlsProtocol context, StateMachineBase nextState, ITlsConnectionLogger logger)
		     : base(context, logger, nextState, ProcessingStage.ClientStart)
		{
		}
	}
}
