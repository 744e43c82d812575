/*
 * An interface with a string property and methods returning a string and an nmwzx.
 */
namespace egurq
{
	internal interface nwozc
	{
		string vnaon { get; }

		string qfxbc();

		nmwzx fzycy();
	}
}
