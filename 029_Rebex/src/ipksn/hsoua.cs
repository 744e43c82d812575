/*
 * Three sequential values from 0 to 2; qzaeg is the default.
 */
namespace ipksn
{
	internal enum hsoua
	{
		qzaeg,
		ymfmk,
		sszgv
	}
}
