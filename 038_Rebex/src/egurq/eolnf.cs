/*
 * Contract with an nlogx property; nbput takes a buffer range with oekhw flags, icowc takes a
 * buffer range and returns an int.
 */
namespace egurq;

internal interface eolnf
{
	nlogx zgxmj { get; }

	void nbput(byte[] buffer, int offset, int count, oekhw flags);

	int icowc(byte[] buffer, int offset, int count);

	int jomip();
}
