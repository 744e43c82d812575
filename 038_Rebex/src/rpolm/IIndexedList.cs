/*
 * Read-only indexed view exposing an indexer and Count.
 */
namespace rpolm
{
	internal interface IIndexedList<T>
	{
		T this[int index] { get; }
		int Count { get; }
	}
}
