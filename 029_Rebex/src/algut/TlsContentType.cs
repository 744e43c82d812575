/*
 * Byte-sized content type codes; default(TlsContentType) is mwncv, the member equal to 0.
 */
using Rebex.Common;

namespace algut;

internal enum TlsContentType : byte
{
	mwncv = 0,
	sbsyx = 20,
	aomly = 21,
	silwn = 22,
	ckthq = 23
}
