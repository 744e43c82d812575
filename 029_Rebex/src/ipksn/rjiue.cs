/*
 * Flags ekrys 0, cnrcq 1, ddxqb 2 and myuar 4; combining them gives values up to 7.
 */
namespace ipksn
{
	[System.Flags]
	internal enum rjiue
	{
		ekrys,
		cnrcq,
		ddxqb,
		myuar = 4
	}
}
