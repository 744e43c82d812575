/*
 * Resource contract that can be released or attached to another ILinkedResource.
 */
namespace fenronix
{
	internal interface ILinkedResource
	{
		void Release();

		void Attach(ILinkedResource other);
	}
}
