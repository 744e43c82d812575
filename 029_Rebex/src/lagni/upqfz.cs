/*
 * Each member's number is a fixed one-byte code, so no value may be renumbered; members are
 * declared out of numeric order and range from 0 to 113.
 */
namespace lagni
{
	/// <summary>
	/// TLS alert codes.
	/// </summary>
	internal enum upqfz : byte
	{
		gtqgy = 42,

		mmnhu = 40,

		jmbyi = 41,

		stoys = 21,

		qupue = 22,

		lxwen = 43,

		wwqnl = 48,

		ynzyn = 47,

		hbtjm = 46,

		ncpxz = 45,

		qghas = 44,

		kkeiy = 10,

		paymf = 20,

		xhtyc = 30,

		mswor = 80,

		hqkvu = 60,

		rakfy = 71,

		hxfvp = 70,

		kfvyl = 100,

		miqhd = 90,

		suudk = 50,

		ppcyp = 113,

		pawym = 0,

		gidip = 49,

		mywwg = 51,
	}
}
