/*
 * Generic contract returning an instance of a requested reference type TInterface.
 */
namespace egurq;

internal interface llami
{
	TInterface rcbkd<TInterface>() where TInterface : class;
}
