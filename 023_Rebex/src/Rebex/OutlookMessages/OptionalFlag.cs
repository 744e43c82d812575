/*
 * Three-state flag where Unset (-1) is kept apart from Off and On.
 */
namespace Rebex.OutlookMessages
{
	internal enum OptionalFlag
	{
		Unset = -1,
		/// <summary>
		/// Off takes 0 and On takes 1, counting up from Unset's explicit -1.
		/// </summary>
		Off,
		On
	}
}
