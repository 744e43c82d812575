/*
 * Internal enum with four members, numbered 0 to 3.
 */
namespace Rebex
{
	internal enum ZTA
	{
		T,
		D,
		A,
		O
	}
}
