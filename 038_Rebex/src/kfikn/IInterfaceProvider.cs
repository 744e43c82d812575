/*
 * Lets an object return another interface it supports, chosen by type argument.
 */
namespace kfikn;

	internal interface IInterfaceProvider
	{
		TInterface GetInterface<TInterface>() where TInterface : class;
	}
