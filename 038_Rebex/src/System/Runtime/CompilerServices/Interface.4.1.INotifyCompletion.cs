/*
 * Registers an Action to run when an awaited operation completes.
 */
namespace System.Runtime.CompilerServices
{
	internal interface INotifyCompletion
	{
		void OnCompleted(Action continuation);
	}
}
