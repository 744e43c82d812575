/*
 * Two security choices, numbered from 1, so the default zero matches neither.
 */
namespace Pop3Modes
{
	internal enum SecurityMode
	{
		Plain = 1,
		Secure = 2
	}
}
