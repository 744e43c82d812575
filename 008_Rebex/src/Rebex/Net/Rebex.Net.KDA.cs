/*
 * Byte-backed enum with seven named values: 0, 1 and 2, then 67, 68, 69 and 84.
 */
namespace Rebex.Net
{
	internal enum KDA : byte
	{
		T = 0,
		D = 1,
		A = 2,
		O = 67,
		Z = 68,
		Q = 69,
		J = 84
	}
}
