/*
 * Contract with Reserve, which takes a size and returns an int, Release, and an IsFull check.
 */
namespace idwzl
{
	internal interface IBufferAllocator
	{
		bool IsFull { get; }

		int Reserve(int size);

		void Release();
	}
}
