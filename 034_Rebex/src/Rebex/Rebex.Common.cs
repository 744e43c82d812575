/*
 * Declares two internal enums; ORT stores a CTT as the data type it compares when reusing
 * connections.
 */
namespace Rebex
{
	internal enum CTT
	{
		I,
		C,
		T
	}

	internal enum KTT
	{
		I,
		C,
		T,
		Q
	}

}
