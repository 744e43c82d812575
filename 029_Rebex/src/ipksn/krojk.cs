/*
 * Mirrors cfbdm by extending rvrrx with disposal; rpqab accepts an sjomb.
 */
namespace ipksn
{
	internal interface krojk : rvrrx, wnxhp, System.IDisposable
	{
		void rpqab(sjomb p0);
	}
}
