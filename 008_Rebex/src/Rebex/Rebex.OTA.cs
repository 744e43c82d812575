/*
 * Internal enum with three members, numbered 0 to 2.
 */
namespace Rebex
{
	internal enum OTA
	{
		T,
		D,
		A
	}
}
