#if CLR_35 || TRIAL_FULL


namespace Rebex
{
	/// <summary>
	/// Common interface for extendable types.
	/// </summary>
	internal interface IExtensionInterface
	{
		/// <summary>
		/// Gets an interface instance implemented by the supplied type.
		/// </summary>
		TInterface GetInterface<TInterface>() where TInterface : class;
	}

}


#endif
