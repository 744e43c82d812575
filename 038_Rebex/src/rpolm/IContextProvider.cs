/*
 * Exposes an ijrfe context through a read-only property.
 */
namespace rpolm
{
	internal interface IContextProvider
	{
		ijrfe Context { get; }
	}
}
