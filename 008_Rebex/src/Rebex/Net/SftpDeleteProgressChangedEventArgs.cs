/*
 * SFTP delete progress event arguments that hand the delete state and current item unchanged to
 * the shared base class.
 */
namespace Rebex.Net;

public class SftpDeleteProgressChangedEventArgs : Rebex.IO.DeleteProgressChangedEventArgs
{
	internal SftpDeleteProgressChangedEventArgs(Rebex.IO.DeleteProgressState state, Rebex.IO.TraversingItemInfo item)
		: base(state, item)
	{
	}
}
