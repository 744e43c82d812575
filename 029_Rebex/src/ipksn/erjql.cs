/*
 * kjsrr returns an nbiiz<byte>; the type also exposes two boolean flags and a long.
 */
namespace ipksn
{
	internal interface erjql
	{
		nbiiz<byte> kjsrr();
		bool tvrzw { get; }
		long zolfk { get; }
		bool ephgc { get; }
	}
}
