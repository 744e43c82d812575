// ReSharper disable once CheckNamespace
namespace tjfzh
{
	/// <summary>
	/// Read-only access by index, together with a count.
	/// </summary>
	internal interface IIndexedCollection<T>
	{
		T this[int index] { get; }
		int Count { get; }
	}
}
