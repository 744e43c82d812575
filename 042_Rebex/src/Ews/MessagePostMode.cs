/*
 * Two-valued internal enum in which Save is 0 and is the default.
 */
namespace Ews
{
	internal enum MessagePostMode
	{
		Save,
		Send
	}
}
