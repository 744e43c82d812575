namespace ihqef
{
	/// <summary>
	/// Implementation of base mechanism for identifying the internal type of object instances.
	/// </summary>
	internal abstract class TypeIdentifiableBase : gxmcu
	{
		/// <inheritdoc />
		public virtual TInterface lnwoe<TInterface>() where TInterface : class
		{
			// Returns null when this instance does not implement the requested interface; an
			// override may widen this beyond the runtime type.
			return this as TInterface;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="TypeIdentifiableBase" /> class.
		/// </summary>
		protected TypeIdentifiableBase()
		{
		}
	}
}
