/*
 * Declares a contract for types that process one pjdym item on each Handle call.
 */
namespace ndnmx
{
	internal interface IItemHandler
	{
		void Handle(pjdym item);
	}
}
