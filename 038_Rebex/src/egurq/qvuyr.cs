/*
 * Contract exposing a ywlhh through oujcr, alongside the byte-array transform jrfuj.
 */
namespace egurq;

internal interface qvuyr
{
	ywlhh oujcr { get; }

	byte[] jrfuj(byte[] data);
}
