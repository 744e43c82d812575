/*
 * An interface with one method that turns a ctfrr into an rncag<byte> value.
 */
namespace egurq
{
	internal interface esxwh
	{
		rncag<byte> wkrhf(ctfrr p0);
	}
}
