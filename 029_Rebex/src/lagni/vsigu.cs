/*
 * Int-backed enum covering the values 0 through 6, with the declaration starting at 2.
 */
namespace lagni
{
	internal enum vsigu : int
	{
		hkalf = 2,

		xucal = 3,

		qsiwe = 4,

		ipnel = 5,

		ufmje = 6,

		rgyfm = 0,

		mpdkb = 1,
	}
}
