/*
 * Byte values: wugzt is 0, then boijk through rviol run from 20 to 23; mayqq exposes one as vtygh.
 */
namespace ipksn
{
	internal enum rphrn : byte
	{
		wugzt,
		boijk = 20,
		wknck,
		ajzuk,
		rviol
	}
}
