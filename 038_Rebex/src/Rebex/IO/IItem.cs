/*
 * Base for open files and directories: closing them and updating their item info.
 */
namespace Rebex.IO
{
	internal interface IItem
	{
		void Close(bool graceful);
		void SetItemInfo(ItemInfo info);
	}
}
