namespace dudog {

	/// <summary>
	/// Generic lookup by interface type; the type parameter must be a reference type.
	/// </summary>
	internal interface szzet {
		TInterface iuhcn<TInterface>(
		) where TInterface : class;
	}


	// End of namespace.
}
