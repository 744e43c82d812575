/*
 * Contract with a single method, htvxh, that receives a wwtzl provider.
 */
using Rebex.IO.FileSystem;
using Rebex.IO.FileSystem.Notifications;

namespace sjqkt
{
	internal interface sbewc
	{
		void htvxh(wwtzl provider);
	}
}
