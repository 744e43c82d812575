/*
 * Contract with a ylfak level vjaim, a level/area/message call, and a variant that also takes a
 * byte range.
 */
namespace egurq;

internal interface qboqb
{
	ylfak vjaim { get; }

	void uyzbd(ylfak level, string area, string message);

	void tysnm(ylfak level, string area, string message, byte[] buffer, int offset, int count);
}
