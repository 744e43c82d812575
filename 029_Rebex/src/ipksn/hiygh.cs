/*
 * Adds mvsvq, which accepts an sjomb, on top of ovpaa; ovpaa already brings wnxhp and IDisposable.
 */
namespace ipksn
{
	internal interface hiygh : ovpaa, wnxhp, System.IDisposable
	{
		void mvsvq(sjomb p0);
	}
}
