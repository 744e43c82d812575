// ReSharper disable once CheckNamespace
namespace tjfzh
{
	/// <summary>
	/// Generic string/object directory.
	/// </summary>
	internal interface IObjectDirectory
	{
		/// <summary>
		/// Gets an item with the specified key.
		/// </summary>
		/// <returns>The element with the specified key, or <b>null</b> if such element does not exist.</returns>
		object GetItem(string key);

		/// <summary>
		/// Adds an item with the specified key, replacing existing one if necessary.
		/// </summary>
		void SetItem(string key, object item);
	}
}
