/*
 * SFTP transfer progress event arguments that pass the state, item, transferred byte count and
 * percent unchanged to the base class.
 */
namespace Rebex.Net;

public class SftpTransferProgressChangedEventArgs : Rebex.IO.TransferProgressChangedEventArgs
{
	internal SftpTransferProgressChangedEventArgs(Rebex.IO.TransferProgressState state, Rebex.IO.TraversingItemInfo item, long transferred, int percent)
		: base(state, item, transferred, percent)
	{
	}
}
