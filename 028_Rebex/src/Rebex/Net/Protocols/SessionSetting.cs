/*
 * Keys for session settings read through ISessionContext.GetSetting.
 */
namespace Rebex.Net.Protocols
{
	internal enum SessionSetting : int
	{
		Shell = 1,
		HostName = 2,
		OSType = 3,
		OSVersion = 4,
		Custom1 = 5,
		Custom2 = 6,
	}
}
