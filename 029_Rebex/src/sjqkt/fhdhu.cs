/*
 * Single method oltbn maps bytes, two ogsvz values and a wrsyt to a qeeue<alidn>.
 */
namespace sjqkt;

internal interface fhdhu
{
	qeeue<alidn> oltbn(cwyql<byte> p0, ogsvz<ajcwo> p1, ogsvz<fdhmu> p2, wrsyt p3);
}
