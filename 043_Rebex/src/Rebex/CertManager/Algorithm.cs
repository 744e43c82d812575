/*
 * Declares an enum of sixteen consecutive values, 0 through 15, with no gaps.
 */
namespace Rebex.CertManager
{
	public enum Algorithm
	{
		/// <summary>
		/// Being zero, this is the value an unset field of this enum holds.
		/// </summary>
		Algorithm0 = 0,
		Algorithm1 = 1,
		Algorithm2 = 2,
		Algorithm3 = 3,
		Algorithm4 = 4,
		Algorithm5 = 5,
		Algorithm6 = 6,
		Algorithm7 = 7,
		Algorithm8 = 8,
		Algorithm9 = 9,
		Algorithm10 = 10,
		Algorithm11 = 11,
		Algorithm12 = 12,
		Algorithm13 = 13,
		Algorithm14 = 14,
		Algorithm15 = 15,
	}

}
