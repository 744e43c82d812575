/*
 * The basic server state: its action transmits pending state data and moves to Completed. The
 * stage defaults to MessageSent, and subclasses can pass their own stage.
 */
namespace Rebex.Net.Tls13.Implementations
{
	internal class ServerStateMachine : StateMachineBase
	{
		public ServerStateMachine(TlsProtocol context, StateMachineBase nextState, ITlsConnectionLogger logger, ProcessingStage stage = ProcessingStage.MessageSent)
		    : base(context, logger, nextState, stage)
		{
		}

		protected override Outcome<Transition> ServerAction(ServerStateData stateData)
		{
			return from output in Transmit(stateData)
			       let nextState = stateFactory.Create(this, ProcessingStage.Completed, protocol)
			       select new Transition(nextState);
		}
	}
}
