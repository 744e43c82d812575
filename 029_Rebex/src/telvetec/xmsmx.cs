/*
 * Contract with one method that combines bytes, two utgwc values and a veepm into an lpilx of
 * muivz.
 */
namespace telvetec;

interface xmsmx
{
	lpilx<muivz> hwvcq(ekcry<byte> p0, utgwc<xagyp> p1, utgwc<gctax> p2, veepm p3);
}
