/*
 * Declares twelve internal entry kinds numbered consecutively from zero.
 */
using Rebex.Net;

namespace EwsInternal
{
	internal enum EntryKind
	{
		/// <summary>
		/// Explicit values keep each number fixed even if members are reordered.
		/// </summary>
		KindA = 0,
		KindB = 1,
		KindC = 2,
		KindD = 3,
		KindE = 4,
		KindF = 5,
		KindG = 6,
		KindH = 7,
		KindI = 8,
		KindJ = 9,
		KindK = 10,
		KindL = 11,
	}
}
