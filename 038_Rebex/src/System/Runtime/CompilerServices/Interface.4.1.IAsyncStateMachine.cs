/*
 * MoveNext advances a state machine; SetStateMachine passes it a state machine reference.
 */
namespace System.Runtime.CompilerServices
{
	internal interface IAsyncStateMachine
	{
		void MoveNext();
		void SetStateMachine(IAsyncStateMachine stateMachine);
	}
}
