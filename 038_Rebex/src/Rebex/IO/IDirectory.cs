/*
 * Open directory listing that yields its entries one at a time.
 */
namespace Rebex.IO
{
	internal interface IDirectory : IItem
	{
		ItemInfo ReadNextItem();
	}
}
