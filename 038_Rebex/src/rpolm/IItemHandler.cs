/*
 * Handler that receives one yqxfp item per Handle call.
 */
namespace rpolm
{
	internal interface IItemHandler
	{
		void Handle(yqxfp item);
	}
}
