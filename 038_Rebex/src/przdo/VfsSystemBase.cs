namespace przdo
{
	internal abstract class VfsSystemBase : dfsky
	{
		/// <summary>
		/// Gets the requested interface.
		/// If this system supports the <typeparamref name="TInterface"/> interface, returns that interface, otherwise, returns null.
		///  </summary>
		/// <value>The requested interface.</value>
		public virtual TInterface GetInterface<TInterface>() where TInterface : class => this as TInterface;
	}
}
