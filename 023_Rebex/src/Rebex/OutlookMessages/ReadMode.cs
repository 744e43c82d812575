/*
 * Declares three read modes numbered 0 to 2; Mode0 is the default.
 */
namespace Rebex.OutlookMessages
{
	internal enum ReadMode
	{
		Mode0,
		Mode1,
		Mode2
	}
}
