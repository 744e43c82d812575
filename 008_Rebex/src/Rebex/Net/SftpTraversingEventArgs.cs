/*
 * SFTP traversal event arguments that pass the traversal state and current item to the base class.
 */
namespace Rebex.Net;

public class SftpTraversingEventArgs : Rebex.IO.TraversingEventArgs
{
	internal SftpTraversingEventArgs(Rebex.IO.TraversingState state, Rebex.IO.TraversingItemInfo item)
		: base(state, item)
	{
	}
}
