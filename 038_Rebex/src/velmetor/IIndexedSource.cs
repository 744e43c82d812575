/*
 * Read-only indexed source with a Count.
 */
namespace velmetor
{
	internal interface IIndexedSource<T>
	{
		T this[int index] { get; }

		int Count { get; }
	}
}
