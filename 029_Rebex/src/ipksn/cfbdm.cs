/*
 * Combines rvrrx, wnxhp and IDisposable, and adds ixhyg, which accepts a yhazu.
 */
namespace ipksn
{
	internal interface cfbdm : rvrrx, wnxhp, System.IDisposable
	{
		void ixhyg(yhazu p0);
	}
}
