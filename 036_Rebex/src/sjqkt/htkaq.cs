namespace sjqkt
{
	/// <summary>
	/// Receives an item together with a numeric value.
	/// </summary>
	/// <typeparam name="T">Type of the item.</typeparam>
	internal interface htkaq<T>
	{
		/// <summary>
		/// Called with an item and a numeric value.
		/// </summary>
		void lmrti(T item, long value);
	}
}
