/*
 * Declares callbacks for an invocation's start, each operation, each resolved node, and finish.
 */
namespace Rebex.IO.FileSystem.Internal
{
	internal interface IInvocationListener
	{
		void OnStarting();
		void OnOperation();
		void OnNodeResolved(DT node);
		void OnFinished();
	}
}
