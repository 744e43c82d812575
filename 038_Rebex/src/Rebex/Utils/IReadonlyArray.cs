namespace Rebex.Utils
{
	/// <summary>
	/// Provides an interface for indexing read-only collections.
	/// </summary>
	/// <typeparam name="TItem">Value type of items in the indexing collection</typeparam>
	internal interface IReadOnlyArray<TItem>
	{
		/// <summary>
		/// Gets the element of the collection with the specified index.
		/// </summary>
		/// <param name="index">Index of the element</param>
		/// <returns>Element of the particular givenindex.</returns>
		/// <exception cref="System.ArgumentOutOfRangeException">
		/// prms[index] is out of range for the set. The valid range is [0,<see cref="Count"/>).
		/// </exception>
		TItem this[int index] { get; }

		/// <summary>
		/// Gets the number of elements in the set.
		/// </summary>
		/// <returns>The number of elements in the set.</returns>
		int Count { get; }
	}
}
