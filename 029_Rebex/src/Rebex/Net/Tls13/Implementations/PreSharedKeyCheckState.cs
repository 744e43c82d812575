/*
 * A server state that selects a pre-shared key identity, verifies the binder and transmits pending
 * data, then moves on to the MessageSent stage.
 */
namespace Rebex.Net.Tls13.Implementations
{
	internal class PreSharedKeyCheckState : ServerStateMachine
	{
		public PreSharedKeyCheckState(TlsProtocol implementationProtocol, ITlsConnectionLogger logger, StateMachineBase nextState)
		    : base(implementationProtocol, nextState, logger, ProcessingStage.PreSharedKeyCheck)
		{
		}

		/// <summary>
		/// The Transition carries only the next state, with no output attached.
		/// </summary>
		protected override Outcome<Transition> ServerAction(ServerStateData stateData)
		{
			return from selection in PreSharedKeyCheckHelper.SelectIdentity(stateData)
			       from verification in PreSharedKeyCheckHelper.VerifyBinder(stateData)
			       from output in Transmit(stateData)
			       let nextState = stateFactory.Create(this, ProcessingStage.MessageSent, protocol)
			       select new Transition(nextState);
		}
	}
}
