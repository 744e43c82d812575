/*
 * Two-valued internal enum in which Forward is 0 and Redirect is 1.
 */
namespace Ews
{
	internal enum MessageForwardMode
	{
		Forward,
		Redirect
	}
}
