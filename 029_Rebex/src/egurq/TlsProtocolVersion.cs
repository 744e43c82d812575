/*
 * A ushort-backed enum; the members after gcsyk count up from 769 to 772.
 */
namespace egurq
{
	internal enum TlsProtocolVersion : ushort
	{
		xrvdj = 0,
		gcsyk = 769,
		qmahf,
		kzcsb,
		wahmr
	}
}
