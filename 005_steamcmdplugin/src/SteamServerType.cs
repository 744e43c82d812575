/*
 * Three server kinds, numbered 0 to 2: dedicated, non-dedicated and SteamTV.
 */
using System.Runtime.CompilerServices;

namespace steamcmdplugin
{
	public enum SteamServerType
	{
		Dedicated,
		NonDedicated,
		SteamTV
	}
}
