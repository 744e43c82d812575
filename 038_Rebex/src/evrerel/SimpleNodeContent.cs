namespace evrerel
{
	/// <summary>
	/// Represents the content of an element in a simple object structure which can be traversed.
	/// </summary>
	internal abstract class SimpleNodeContent : rsuxf
	{
		/// <summary>
		/// Returns the node element content as an instance of specific interface, or null if the node element content does not implement such interface.
		/// </summary>
		/// <typeparam name="TInterface">The type of interface to be queried for.</typeparam>
		/// <returns>This element cast to an instance of interface <typeparamref name="TInterface"/>, or null if such cast is not supported.</returns>
		public virtual TInterface QueryInterface<TInterface>()
			where TInterface : class
		{
			// Derived classes may override this to hand out a helper object instead of themselves;
			// the base version only succeeds when this instance itself implements the interface.
			return this as TInterface;
		}

		protected SimpleNodeContent()
		{
		}
	}
}
