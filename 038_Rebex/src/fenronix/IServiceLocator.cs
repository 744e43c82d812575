/*
 * Looks up a service by its interface type; TInterface must be a reference type.
 */
namespace fenronix
{
	internal interface IServiceLocator
	{
		TInterface GetService<TInterface>() where TInterface : class;
	}
}
