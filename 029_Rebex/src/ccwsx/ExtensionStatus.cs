/*
 * Extension status with a single member, TooLong, which is also the zero default.
 */
namespace ccwsx
{
	internal enum ExtensionStatus : byte
	{
		TooLong = 0
	}
}
