/*
 * Read-only view that gives an element by integer index and a Count.
 */
namespace bovsh
{
	internal interface IIndexedCollection<T>
	{
		T this[int index] { get; }

		int Count { get; }
	}
}
