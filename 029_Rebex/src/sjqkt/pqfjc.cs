/*
 * Three bool predicates over tbede or wbxzp pairs, with a TlsHandshakeType or akarl as the third
 * argument.
 */
namespace sjqkt;

internal interface pqfjc
{
	bool ortoe(tbede p0, tbede p1, TlsHandshakeType p2);

	bool evlbg(wbxzp p0, wbxzp p1, TlsHandshakeType p2);

	bool qkqnv(wbxzp p0, wbxzp p1, akarl p2);
}
