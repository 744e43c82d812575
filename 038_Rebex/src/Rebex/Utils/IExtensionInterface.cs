/*
 * Returns an object of a requested interface type; TInterface must be a reference type.
 */
namespace Rebex.Utils
{
	internal interface IExtensionInterface
	{
		TInterface GetInterface<TInterface>() where TInterface : class;
	}
}
