/*
 * Extends cwngf with GetState, which returns the current cjyvn state.
 */
namespace bovsh
{
	internal interface IStateSource : cwngf
	{
		cjyvn GetState();
	}
}
