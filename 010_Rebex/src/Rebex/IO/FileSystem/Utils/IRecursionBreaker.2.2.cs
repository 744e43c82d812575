/*
 * Declares a disposable guard that tracks recursion depth through Enter and Leave, reports
 * nesting, and can Break, optionally with a message.
 */
namespace Rebex.IO.FileSystem.Utils
{
	internal interface IRecursionBreaker : System.IDisposable
	{
		void Enter();

		void Leave();

		int GetDepth();

		void Break();

		void Break(string message);

		bool IsNested();
	}
}
