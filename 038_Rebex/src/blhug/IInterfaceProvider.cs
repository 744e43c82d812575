namespace blhug {
	/// <summary>
	/// A generic interface lookup; the class constraint allows an implementation to return null.
	/// </summary>
	internal interface IInterfaceProvider {
		TInterface GetInterface<TInterface>() where TInterface : class;
	}
}
