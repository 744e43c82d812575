/*
 * Exposes three JSON web methods, each needing the UpdateApplication permission. They pass Steam
 * credentials, a Steam Guard code or a cancel request to the Steamcmdhelper instance.
 */
using System.Runtime.CompilerServices;
using ModuleShared;

namespace steamcmdplugin;

#nullable disable
internal class WebMethods(IRunningTasksManager taskMgr, ILogger log, Steamcmdhelper app) : WebMethodsBase
{
	[JSONMethod]
	[RequiresPermissions("Core.AppManagement.UpdateApplication")]
	public void SteamUsernamePassword(string username, string password)
	{
		// Only stores the values; Steamcmdhelper decides when to use them.
		app.Username = username;
		app.Password = password;
	}

	[JSONMethod]
	[RequiresPermissions("Core.AppManagement.UpdateApplication")]
	public void SteamGuardCode(string code)
	{
		app.SendSteamGuardCode(code);
	}

	[JSONMethod]
	[RequiresPermissions("Core.AppManagement.UpdateApplication")]
	public void CancelSteamGuard()
	{
		app.CancelSteamGuard();
	}
}
#nullable restore
