/*
 * Awaitable pending operation with a readable description; WaitAsync yields an int.
 */
namespace idwzl
{
	internal interface IPendingOperation
	{

		System.Threading.Tasks.Task<int> WaitAsync();

		string Description { get; }
	}
}
